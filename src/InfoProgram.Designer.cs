using System.ComponentModel;
namespace NordeNo
{
	public partial class InfoProgram : global::System.Windows.Forms.Form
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
			this.labelName = new global::System.Windows.Forms.Label();
			this.labelVersion = new global::System.Windows.Forms.Label();
			base.SuspendLayout();
			this.labelName.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9.75F, global::System.Drawing.FontStyle.Bold);
			this.labelName.ForeColor = global::System.Drawing.Color.White;
			this.labelName.Location = new global::System.Drawing.Point(12, 12);
			this.labelName.Name = "labelName";
			this.labelName.Size = new global::System.Drawing.Size(260, 22);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "NordeNo: настройка блока индикации";
			this.labelVersion.ForeColor = global::System.Drawing.Color.White;
			this.labelVersion.Location = new global::System.Drawing.Point(12, 40);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new global::System.Drawing.Size(260, 22);
			this.labelVersion.TabIndex = 1;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.DimGray;
			base.ClientSize = new global::System.Drawing.Size(284, 74);
			base.Controls.Add(this.labelVersion);
			base.Controls.Add(this.labelName);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.Name = "InfoProgram";
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "О программе";
			base.ResumeLayout(false);
		}

		private global::System.Windows.Forms.Label labelName;

		private global::System.Windows.Forms.Label labelVersion;

		private IContainer components = null;
	}
}
