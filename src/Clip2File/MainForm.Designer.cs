using System;

namespace Clip2File {
	partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.pbImg = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuGetImg = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuTopMost = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSave = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.rbPng = new System.Windows.Forms.RadioButton();
			this.rbJPG = new System.Windows.Forms.RadioButton();
			this.rbBmp = new System.Windows.Forms.RadioButton();
			this.rbGIF = new System.Windows.Forms.RadioButton();
			this.btnOption = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.bgWorkSaveImg = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.pbImg)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pbImg
			// 
			this.pbImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pbImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbImg.ContextMenuStrip = this.contextMenuStrip1;
			this.pbImg.Location = new System.Drawing.Point(4, 5);
			this.pbImg.Name = "pbImg";
			this.pbImg.Size = new System.Drawing.Size(150, 150);
			this.pbImg.TabIndex = 0;
			this.pbImg.TabStop = false;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.contextMenuGetImg,
									this.contextMenuTopMost});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(279, 48);
			// 
			// contextMenuGetImg
			// 
			this.contextMenuGetImg.Name = "contextMenuGetImg";
			this.contextMenuGetImg.Size = new System.Drawing.Size(278, 22);
			this.contextMenuGetImg.Text = "Get image from clipboard (Ctrl+V)";
			this.contextMenuGetImg.Click += new System.EventHandler(this.contextMenuGetImg_Click);
			// 
			// contextMenuTopMost
			// 
			this.contextMenuTopMost.CheckOnClick = true;
			this.contextMenuTopMost.Name = "contextMenuTopMost";
			this.contextMenuTopMost.Size = new System.Drawing.Size(278, 22);
			this.contextMenuTopMost.Text = "Show window on top most";
			this.contextMenuTopMost.CheckedChanged += new System.EventHandler(this.contextMenuTopMost_CheckedChanged);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(160, 127);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(61, 28);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "&Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "png";
			this.saveFileDialog1.Filter = "PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|GIF (*.gif)|*.gif|TIFF " +
				"(*.tif)|*.tif";
			this.saveFileDialog1.Title = "Save image file";
			// 
			// rbPng
			// 
			this.rbPng.AutoSize = true;
			this.rbPng.Checked = true;
			this.rbPng.Location = new System.Drawing.Point(160, 5);
			this.rbPng.Name = "rbPng";
			this.rbPng.Size = new System.Drawing.Size(46, 16);
			this.rbPng.TabIndex = 0;
			this.rbPng.TabStop = true;
			this.rbPng.Text = "&PNG";
			this.rbPng.UseVisualStyleBackColor = true;
			this.rbPng.CheckedChanged += new System.EventHandler(this.rbPng_CheckedChanged);
			// 
			// rbJPG
			// 
			this.rbJPG.AutoSize = true;
			this.rbJPG.Location = new System.Drawing.Point(160, 27);
			this.rbJPG.Name = "rbJPG";
			this.rbJPG.Size = new System.Drawing.Size(52, 16);
			this.rbJPG.TabIndex = 1;
			this.rbJPG.TabStop = true;
			this.rbJPG.Text = "&JPEG";
			this.rbJPG.UseVisualStyleBackColor = true;
			this.rbJPG.CheckedChanged += new System.EventHandler(this.rbJPG_CheckedChanged);
			// 
			// rbBmp
			// 
			this.rbBmp.AutoSize = true;
			this.rbBmp.Location = new System.Drawing.Point(160, 49);
			this.rbBmp.Name = "rbBmp";
			this.rbBmp.Size = new System.Drawing.Size(59, 16);
			this.rbBmp.TabIndex = 2;
			this.rbBmp.TabStop = true;
			this.rbBmp.Text = "&Bitmap";
			this.rbBmp.UseVisualStyleBackColor = true;
			this.rbBmp.CheckedChanged += new System.EventHandler(this.rbBmp_CheckedChanged);
			// 
			// rbGIF
			// 
			this.rbGIF.AutoSize = true;
			this.rbGIF.Location = new System.Drawing.Point(160, 71);
			this.rbGIF.Name = "rbGIF";
			this.rbGIF.Size = new System.Drawing.Size(41, 16);
			this.rbGIF.TabIndex = 3;
			this.rbGIF.TabStop = true;
			this.rbGIF.Text = "&GIF";
			this.rbGIF.UseVisualStyleBackColor = true;
			this.rbGIF.CheckedChanged += new System.EventHandler(this.rbGIF_CheckedChanged);
			// 
			// btnOption
			// 
			this.btnOption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.btnOption.Location = new System.Drawing.Point(160, 98);
			this.btnOption.Name = "btnOption";
			this.btnOption.Size = new System.Drawing.Size(52, 23);
			this.btnOption.TabIndex = 4;
			this.btnOption.Text = "&Options";
			this.btnOption.UseVisualStyleBackColor = true;
			this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.GripMargin = new System.Windows.Forms.Padding(0);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.statusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 158);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(224, 23);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.Stretch = false;
			this.statusStrip1.TabIndex = 6;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = false;
			this.statusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.statusLabel.Size = new System.Drawing.Size(207, 23);
			this.statusLabel.Spring = true;
			this.statusLabel.Text = "Press Ctrl+V to get clipped image.";
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.statusLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			// 
			// bgWorkSaveImg
			// 
			this.bgWorkSaveImg.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkSaveImg_DoWork);
			this.bgWorkSaveImg.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkSaveImg_RunWorkerCompleted);
			// 
			// MainForm
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(224, 181);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btnOption);
			this.Controls.Add(this.rbGIF);
			this.Controls.Add(this.rbBmp);
			this.Controls.Add(this.rbJPG);
			this.Controls.Add(this.rbPng);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.pbImg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Save Clipped Image";
			((System.ComponentModel.ISupportInitialize)(this.pbImg)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
