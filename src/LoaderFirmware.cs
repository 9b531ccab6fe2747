/*
 * Window that writes a .bin firmware file to a device over a serial port. Picking a file stores
 * its path and enables the update button; the update handler then opens the port if needed, reads
 * the device version, may send a bootloader start command, erases flash, sends the file length and
 * CRC32, sends the file in 512-byte blocks while advancing the progress bar, and finally reads the
 * version again. Every failure path resets the progress bar and status texts, closes the port and
 * re-enables both buttons. All of this runs on the UI thread.
 */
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

		private void LoaderFirmware_Load(object sender, EventArgs e)
		{
			// The protocol's port takes its name from the shared HelpValue.NAMECOM, so the port
			// chosen elsewhere in the program is the one used here.
			this.protocol.serialPort._serialPort.PortName = HelpValue.NAMECOM;
			this.setup.Name = HelpValue.NAMECOM;
			this.textBoxStatusLoader.Text = "Для прошивки вам необходимо:\n 1)Выбрать файл прошивки с помощью кнопки (Открыть файл)\n 2)Нажать на кнопку Начать обновление.";
		}

		private void butUpdateFirmware_Click(object sender, EventArgs e)
		{
			// EnabledButtons resets the cursor to default, so the wait cursor has to be set after
			// this call, not before.
			this.EnabledButtons(false);
			Cursor.Current = Cursors.WaitCursor;
			CRC32 crc = new CRC32();
			this.textBoxStatusLoader.Text = "Вход в загрузчик" + Environment.NewLine;
			try
			{
				if (!this.serialPort.IsOpened())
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
				// Bytes 5 and 6 of the reply are shown as two dot-separated version numbers; the
				// verified flag is not checked here.
				this.protocol.GetInfoSensor(BIDUTCommand.READ_VERSION_SOFTWARE, 1024, out byte[] versionReply, out bool versionVerified);
				this.LabelStatus.Text = "Версия ПО в устройстве: " + versionReply[5].ToString() + "." + versionReply[6].ToString();
				// The bootloader start command is sent only when byte 5 is nonzero; with zero the
				// erase goes to the device as it is.
				if (versionReply[5] != 0)
				{
					this.protocol.StartBootloader(BIDUTCommand.START_BOOTLOADER);
				}
				this.textBoxStatusLoader.AppendText("Стирание флеш памяти" + Environment.NewLine);
				this.protocol.EraseFirmware(2, 8, out byte[] eraseReply, out bool eraseVerified);
				if (!eraseVerified)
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
					if (this.NameFileFirmware != "" && this.NameFileFirmware != null)
					{
						FileInfo fileInfo = new FileInfo(this.NameFileFirmware);
						BinaryReader binaryReader = new BinaryReader(File.Open(this.NameFileFirmware, FileMode.Open, FileAccess.Read));
						byte[] firmware = new byte[fileInfo.Length];
						// The whole file is read into memory at once; its length is cast to int
						// for the read and the block math.
						binaryReader.Read(firmware, 0, (int)fileInfo.Length);
						binaryReader.Close();
						// The CRC32 covers the entire file and is sent with its length before any
						// block.
						uint firmwareCrc32 = crc.Crc32(firmware, (uint)fileInfo.Length);
						this.protocol.SendFirmwareInfo(fileInfo.Length, firmwareCrc32, BIDUTCommand.SEND_INFO_FIRMWARE, 1024, out byte[] infoReply, out bool infoVerified);
						// A firmware info or block the unit does not acknowledge ends the update
						// through the catch below.
						if (!infoVerified)
						{
							throw new IOException();
						}
						this.textBoxStatusLoader.AppendText("Данные о прошивке отправлены" + Environment.NewLine);
						// Ceiling division into 512-byte blocks: a 2000-byte file gives 3 full
						// blocks plus a 464-byte remainder, so 4 blocks.
						int blockCount = (int)fileInfo.Length / 512;
						if ((int)fileInfo.Length % 512 > 0)
						{
							blockCount++;
						}
						this.textBoxStatusLoader.AppendText("Прошивка устройства...");
						// With the ProgressBar's default Maximum of 100, 4 blocks give a step of
						// 25; more than 100 blocks give a step of 0 and the bar does not move.
						int progressStep = this.progressBar1.Maximum / blockCount;
						for (int i = 0; i < blockCount; i++)
						{
							this.protocol.SendFirmwareBlock(firmware, (ushort)i, (uint)fileInfo.Length, BIDUTCommand.SEND_FIRMWARE_BLOCK, 9, out byte[] blockReply, out bool blockVerified);
							if (!blockVerified)
							{
								throw new IOException();
							}
							this.progressBar1.Value = this.progressBar1.Value + progressStep;
						}
					}
					this.progressBar1.Value = 0;
					this.textBoxStatusLoader.Text = "Прошивка завершена успешно";
					// Blocks the UI thread for three seconds before the version is read again.
					Thread.Sleep(3000);
					this.protocol.GetInfoSensor(BIDUTCommand.READ_VERSION_SOFTWARE, 1024, out byte[] newVersionReply, out bool newVersionVerified);
					if (newVersionReply[5] != 0)
					{
						this.LabelStatus.Text = "Версия ПО в устройстве: " + newVersionReply[5].ToString() + "." + newVersionReply[6].ToString();
					}
					this.protocol.CloseCOMport();
					this.EnabledButtons(true);
				}
			}
			catch (Exception)
			{
				// Any exception in the version read, erase, file read or a send ends up here.
				this.progressBar1.Value = 0;
				this.textBoxStatusLoader.Text = "Нет ответа от устройства. Проверьте настройки подключения устройства";
				this.LabelStatus.Text = "Версия не известна.";
				this.protocol.CloseCOMport();
				this.EnabledButtons(true);
			}
		}

		private void EnabledButtons(bool enabled)
		{
			if (!enabled)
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
				// The path is kept both in the shared HelpValue.ADRESSFIRMWARE and in this form's
				// own field, which the update handler reads.
				HelpValue.ADRESSFIRMWARE = openFileDialog.FileName;
				this.NameFileFirmware = openFileDialog.FileName;
				if (HelpValue.ADRESSFIRMWARE != null)
				{
					this.butUpdateFirmware.Enabled = true;
				}
				this.LabelStatus.Text = "Прошивка выбрана";
			}
		}

		/// <summary>
		/// Null until a file is picked; the update handler skips sending when it is null or empty.
		/// </summary>
		private string NameFileFirmware;

		private ProtocolBIDUT protocol = new ProtocolBIDUT();

		private COMport setup = new COMport();

		private SerialPortHelper serialPort = new SerialPortHelper(new COMport());

		private FormMain main = new FormMain();
	}
}
