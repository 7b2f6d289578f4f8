// Stand-in for FreeImage's .NET wrapper (namespace FreeImageAPI), which no package registry serves.
// It holds only the members that Clip2File calls and hands the work to the native FreeImage
// library (Debian's libfreeimage3) through DllImport; the enum values are FreeImage's own.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace FreeImageAPI {
	public enum FREE_IMAGE_FORMAT {
		FIF_BMP = 0,
		FIF_ICO = 1,
		FIF_JPEG = 2,
		FIF_PNG = 13,
		FIF_GIF = 25
	}

	/// <summary>
	/// A JPEG quality of 1 to 100 rides in the low bits beside the JPEG flags.
	/// </summary>
	[Flags]
	public enum FREE_IMAGE_SAVE_FLAGS {
		DEFAULT = 0,
		PNG_Z_BEST_SPEED = 0x1,
		PNG_Z_DEFAULT_COMPRESSION = 0x6,
		PNG_Z_BEST_COMPRESSION = 0x9,
		PNG_Z_NO_COMPRESSION = 0x100,
		PNG_INTERLACED = 0x200,
		JPEG_SUBSAMPLING_411 = 0x1000,
		JPEG_PROGRESSIVE = 0x2000,
		JPEG_SUBSAMPLING_420 = 0x4000,
		JPEG_SUBSAMPLING_422 = 0x8000,
		JPEG_SUBSAMPLING_444 = 0x10000
	}

	public class FreeImageBitmap : IDisposable {
		private const string FreeImageLibrary = "libfreeimage.so.3";
		private IntPtr dib;

		/// <summary>
		/// Copies the pixels, so the caller may dispose the bitmap afterwards.
		/// </summary>
		public FreeImageBitmap (Bitmap bitmap)
		{
			PixelFormat pixelFormat = Image.IsAlphaPixelFormat(bitmap.PixelFormat) ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb;
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, pixelFormat);
			try {
				this.dib = FreeImage_ConvertFromRawBits(data.Scan0, data.Width, data.Height, data.Stride, (uint)Image.GetPixelFormatSize(pixelFormat), 0x00FF0000, 0x0000FF00, 0x000000FF, true);
			} finally {
				bitmap.UnlockBits(data);
			}
		}

		public int Width {
			get {
				return (int)FreeImage_GetWidth(this.dib);
			}
		}

		public int Height {
			get {
				return (int)FreeImage_GetHeight(this.dib);
			}
		}

		/// <summary>
		/// Converts first to what the format can hold: 24-bit, else an 8-bit palette (GIF).
		/// </summary>
		public void Save (string filename, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags)
		{
			IntPtr toSave = this.dib;
			if(!FreeImage_FIFSupportsExportBPP(format, (int)FreeImage_GetBPP(this.dib))) {
				toSave = FreeImage_ConvertTo24Bits(this.dib);
				if(!FreeImage_FIFSupportsExportBPP(format, 24)) {
					IntPtr rgb = toSave;
					toSave = FreeImage_ColorQuantize(rgb, 0);
					FreeImage_Unload(rgb);
				}
			}
			try {
				if(!FreeImage_Save(format, toSave, filename, (int)flags))
					throw new IOException("FreeImage could not save " + filename);
			} finally {
				if(toSave != this.dib)
					FreeImage_Unload(toSave);
			}
		}

		public void Dispose ()
		{
			if(this.dib != IntPtr.Zero) {
				FreeImage_Unload(this.dib);
				this.dib = IntPtr.Zero;
			}
		}

		[DllImport(FreeImageLibrary)]
		private static extern IntPtr FreeImage_ConvertFromRawBits (IntPtr bits, int width, int height, int pitch, uint bpp, uint redMask, uint greenMask, uint blueMask, bool topdown);
		[DllImport(FreeImageLibrary)]
		private static extern uint FreeImage_GetWidth (IntPtr dib);
		[DllImport(FreeImageLibrary)]
		private static extern uint FreeImage_GetHeight (IntPtr dib);
		[DllImport(FreeImageLibrary)]
		private static extern uint FreeImage_GetBPP (IntPtr dib);
		[DllImport(FreeImageLibrary)]
		private static extern bool FreeImage_FIFSupportsExportBPP (FREE_IMAGE_FORMAT format, int bpp);
		[DllImport(FreeImageLibrary)]
		private static extern IntPtr FreeImage_ConvertTo24Bits (IntPtr dib);
		[DllImport(FreeImageLibrary)]
		private static extern IntPtr FreeImage_ColorQuantize (IntPtr dib, int quantize);
		[DllImport(FreeImageLibrary)]
		private static extern bool FreeImage_Save (FREE_IMAGE_FORMAT format, IntPtr dib, string filename, int flags);
		[DllImport(FreeImageLibrary)]
		private static extern void FreeImage_Unload (IntPtr dib);
	}
}
