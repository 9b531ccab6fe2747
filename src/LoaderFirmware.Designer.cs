using System;
using System.ComponentModel;
namespace NordeNo
{
	internal partial class LoaderFirmware : global::System.Windows.Forms.Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::NordeNo.LoaderFirmware));
			this.butOpenFile = new global::System.Windows.Forms.Button();
			this.butUpdateFirmware = new global::System.Windows.Forms.Button();
			this.progressBar1 = new global::System.Windows.Forms.ProgressBar();
			this.LabelStatus = new global::System.Windows.Forms.Label();
			this.textBoxStatusLoader = new global::System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.butOpenFile.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
			this.butOpenFile.FlatAppearance.BorderSize = 2;
			this.butOpenFile.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.butOpenFile.ForeColor = global::System.Drawing.Color.White;
			this.butOpenFile.Location = new global::System.Drawing.Point(12, 12);
			this.butOpenFile.Name = "butOpenFile";
			this.butOpenFile.Size = new global::System.Drawing.Size(75, 50);
			this.butOpenFile.TabIndex = 0;
			this.butOpenFile.Text = "Открыть файл";
			this.butOpenFile.UseVisualStyleBackColor = false;
			this.butOpenFile.Click += new global::System.EventHandler(this.butOpenFile_Click);
			this.butUpdateFirmware.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
			this.butUpdateFirmware.Enabled = false;
			this.butUpdateFirmware.FlatAppearance.BorderSize = 2;
			this.butUpdateFirmware.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.butUpdateFirmware.ForeColor = global::System.Drawing.Color.White;
			this.butUpdateFirmware.Location = new global::System.Drawing.Point(106, 12);
			this.butUpdateFirmware.Name = "butUpdateFirmware";
			this.butUpdateFirmware.Size = new global::System.Drawing.Size(91, 50);
			this.butUpdateFirmware.TabIndex = 1;
			this.butUpdateFirmware.Text = "Начать обновление";
			this.butUpdateFirmware.UseVisualStyleBackColor = false;
			this.butUpdateFirmware.Click += new global::System.EventHandler(this.butUpdateFirmware_Click);
			this.progressBar1.Location = new global::System.Drawing.Point(0, 89);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new global::System.Drawing.Size(394, 23);
			this.progressBar1.Step = 4;
			this.progressBar1.TabIndex = 2;
			this.LabelStatus.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.LabelStatus.ForeColor = global::System.Drawing.Color.White;
			this.LabelStatus.Location = new global::System.Drawing.Point(12, 65);
			this.LabelStatus.Name = "LabelStatus";
			this.LabelStatus.Size = new global::System.Drawing.Size(185, 23);
			this.LabelStatus.TabIndex = 3;
			this.LabelStatus.Text = "---";
			this.LabelStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.textBoxStatusLoader.Location = new global::System.Drawing.Point(204, 13);
			this.textBoxStatusLoader.Multiline = true;
			this.textBoxStatusLoader.Name = "textBoxStatusLoader";
			this.textBoxStatusLoader.ReadOnly = true;
			this.textBoxStatusLoader.Size = new global::System.Drawing.Size(188, 75);
			this.textBoxStatusLoader.TabIndex = 4;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.DimGray;
			base.ClientSize = new global::System.Drawing.Size(394, 111);
			base.Controls.Add(this.textBoxStatusLoader);
			base.Controls.Add(this.LabelStatus);
			base.Controls.Add(this.progressBar1);
			base.Controls.Add(this.butUpdateFirmware);
			base.Controls.Add(this.butOpenFile);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "LoaderFirmware";
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Обновление прошивки";
			base.Load += new global::System.EventHandler(this.LoaderFirmware_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private global::System.Windows.Forms.Button butOpenFile;

		private global::System.Windows.Forms.Button butUpdateFirmware;

		private global::System.Windows.Forms.ProgressBar progressBar1;

		private global::System.Windows.Forms.Label LabelStatus;

		private global::System.Windows.Forms.TextBox textBoxStatusLoader;

		private IContainer components = null;
	}
}
