using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace NordeNo
{
	internal partial class LoaderFirmware : Form
	{
		public LoaderFirmware()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The port name is copied to both the protocol's serial port and the setup object, so both
		/// must be set before the first open.
		/// </summary>
		private void LoaderFirmware_Load(object sender, EventArgs e)
		{
			this.protocol.serialPort._serialPort.PortName = HelpValue.NAMECOM;
			this.setup.Name = HelpValue.NAMECOM;
			this.textBoxStatusLoader.Text = "Для прошивки вам необходимо:\n 1)Выбрать файл прошивки с помощью кнопки (Открыть файл)\n 2)Нажать на кнопку Начать обновление.";
		}

		/// <summary>
		/// Runs the whole sequence on the UI thread: version read, bootloader start, erase, size
		/// and CRC32, 512-byte blocks, version read back.
		/// </summary>
		private void butUpdateFirmware_Click(object sender, EventArgs e)
		{
			this.EnabledButtons(false);
			Cursor.Current = Cursors.WaitCursor;
			CRC32 crc = new CRC32();
			int num = 0;
			this.textBoxStatusLoader.Text = "Вход в загрузчик" + Environment.NewLine;
			uint num2 = default(uint);
			byte[] bufValue;
			bool flag;
			byte[] bufValue2;
			bool flag2;
			byte[] bufValue3;
			bool flag3;
			try
			{
				if (!this.COMport.IsOpened())
				{
					try
					{
						this.setup.Name = HelpValue.NAMECOM;
						string info;
						this.protocol.Open(this.setup, out info);
					}
					catch (Exception)
					{
						MessageBox.Show("Проверьте выбранный COM порт", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.LabelStatus.Text = "Нет ответа от устройства";
						this.progressBar1.Value = 0;
						this.textBoxStatusLoader.Text = string.Empty;
						this.protocol.CloseCOMport();
						this.EnabledButtons(true);
						return;
					}
				}
				// Bytes 5 and 6 of the reply are shown as major and minor version.
				int infoSensor = this.protocol.GetInfoSensor(BIDUTCommand.READ_VERSION_SOFTWARE, 1024, out bufValue, out flag);
				this.LabelStatus.Text = "Версия ПО в устройстве: " + bufValue[5].ToString() + "." + bufValue[6].ToString();
				// When byte 5 is zero, the bootloader command is skipped and erasing starts
				// directly.
				if (bufValue[5] != 0)
				{
					this.protocol.StartBootloader(BIDUTCommand.START_BOOTLOADER);
				}
				this.textBoxStatusLoader.AppendText("Стирание флеш памяти" + Environment.NewLine);
				int numRecvBytes = this.protocol.EraseFirmware(2, 8, out bufValue2, out flag2);
				if (!flag2)
				{
					MessageBox.Show("Проверьте подключение устройства", "Ошибка при стирании флеш памяти", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					this.LabelStatus.Text = "Нет ответа от устройства";
					this.progressBar1.Value = 0;
					this.textBoxStatusLoader.Text = string.Empty;
					this.protocol.CloseCOMport();
					this.EnabledButtons(true);
				}
				else
				{
					this.textBoxStatusLoader.AppendText("Флеш память стерта" + Environment.NewLine);
					// With no file chosen, nothing is sent, but the success message and version
					// read below still run.
					if (this.NameFileFirmware != "" && this.NameFileFirmware != null)
					{
						FileInfo fileInfo = new FileInfo(this.NameFileFirmware);
						BinaryReader binaryReader = new BinaryReader(File.Open(this.NameFileFirmware, FileMode.Open, FileAccess.Read));
						byte[] array = new byte[fileInfo.Length];
						binaryReader.Read(array, 0, (int)fileInfo.Length);
						binaryReader.Close();
						num2 = crc.Crc32(array, (uint)fileInfo.Length);
						byte[] bufValue4;
						bool flag4;
						this.protocol.SendFirmwareInfo(fileInfo.Length, num2, BIDUTCommand.SEND_INFO_FIRMWARE, 1024, out bufValue4, out flag4);
						// A firmware info or block the unit does not acknowledge ends the update
						// through the catch below.
						if (!flag4)
						{
							throw new IOException();
						}
						this.textBoxStatusLoader.AppendText("Данные о прошивке отправлены" + Environment.NewLine);
						// Rounds up so a partial last block is sent, e.g. 1300 bytes gives 2 full
						// blocks plus 1, so 3.
						num = (int)fileInfo.Length / 512;
						if ((int)fileInfo.Length % 512 > 0)
						{
							num++;
						}
						this.textBoxStatusLoader.AppendText("Прошивка устройства...");
						// Integer division, so with a Maximum of 100 and 3 blocks each step is 33
						// and the bar stops at 99. A zero-length file makes the divisor zero, and
						// the outer catch handles that.
						int value = this.progressBar1.Maximum / num;
						int num4 = num - 1;
						for (int i = 0; i <= num4; i++)
						{
							byte[] bufValue5;
							bool flag5;
							this.protocol.SendFirmwareBlock(array, (ushort)i, (uint)fileInfo.Length, BIDUTCommand.SEND_FIRMWARE_BLOCK, 9, out bufValue5, out flag5);
							if (!flag5)
							{
								throw new IOException();
							}
							this.progressBar1.Value = this.progressBar1.Value + value;
						}
					}
					this.progressBar1.Value = 0;
					this.textBoxStatusLoader.Text = "Прошивка завершена успешно";
					// Blocks the UI thread for three seconds before reading the version back.
					Thread.Sleep(3000);
					int infoSensor2 = this.protocol.GetInfoSensor(BIDUTCommand.READ_VERSION_SOFTWARE, 1024, out bufValue3, out flag3);
					if (bufValue3[5] != 0)
					{
						this.LabelStatus.Text = "Версия ПО в устройстве: " + bufValue3[5].ToString() + "." + bufValue3[6].ToString();
					}
					this.protocol.CloseCOMport();
					this.EnabledButtons(true);
				}
			}
			catch (Exception)
			{
				this.progressBar1.Value = 0;
				this.textBoxStatusLoader.Text = "Нет ответа от устройства. Проверьте настройки подключения устройства";
				this.LabelStatus.Text = "Версия не известна.";
				this.protocol.CloseCOMport();
				this.EnabledButtons(true);
			}
		}

		/// <summary>
		/// Also resets the cursor, which is why each exit path calls it.
		/// </summary>
		private void EnabledButtons(bool flag)
		{
			if (!flag)
			{
				this.butOpenFile.Enabled = false;
				this.butUpdateFirmware.Enabled = false;
			}
			else
			{
				this.butOpenFile.Enabled = true;
				this.butUpdateFirmware.Enabled = true;
			}
			Cursor.Current = Cursors.Default;
		}

		private void butOpenFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "bin (*.bin)|*.bin";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				HelpValue.ADRESSFIRMWARE = openFileDialog.FileName;
				this.NameFileFirmware = openFileDialog.FileName;
				if (HelpValue.ADRESSFIRMWARE != null)
				{
					this.butUpdateFirmware.Enabled = true;
				}
				this.LabelStatus.Text = "Прошивка выбрана";
			}
		}

		private string NameFileFirmware;

		private ProtocolBIDUT protocol = new ProtocolBIDUT();

		private COMport setup = new COMport();

		private SerialPortHelper COMport = new SerialPortHelper(new COMport());

		private FormMain main = new FormMain();
	}
}
