/*
 * Small topmost form without a control box; callers write status text through LabelStatus.
 */
using System.Windows.Forms;

namespace NordeNo
{
	public partial class ProgressForm : Form
	{
		public ProgressForm()
		{
			this.InitializeComponent();
		}

		public Label LabelStatus()
		{
			return this.labelStatusLoad;
		}
	}
}
