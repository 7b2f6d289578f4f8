/*
 * Loads an image from the clipboard, shows a scaled copy as the preview box's background, and
 * writes the full-size image to a file in the format picked by the radio buttons. GetClippedImg
 * keeps the full-size FreeImageBitmap in img and a separate preview Bitmap in pbImg. btnSave_Click
 * reads img, format and the Settings object to build save flags and dialog filters, then SaveImage
 * hands the write to bgWorkSaveImg. While that worker runs, UserOperationDisabled greys out the
 * controls and blocks clipboard reads, and RunWorkerCompleted turns them back on. Settings are
 * loaded in the constructor and written back when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FreeImageAPI;

namespace Clip2File {
	public partial class MainForm : System.Windows.Forms.Form {
		private System.Windows.Forms.PictureBox pbImg;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Full-size image that gets saved. It is null until the first successful clipboard read,
		/// and each later read disposes and replaces it.
		/// </summary>
		private FreeImageAPI.FreeImageBitmap img = null;
		private RadioButton rbPng;
		private RadioButton rbJPG;
		private RadioButton rbBmp;
		private RadioButton rbGIF;
		/// <summary>
		/// Format chosen by the radio buttons. It starts as PNG to match rbPng being checked in the
		/// designer.
		/// </summary>
		private FREE_IMAGE_FORMAT format = FREE_IMAGE_FORMAT.FIF_PNG;
		private Button btnOption;
		private Settings setting = new Settings();
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem contextMenuGetImg;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusLabel;
		private ToolStripMenuItem contextMenuTopMost;
		private bool userOperationDisabled;
		private BackgroundWorker bgWorkSaveImg;

		public MainForm ()
		{
			InitializeComponent();
			// Replaces the instance from the field initializer with the stored settings, or with
			// defaults when the file is missing or unreadable.
			setting = Settings.Load();

			//Initiali Dir
			string initialDir = setting.InitialDir;
			// A remembered folder that no longer exists falls back to the Desktop, and the
			// fallback is written into the settings so it is saved on close.
			if(Directory.Exists(initialDir))
				this.saveFileDialog1.InitialDirectory = initialDir;
			else {
				//Default path
				initialDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				setting.InitialDir = initialDir;
				this.saveFileDialog1.InitialDirectory = initialDir;
			}
			// Setting Checked raises CheckedChanged when the value changes, and that handler
			// applies TopMost to the form.
			contextMenuTopMost.Checked = setting.TopMost;
		}

		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);
			// Tries the clipboard at startup. When no image was loaded, any message GetClippedImg
			// showed is replaced by the Ctrl+V hint.
			GetClippedImg();
			if(this.img == null)
				this.ShowStatusMsg("Press Ctrl+V to get clipped image.");
		}

		protected override void OnClosed (EventArgs e)
		{
			base.OnClosed (e);
			Settings.Save(this.setting);
		}

		protected override void OnKeyDown (KeyEventArgs e)
		{
			base.OnKeyDown (e);
			// KeyPreview is on, so these shortcuts reach the form even when a child control has
			// focus. Ctrl+S goes through PerformClick so it follows the same path as the Save
			// button.
			if(e.Control) {
				if(e.KeyCode == Keys.V)
					GetClippedImg();
				else if (e.KeyCode == Keys.S)
					btnSave.PerformClick();
			}
		}

		private void GetClippedImg()
		{
			// Ignored while a save is running, so the image being written is not disposed or
			// replaced under the worker.
			if(this.UserOperationDisabled)
				return;
			
			if(!Clipboard.ContainsImage()) {
				ShowStatusMsg("No image on clipboard.");
				return;
			}
			IDataObject dat = Clipboard.GetDataObject();
			
			Bitmap bmp = null;
			string bitmapFormat = "System.Drawing.Bitmap";
			// Prefers data stored under the Bitmap type's full name and falls back to a lookup by
			// type. Either may yield something other than a Bitmap, hence the as-casts and the
			// null check.
			if(dat.GetDataPresent(bitmapFormat))
				bmp = dat.GetData(bitmapFormat) as Bitmap;
			else
				bmp = dat.GetData(typeof(Bitmap)) as Bitmap;
			if(bmp == null) {
				ShowStatusMsg("No image on clipboard.");
				return;	
			}
			
			//remove transparency
			Bitmap converted = ImgUtil.CreateAlphaRemoved(bmp);
			// CreateAlphaRemoved may return null. Only a non-null result replaces the clipboard
			// bitmap, and the original is disposed at that point.
			if(converted != null) {
				bmp.Dispose();
				bmp = converted;
			}
			
			if(this.img != null)
				this.img.Dispose();
			// The previous full-size image is disposed before the new one takes its place.
			this.img = new FreeImageAPI.FreeImageBitmap(bmp);
			
			Bitmap resized = null;
			float ratio;
			// Scales by the longer side so the preview fits the box and keeps its aspect ratio. A
			// 300 x 600 image in the 150-pixel-high box gives ratio 0.25 and a 75 x 150 preview. A
			// 400 x 200 image gives ratio 0.375 and 150 x 75. Square images take the width branch,
			// and images that already fit are shown unscaled.
			if(bmp.Width < bmp.Height) {
				//1. picture height > box height
				if(pbImg.Height < bmp.Height) {
					ratio = (float)(pbImg.Height) / bmp.Height;
					resized = new Bitmap(bmp, (int)(bmp.Width * ratio), pbImg.Height);
				} else
					resized = bmp;
					
			} else { //picture height <= picture width
				if(pbImg.Width < bmp.Width) {
					ratio = (float)(pbImg.Width) / bmp.Width;
					resized = new Bitmap(bmp, pbImg.Width, (int)(bmp.Height * ratio));
				} else
					resized = bmp;
			}
			
			// When no scaled copy was made, bmp itself becomes the background and must stay alive.
			if(!object.ReferenceEquals(resized, bmp))
				bmp.Dispose();
			
			// The old background is disposed only after the new one is assigned, so the box never
			// holds a disposed image.
			Image oldbg = pbImg.BackgroundImage;
			pbImg.BackgroundImage = resized;
			if(oldbg != null)
				oldbg.Dispose();
			
			pbImg.BackgroundImageLayout = ImageLayout.Center;
			// Reports the size of the full image, not the preview.
			string imgSizeInfo = string.Format("image : {0} x {1} px", img.Width.ToString(), img.Height.ToString());
			ShowStatusMsg(imgSizeInfo);
		}
		
		public bool UserOperationDisabled {
			get {
				return this.userOperationDisabled;
			}
			// Toggles Enabled on each control directly in the form's Controls collection.
			set {
				this.userOperationDisabled = value;
				foreach(Control ctrl in this.Controls) {
					ctrl.Enabled = !value;
				}
			}
		}

		private void SaveImage(FreeImageBitmap fib, FreeImageAPI.FREE_IMAGE_FORMAT format, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS flags, string path) 
		{
			this.UserOperationDisabled = true;
			this.ShowStatusMsg("Saving image file... ");
			
			// The array order (image, path, format, flags) is what bgWorkSaveImg_DoWork unpacks by
			// index, and it differs from this method's parameter order.
			this.bgWorkSaveImg.RunWorkerAsync(new object[]{fib, path, format, flags});
		}

		private void bgWorkSaveImg_DoWork (object sender, DoWorkEventArgs e)
		{
			object[] args = e.Argument as object[];
			FreeImageBitmap fib = args[0] as FreeImageBitmap;
			string path = args[1] as string;
			FREE_IMAGE_FORMAT f = (FREE_IMAGE_FORMAT)args[2];
			FreeImageAPI.FREE_IMAGE_SAVE_FLAGS flags = (FreeImageAPI.FREE_IMAGE_SAVE_FLAGS)args[3];

			// Runs on the worker thread, so it touches no controls.
			fib.Save(path, f, flags);
		}

		/// <summary>
		/// Runs whether or not DoWork threw; a failed save reports its error instead of done.
		/// </summary>
		private void bgWorkSaveImg_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
		{
			this.UserOperationDisabled = false;
			if(e.Error != null)
				this.ShowStatusMsg("Saving image file... failed: " + e.Error.Message);
			else
				this.ShowStatusMsg("Saving image file... done.");
		}

		private void ShowStatusMsg(string msg)
		{
			this.statusLabel.Text = msg;
		}

		private void rbPng_CheckedChanged (object sender, EventArgs e)
		{
			// CheckedChanged fires both for the button being cleared and for the one being set.
			// The Checked test lets only the newly checked button write format.
			if(this.rbPng.Checked)
				this.format = FREE_IMAGE_FORMAT.FIF_PNG;
		}
		
		private void rbJPG_CheckedChanged (object sender, EventArgs e)
		{
			if(this.rbJPG.Checked)
				this.format = FREE_IMAGE_FORMAT.FIF_JPEG;
		}
		
		private void rbBmp_CheckedChanged (object sender, EventArgs e)
		{
			if(this.rbBmp.Checked)
				this.format = FREE_IMAGE_FORMAT.FIF_BMP;
		}
		
		private void rbGIF_CheckedChanged (object sender, EventArgs e)
		{
			if(this.rbGIF.Checked)
				this.format = FREE_IMAGE_FORMAT.FIF_GIF;
		}
		
		private void btnOption_Click (object sender, EventArgs e)
		{
			using(OptionDialog dlg = new OptionDialog(this.setting)) {
				if(DialogResult.OK == dlg.ShowDialog(this)) {
					// Settings are replaced only when the dialog closes with OK. Cancelling keeps
					// the current object.
					this.setting = dlg.GetSetting();
				}	
			}
		}

		private void btnSave_Click (object sender, EventArgs e)
		{
			if(this.img == null) {
				MessageBox.Show(this, "No image to save as file.");
				return;
			}
			
			//check if BackgroundWorker process is running 
			if(bgWorkSaveImg.IsBusy) {
				MessageBox.Show("Now saving. Please wait.");
			}
			
			string filter = "ALL|*.*";
			string defaultExtension = "";
			FreeImageAPI.FREE_IMAGE_SAVE_FLAGS flags = FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT;
			// Builds save flags from the settings and limits the dialog filter and default
			// extension to the chosen format. Any other format keeps DEFAULT flags and the
			// all-files filter.
			switch(this.format) {
					case FREE_IMAGE_FORMAT.FIF_PNG:
						//save settings
						flags = setting.PngCompression;
						if(setting.PngInterlaced)
							flags |= FREE_IMAGE_SAVE_FLAGS.PNG_INTERLACED;
						//saveFileDialog show settings
						filter = "PNG (*.png)|*.png";
						defaultExtension = ".png";
						break;
					case FREE_IMAGE_FORMAT.FIF_JPEG:
						// The JPEG quality is OR'ed in as a plain integer together with the
						// subsampling and progressive flag bits. With the defaults, 85 becomes
						// part of the combined flag value.
						flags = (FREE_IMAGE_SAVE_FLAGS)(setting.JpgQuality | (int)setting.JpgSubSampling) | setting.JpegProgressive;
						filter = "JPEG (*.jpg)|*.jpg";
						defaultExtension = ".jpg";
						break;
					case FREE_IMAGE_FORMAT.FIF_BMP:
						flags = FREE_IMAGE_SAVE_FLAGS.DEFAULT;
						filter = "Bitmap (*.bmp)|*.bmp";
						defaultExtension = ".bmp";
						break;
					case FREE_IMAGE_FORMAT.FIF_GIF:
						flags = FREE_IMAGE_SAVE_FLAGS.DEFAULT;
						filter = "GIF (*.gif)|*.gif";
						defaultExtension = ".gif";
						break;
					case FREE_IMAGE_FORMAT.FIF_ICO:
						break;
			}
			saveFileDialog1.Filter = filter;
			saveFileDialog1.DefaultExt = defaultExtension;
			
			//Save file name
			try {
				// Strips the extension from the previous file name so the dialog can apply the new
				// format's default extension.
				string path = saveFileDialog1.FileName;
				if(!string.IsNullOrEmpty(path)) {
					string filename = Path.GetFileNameWithoutExtension(path);
					saveFileDialog1.FileName = filename;
				}
			} catch(Exception) {}
			
			//initial dir
			try {
				string dir = saveFileDialog1.InitialDirectory;
				if(!Directory.Exists(dir))
					saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			} catch(Exception) {}
			
			DialogResult ret = saveFileDialog1.ShowDialog(this);
			if(ret != DialogResult.OK)
				return;
			
			string fullpath = saveFileDialog1.FileName;
			// Starts the background save and returns at once. The chosen folder is remembered for
			// the next dialog and stored in the settings written on close.
			SaveImage(this.img, format, flags, fullpath);
			try {
				string newdir = Path.GetDirectoryName(fullpath);
				saveFileDialog1.InitialDirectory = newdir;
				setting.InitialDir = newdir;
			} catch(Exception) {
				//default path
				saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			}
		}

		private void contextMenuGetImg_Click (object sender, EventArgs e)
		{
			GetClippedImg();
		}

		private void contextMenuTopMost_CheckedChanged (object sender, EventArgs e)
		{
			this.TopMost = contextMenuTopMost.Checked;
			// Stored so the choice is saved on close and restored by the constructor on the next
			// start.
			setting.TopMost = this.TopMost;
		}
	}
}
