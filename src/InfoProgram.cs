/*
 * Shows the About window, filling the version label from the assembly's version number.
 */
using System.Windows.Forms;

namespace NordeNo
{
	public partial class InfoProgram : Form
	{
		public InfoProgram()
		{
			this.InitializeComponent();
			this.labelVersion.Text = "Версия " + typeof(InfoProgram).Assembly.GetName().Version;
		}
	}
}
