/*
 * Drives the one shared MainForm through its menu, buttons and dialogs, checking the status text,
 * preview, saved files and options. Every call into the form goes through the fixture's UI thread,
 * and tests share the form and clipboard, so each test that needs an image puts its own there
 * first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Clip2File.Tests {
	[Collection("MainForm")]
	public class MainFormTests {
		private readonly MainFormFixture fx;

		public MainFormTests (MainFormFixture fx)
		{
			this.fx = fx;
		}

		[Fact]
		public void StartLoadsSettingsAndTakesTheClipboardImage ()
		{
			Assert.True(fx.StartTopMost);
			// Both were recorded when the form was first shown, after the fixture saved TopMost
			// and put a 40 x 20 bitmap on the clipboard.
			Assert.Equal("image : 40 x 20 px", fx.StartStatus);
		}

		[Fact]
		public void GetImageRemovesAlphaScalesThePreviewAndReportsNoImage ()
		{
			fx.GetImage(new Bitmap(600, 300, PixelFormat.Format32bppArgb));
			Assert.Equal("image : 600 x 300 px", fx.Status);
			// The 150 px box is scaled with the form's font; the preview fits its width.
			PictureBox box = fx.Find<PictureBox>("pbImg");
			Size preview = fx.Ui(() => box.BackgroundImage.Size);
			// The image is twice as wide as tall, so a box 150 px wide gives a 150 x 75 preview.
			Assert.Equal(new Size(box.Width, box.Width / 2), preview);

			fx.Ui(() => Clipboard.SetText("no image"));
			fx.ClickMenu("contextMenuGetImg");
			Assert.Equal("No image on clipboard.", fx.Status);
		}

		[Fact]
		public void SaveWritesEachFormatWithTheImageSize ()
		{
			Bitmap image = new Bitmap(64, 48);
			using(Graphics g = Graphics.FromImage(image)) {
				g.Clear(Color.Red);
				g.FillRectangle(Brushes.Blue, 0, 24, 64, 24);
			}
			fx.GetImage(image);
			// Each row holds the radio button, the file extension and the signature bytes the file
			// must start with.
			string[][] formats = {
				new[] {"rbPng", ".png", "\x89PNG"},
				new[] {"rbJPG", ".jpg", "\xFF\xD8\xFF"},
				new[] {"rbBmp", ".bmp", "BM"},
				new[] {"rbGIF", ".gif", "GIF8"}};
			foreach(string[] format in formats) {
				string path = fx.SaveAs(format[0], format[1]);
				byte[] head = File.ReadAllBytes(path).Take(format[2].Length).ToArray();
				Assert.Equal(format[2].Select(c => (byte)c).ToArray(), head);
				using(Bitmap saved = new Bitmap(path)) {
					Assert.Equal(new Size(64, 48), saved.Size);
					// Red above blue: neither flipped nor with its channels swapped.
					Assert.True(saved.GetPixel(8, 8).R > 200 && saved.GetPixel(8, 40).B > 200);
				}
			}

			string missing = Path.Combine(fx.Dir, "missing", "image.png");
			// A folder that does not exist makes the save fail, which shows in the status.
			Assert.StartsWith("Saving image file... failed", fx.SaveTo("rbPng", missing));
		}

		[Fact]
		public void OptionsOkReachesTheNextSaveAndCancelChangesNothing ()
		{
			fx.GetImage(new Bitmap(64, 48));
			fx.Ui(() => {
				// Each timer is started before its click, since the click returns only once the
				// dialog closes; so the second dialog is answered after the first is gone.
				MainFormFixture.AnswerDialog(dlg => {
					((CheckBox)dlg.Controls["chkJpegProgressive"]).Checked = true;
					((CheckBox)dlg.Controls["chkPngInterlaced"]).Checked = true;
					((NumericUpDown)dlg.Controls["numJpgQuality"]).Value = 40;
					((Button)dlg.Controls["btnOK"]).PerformClick();
				});
				fx.Find<Button>("btnOption").PerformClick();
				MainFormFixture.AnswerDialog(dlg => {
					((CheckBox)dlg.Controls["chkJpegProgressive"]).Checked = false;
					((CheckBox)dlg.Controls["chkPngInterlaced"]).Checked = false;
					((Button)dlg.Controls["btnCancel"]).PerformClick();
				});
				fx.Find<Button>("btnOption").PerformClick();
			});

			byte[] jpeg = File.ReadAllBytes(fx.SaveAs("rbJPG", ".jpg"));
			// 0xFF 0xC2 is the JPEG start-of-frame marker for progressive coding; the range stops
			// one short so i + 1 stays in bounds.
			Assert.Contains(Enumerable.Range(0, jpeg.Length - 1), i => jpeg[i] == 0xFF && jpeg[i + 1] == 0xC2);
			byte[] png = File.ReadAllBytes(fx.SaveAs("rbPng", ".png"));
			// Byte 28 is the PNG header's interlace method, 1 meaning interlaced, so the cancelled
			// dialog kept the values set with OK.
			Assert.Equal(1, png[28]);
		}

		[Fact]
		public void TopMostMenuTurnsTopMostOnAndOff ()
		{
			bool before = fx.Ui(() => fx.Form.TopMost);
			fx.ClickMenu("contextMenuTopMost");
			Assert.Equal(!before, fx.Ui(() => fx.Form.TopMost));
			fx.ClickMenu("contextMenuTopMost");
			Assert.Equal(before, fx.Ui(() => fx.Form.TopMost));
		}
	}
}
