using System;
using System.Windows.Forms;
using FreeImageAPI;

namespace Clip2File {
	public partial class OptionDialog : System.Windows.Forms.Form {
		// In the order of the items in the combo boxes.
		private static readonly FREE_IMAGE_SAVE_FLAGS[] PngCompressions = {
			FREE_IMAGE_SAVE_FLAGS.PNG_Z_DEFAULT_COMPRESSION,
			FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_SPEED,
			FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_COMPRESSION,
			FREE_IMAGE_SAVE_FLAGS.PNG_Z_NO_COMPRESSION};
		private static readonly FREE_IMAGE_SAVE_FLAGS[] JpgSubSamplings = {
			FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_411,
			FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_420,
			FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_422,
			FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_444};
		private Settings setting;

		public OptionDialog (Settings setting)
		{
			InitializeComponent();
			this.setting = setting;
			
			// A value that no item stands for shows the first item.
			this.cbPngCompression.SelectedIndex = Math.Max(0, Array.IndexOf(PngCompressions, setting.PngCompression));
			this.chkPngInterlaced.Checked = setting.PngInterlaced;
			this.numJpgQuality.Value = Math.Min(100, Math.Max(1, setting.JpgQuality));
			this.cbJpgSubSampling.SelectedIndex = Math.Max(0, Array.IndexOf(JpgSubSamplings, setting.JpgSubSampling));
			this.chkJpegProgressive.Checked = setting.JpegProgressive == FREE_IMAGE_SAVE_FLAGS.JPEG_PROGRESSIVE;
		}

		/// <summary>
		/// The settings given to the constructor with the dialog's values; the save folder and top
		/// most stay as they were.
		/// </summary>
		public Settings GetSetting ()
		{
			this.setting.PngCompression = PngCompressions[this.cbPngCompression.SelectedIndex];
			this.setting.PngInterlaced = this.chkPngInterlaced.Checked;
			this.setting.JpgQuality = (int)this.numJpgQuality.Value;
			this.setting.JpgSubSampling = JpgSubSamplings[this.cbJpgSubSampling.SelectedIndex];
			this.setting.JpegProgressive = this.chkJpegProgressive.Checked ? FREE_IMAGE_SAVE_FLAGS.JPEG_PROGRESSIVE : FREE_IMAGE_SAVE_FLAGS.DEFAULT;
			return this.setting;
		}
	}
}
