/*
 * Holds the user's save options, last folder and top-most choice, and persists them as XML through
 * XmlSerializer in settings.xml under a Settings folder beside the executable. Only public
 * read-write properties are serialized, so fields without properties keep their initial values
 * after every load. Load falls back to a fresh default instance when the file is missing or cannot
 * be read. Save creates the folder if needed and ignores any failure.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using FreeImageAPI;

namespace Clip2File
{
	public class Settings
	{
		private const string AppDataFile = "settings.xml";
		private const string AppDataDir = "Settings";
		/// <summary>
		/// Defaults apply when no file exists or reading fails: default PNG compression, JPEG
		/// quality 85 with 4:1:1 subsampling, and no interlacing or progressive mode.
		/// </summary>
		private FreeImageAPI.FREE_IMAGE_SAVE_FLAGS pngCompression = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.PNG_Z_DEFAULT_COMPRESSION;
		private bool disableAlpha = false;
		private bool pngInterlaced = false;
		private int jpgQuality = 85;
		private FreeImageAPI.FREE_IMAGE_SAVE_FLAGS jpegProgressive = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT;
		private FreeImageAPI.FREE_IMAGE_SAVE_FLAGS bmpOption = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT;
		private FreeImageAPI.FREE_IMAGE_SAVE_FLAGS jpgSubSampling = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_411;
		private string initialDir = "";
		private FreeImageAPI.FREE_IMAGE_SAVE_FLAGS gifOptions = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT;
		private bool topMost = false;
		
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor. When reading, values from the
		/// file then overwrite the Desktop default.
		/// </summary>
		public Settings()
		{
			this.initialDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		}

		static Settings()
		{
		}
		
		public FreeImageAPI.FREE_IMAGE_SAVE_FLAGS PngCompression{
			get{ return pngCompression; }
			set{ pngCompression = value; }
		}
		public bool DisableAlpha{
			get{ return disableAlpha; }
			set{ disableAlpha = value; }
		}
		public bool PngInterlaced{
			get{ return pngInterlaced; }
			set{ pngInterlaced = value; }
		}
		public int JpgQuality{
			get{ return jpgQuality;}
			set{ jpgQuality = value;}
		}
		public FreeImageAPI.FREE_IMAGE_SAVE_FLAGS JpgSubSampling{
			get{ return jpgSubSampling; }
			set{ jpgSubSampling = value; }
		}
		public FreeImageAPI.FREE_IMAGE_SAVE_FLAGS JpegProgressive{
			get{ return jpegProgressive; }
			set{ jpegProgressive = value; }
		}
		public string InitialDir{
			get{ return initialDir; }
			set{ initialDir = value;}
		}
		public bool TopMost{
			get{ return topMost;}
			set{ topMost = value;}
		}
		
		/// <summary>
		/// Cached path, built on the first call and reused afterwards.
		/// </summary>
		private static string filePath = null;
		private static string GetSettingFileDir()
		{
			string dir = Application.StartupPath;
			// Built from Application.StartupPath, so the file lives beside the executable rather
			// than in a per-user folder.
			return dir + System.IO.Path.DirectorySeparatorChar + Settings.AppDataDir;
		}
		private static string GetSettingFilePath()
		{
			if(filePath != null)
				return filePath;
			
			char sep = Path.DirectorySeparatorChar;
			string dir = GetSettingFileDir();
			filePath = dir + sep + Settings.AppDataFile;
			
			return filePath;
		}
		
		public static Settings Load()
		{
			string path = GetSettingFilePath();			
			if(!File.Exists(path))
				return new Settings();
			
			//read file
			Settings settings = null;
			// Any read or parse error yields defaults instead of an exception.
			try {
				XmlSerializer xs = new XmlSerializer(typeof(Settings));
				using(StreamReader sr = new StreamReader(path)){
					settings = xs.Deserialize(sr) as Settings;
					sr.Close();
				}
			} catch(Exception) {
				settings = new Settings();
			}
			return settings;
		}
		
		public static void Save(Settings settings)
		{
			// Every exception here is caught and ignored, so closing the form never fails because
			// of settings.
			try{
				string dir = GetSettingFileDir();
				if(!Directory.Exists(dir))
					Directory.CreateDirectory(dir);
				
				string path = GetSettingFilePath();
				XmlSerializer xs = new XmlSerializer(typeof(Settings));
				using(StreamWriter sw = new StreamWriter(path)) {
					xs.Serialize(sw, settings);
					sw.Close();
				}
			}catch(Exception) {
			}
		}
	}
}
