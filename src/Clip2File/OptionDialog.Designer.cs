using System;

namespace Clip2File {
	partial class OptionDialog {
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
			this.lblPngCompression = new System.Windows.Forms.Label();
			this.cbPngCompression = new System.Windows.Forms.ComboBox();
			this.chkPngInterlaced = new System.Windows.Forms.CheckBox();
			this.lblJpgQuality = new System.Windows.Forms.Label();
			this.numJpgQuality = new System.Windows.Forms.NumericUpDown();
			this.lblJpgSubSampling = new System.Windows.Forms.Label();
			this.cbJpgSubSampling = new System.Windows.Forms.ComboBox();
			this.chkJpegProgressive = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numJpgQuality)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPngCompression
			// 
			this.lblPngCompression.AutoSize = true;
			this.lblPngCompression.Location = new System.Drawing.Point(8, 11);
			this.lblPngCompression.Name = "lblPngCompression";
			this.lblPngCompression.Size = new System.Drawing.Size(95, 12);
			this.lblPngCompression.TabIndex = 0;
			this.lblPngCompression.Text = "PNG compression";
			// 
			// cbPngCompression
			// 
			this.cbPngCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPngCompression.Items.AddRange(new object[] {
				"Default",
				"Best speed",
				"Best compression",
				"No compression"});
			this.cbPngCompression.Location = new System.Drawing.Point(115, 8);
			this.cbPngCompression.Name = "cbPngCompression";
			this.cbPngCompression.Size = new System.Drawing.Size(115, 20);
			this.cbPngCompression.TabIndex = 1;
			// 
			// chkPngInterlaced
			// 
			this.chkPngInterlaced.AutoSize = true;
			this.chkPngInterlaced.Location = new System.Drawing.Point(10, 34);
			this.chkPngInterlaced.Name = "chkPngInterlaced";
			this.chkPngInterlaced.Size = new System.Drawing.Size(98, 16);
			this.chkPngInterlaced.TabIndex = 2;
			this.chkPngInterlaced.Text = "PNG interlaced";
			this.chkPngInterlaced.UseVisualStyleBackColor = true;
			// 
			// lblJpgQuality
			// 
			this.lblJpgQuality.AutoSize = true;
			this.lblJpgQuality.Location = new System.Drawing.Point(8, 61);
			this.lblJpgQuality.Name = "lblJpgQuality";
			this.lblJpgQuality.Size = new System.Drawing.Size(72, 12);
			this.lblJpgQuality.TabIndex = 3;
			this.lblJpgQuality.Text = "JPEG quality";
			// 
			// numJpgQuality
			// 
			this.numJpgQuality.Location = new System.Drawing.Point(115, 59);
			this.numJpgQuality.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.numJpgQuality.Name = "numJpgQuality";
			this.numJpgQuality.Size = new System.Drawing.Size(115, 19);
			this.numJpgQuality.TabIndex = 4;
			this.numJpgQuality.Value = new decimal(new int[] {
				85,
				0,
				0,
				0});
			// 
			// lblJpgSubSampling
			// 
			this.lblJpgSubSampling.AutoSize = true;
			this.lblJpgSubSampling.Location = new System.Drawing.Point(8, 87);
			this.lblJpgSubSampling.Name = "lblJpgSubSampling";
			this.lblJpgSubSampling.Size = new System.Drawing.Size(98, 12);
			this.lblJpgSubSampling.TabIndex = 5;
			this.lblJpgSubSampling.Text = "JPEG subsampling";
			// 
			// cbJpgSubSampling
			// 
			this.cbJpgSubSampling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbJpgSubSampling.Items.AddRange(new object[] {
				"4:1:1",
				"4:2:0",
				"4:2:2",
				"4:4:4"});
			this.cbJpgSubSampling.Location = new System.Drawing.Point(115, 84);
			this.cbJpgSubSampling.Name = "cbJpgSubSampling";
			this.cbJpgSubSampling.Size = new System.Drawing.Size(115, 20);
			this.cbJpgSubSampling.TabIndex = 6;
			// 
			// chkJpegProgressive
			// 
			this.chkJpegProgressive.AutoSize = true;
			this.chkJpegProgressive.Location = new System.Drawing.Point(10, 110);
			this.chkJpegProgressive.Name = "chkJpegProgressive";
			this.chkJpegProgressive.Size = new System.Drawing.Size(110, 16);
			this.chkJpegProgressive.TabIndex = 7;
			this.chkJpegProgressive.Text = "JPEG progressive";
			this.chkJpegProgressive.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(74, 136);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(155, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// OptionDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(238, 167);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkJpegProgressive);
			this.Controls.Add(this.cbJpgSubSampling);
			this.Controls.Add(this.lblJpgSubSampling);
			this.Controls.Add(this.numJpgQuality);
			this.Controls.Add(this.lblJpgQuality);
			this.Controls.Add(this.chkPngInterlaced);
			this.Controls.Add(this.cbPngCompression);
			this.Controls.Add(this.lblPngCompression);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			((System.ComponentModel.ISupportInitialize)(this.numJpgQuality)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label lblPngCompression;
		private System.Windows.Forms.ComboBox cbPngCompression;
		private System.Windows.Forms.CheckBox chkPngInterlaced;
		private System.Windows.Forms.Label lblJpgQuality;
		private System.Windows.Forms.NumericUpDown numJpgQuality;
		private System.Windows.Forms.Label lblJpgSubSampling;
		private System.Windows.Forms.ComboBox cbJpgSubSampling;
		private System.Windows.Forms.CheckBox chkJpegProgressive;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
