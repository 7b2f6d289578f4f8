/*
 * Round-trips every setting through Save and Load, and checks that a settings file cut off
 * part-way loads as defaults. Both tests touch the settings file, as the MainForm fixture also
 * does, and the assembly's disabled test parallelization keeps them from doing so at once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FreeImageAPI;
using Xunit;

namespace Clip2File.Tests {
	public class SettingsTests {
		[Fact]
		public void SavedSettingsLoadBack ()
		{
			Settings setting = new Settings();
			setting.InitialDir = Path.GetTempPath();
			setting.TopMost = true;
			setting.PngCompression = FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_COMPRESSION;
			setting.PngInterlaced = true;
			setting.JpgQuality = 42;
			setting.JpgSubSampling = FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_444;
			setting.JpegProgressive = FREE_IMAGE_SAVE_FLAGS.JPEG_PROGRESSIVE;
			Settings.Save(setting);

			Settings loaded = Settings.Load();
			Assert.Equal(Path.GetTempPath(), loaded.InitialDir);
			Assert.True(loaded.TopMost);
			Assert.Equal(FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_COMPRESSION, loaded.PngCompression);
			Assert.True(loaded.PngInterlaced);
			Assert.Equal(42, loaded.JpgQuality);
			Assert.Equal(FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_444, loaded.JpgSubSampling);
			Assert.Equal(FREE_IMAGE_SAVE_FLAGS.JPEG_PROGRESSIVE, loaded.JpegProgressive);
		}

		[Fact]
		public void MalformedFileGivesDefaults ()
		{
			string dir = Path.Combine(Application.StartupPath, "Settings");
			Directory.CreateDirectory(dir);
			// The XML ends inside JpgQuality, so it cannot parse, and the TopMost read before the
			// break must not survive.
			File.WriteAllText(Path.Combine(dir, "settings.xml"), "<Settings><TopMost>true</TopMost><JpgQuality>high");

			Settings loaded = Settings.Load();
			Assert.False(loaded.TopMost);
			// 85 matches the starting value of the dialog's JPEG quality box.
			Assert.Equal(85, loaded.JpgQuality);
			Assert.Equal(FREE_IMAGE_SAVE_FLAGS.PNG_Z_DEFAULT_COMPRESSION, loaded.PngCompression);
		}
	}
}
