/*
 * Checks that removing alpha flattens a 32-bit ARGB bitmap onto white while keeping opaque colors,
 * and that a 24-bit bitmap gives null.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Xunit;

namespace Clip2File.Tests {
	public class ImgUtilTests {
		[Fact]
		public void AlphaRemovedPutsTransparentPixelsOnWhiteAndSkipsBitmapsWithoutAlpha ()
		{
			Bitmap bmp = new Bitmap(2, 1, PixelFormat.Format32bppArgb);
			// A transparent pixel must come out white, because the copy is cleared to white before
			// the image is drawn.
			bmp.SetPixel(0, 0, Color.Transparent);
			bmp.SetPixel(1, 0, Color.FromArgb(255, 200, 10, 30));
			using(Bitmap converted = ImgUtil.CreateAlphaRemoved(bmp)) {
				Assert.Equal(Color.White.ToArgb(), converted.GetPixel(0, 0).ToArgb());
				Assert.Equal(Color.FromArgb(200, 10, 30).ToArgb(), converted.GetPixel(1, 0).ToArgb());
			}
			Assert.Null(ImgUtil.CreateAlphaRemoved(new Bitmap(2, 1, PixelFormat.Format24bppRgb)));
		}
	}
}
