using System.ComponentModel;
namespace NordeNo
{
	public partial class ProgressForm : global::System.Windows.Forms.Form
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
			this.labelStatusLoad = new global::System.Windows.Forms.Label();
			base.SuspendLayout();
			this.labelStatusLoad.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
			this.labelStatusLoad.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.labelStatusLoad.ForeColor = global::System.Drawing.Color.White;
			this.labelStatusLoad.Location = new global::System.Drawing.Point(0, 0);
			this.labelStatusLoad.Margin = new global::System.Windows.Forms.Padding(0);
			this.labelStatusLoad.Name = "labelStatusLoad";
			this.labelStatusLoad.Size = new global::System.Drawing.Size(307, 22);
			this.labelStatusLoad.TabIndex = 0;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(306, 23);
			base.ControlBox = false;
			base.Controls.Add(this.labelStatusLoad);
			base.Cursor = global::System.Windows.Forms.Cursors.No;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ProgressForm";
			base.ShowIcon = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Загрузка";
			base.TopMost = true;
			base.ResumeLayout(false);
		}

		private global::System.Windows.Forms.Label labelStatusLoad;

		private IContainer components = null;
	}
}
