using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Clip2File {
	public static class ImgUtil {
		/// <summary>
		/// Returns null when the pixel format has no alpha channel, so no copy is made; otherwise
		/// a new 24-bit RGB bitmap of the same size with the image drawn over white.
		/// </summary>
		public static Bitmap CreateAlphaRemoved (Bitmap bmp)
		{
			if(!Image.IsAlphaPixelFormat(bmp.PixelFormat))
				return null;
			
			Bitmap converted = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb);
			using(Graphics g = Graphics.FromImage(converted)) {
				g.Clear(Color.White);
				g.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
			}
			return converted;
		}
	}
}
