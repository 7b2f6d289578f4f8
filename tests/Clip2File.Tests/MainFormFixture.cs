using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Clip2File.Tests {
	/// <summary>
	/// One MainForm for the whole run (Mono builds a SaveFileDialog once per process), started as
	/// Program starts it, on a UI thread of its own: the tests reach it through Ui().
	/// </summary>
	public class MainFormFixture : IDisposable {
		public MainForm Form;
		public string StartStatus;
		public bool StartTopMost;
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "clip2file-tests-" + Guid.NewGuid());

		public MainFormFixture ()
		{
			Directory.CreateDirectory(this.Dir);
			ManualResetEvent shown = new ManualResetEvent(false);
			Thread ui = new Thread(() => {
				Settings setting = new Settings();
				setting.TopMost = true;
				Settings.Save(setting);
				PutOnClipboard(new Bitmap(40, 20));
				this.Form = new MainForm();
				this.Form.Shown += (s, e) => {
					this.StartStatus = StatusLabel().Text;
					this.StartTopMost = this.Form.TopMost;
					shown.Set();
				};
				Application.Run(this.Form);
			});
			ui.IsBackground = true;
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			Assert.True(shown.WaitOne(30000), "MainForm was not shown");
		}

		public void Dispose ()
		{
			this.Ui(() => this.Form.Close());
			Directory.Delete(this.Dir, true);
		}

		public void Ui (Action action)
		{
			this.Form.Invoke(action);
		}

		public T Ui<T> (Func<T> func)
		{
			return (T)this.Form.Invoke(func);
		}

		public T Find<T> (string name) where T : Control
		{
			return (T)this.Form.Controls.Find(name, true)[0];
		}

		public ToolStripItem StatusLabel ()
		{
			return Find<StatusStrip>("statusStrip1").Items["statusLabel"];
		}

		public string Status {
			get {
				return Ui(() => StatusLabel().Text);
			}
		}

		public void ClickMenu (string name)
		{
			Ui(() => this.Form.ContextMenuStrip.Items[name].PerformClick());
		}

		/// <summary>
		/// Plays the program the user copied from: the image under both names, as NOTES.md says.
		/// Runs on the UI thread.
		/// </summary>
		public static void PutOnClipboard (Bitmap image)
		{
			DataObject data = new DataObject();
			data.SetData(DataFormats.Bitmap, image);
			data.SetData("System.Drawing.Bitmap", image);
			Clipboard.SetDataObject(data, false);
		}

		public void GetImage (Bitmap image)
		{
			Ui(() => PutOnClipboard(image));
			ClickMenu("contextMenuGetImg");
		}

		/// <summary>
		/// Starts a timer that ticks inside the modal loop of the dialog that the next click opens
		/// and hands that dialog to answer. Runs on the UI thread.
		/// </summary>
		public static void AnswerDialog (Action<Form> answer)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += (s, e) => {
				foreach(Form f in Application.OpenForms) {
					if(!(f is MainForm) && f.Visible) {
						timer.Dispose();
						answer(f);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Saves to a new path in the test folder and asserts that the save is done.
		/// </summary>
		public string SaveAs (string radioButton, string extension)
		{
			string path = Path.Combine(this.Dir, Guid.NewGuid() + extension);
			Assert.Equal("Saving image file... done.", SaveTo(radioButton, path));
			return path;
		}

		/// <summary>
		/// Chooses the format's radio button, clicks Save, answers the dialog with the path and
		/// returns the status once the background save has ended.
		/// </summary>
		public string SaveTo (string radioButton, string path)
		{
			Ui(() => {
				Find<RadioButton>(radioButton).Checked = true;
				AnswerDialog(dlg => {
					FindIn<ComboBox>(dlg, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
					FindIn<Button>(dlg, b => b.Text == "Save").PerformClick();
				});
				Find<Button>("btnSave").PerformClick();
			});
			for(int i = 0; i < 100 && Status == "Saving image file... "; i++)
				Thread.Sleep(100);
			return Status;
		}

		private static T FindIn<T> (Control parent, Func<T, bool> match) where T : Control
		{
			foreach(Control c in parent.Controls) {
				T found = c as T;
				if(found == null || !match(found))
					found = FindIn(c, match);
				if(found != null)
					return found;
			}
			return null;
		}
	}

	[CollectionDefinition("MainForm")]
	public class MainFormCollection : ICollectionFixture<MainFormFixture> {
	}
}
