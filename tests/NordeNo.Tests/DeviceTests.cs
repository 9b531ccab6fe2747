/*
 * Drives the main window against a serial port through the Ui helper. Fields are set by name,
 * click handlers are invoked directly, and Ui.Answer collects every message box raised, so each
 * test can assert on exactly what a user would have been shown. An empty list from Answer
 * therefore means the action finished without showing any box. The tests cover a write-then-read
 * round trip, a firmware upload, the debug toggle, refusals of bad input, and what happens with no
 * port chosen or no unit answering.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace NordeNo.Tests
{
    // These talk to the unit's stand-in, which ./run.sh links to /dev/ttyUSB90; nothing answers
    // on /dev/ttyUSB91.
    public class DeviceTests
    {
        const string Unit = "/dev/ttyUSB90";
        const string NoUnit = "/dev/ttyUSB91";

        // A 300 mm sensor: 30 rows of rising litres and units.
        static DataGridView FillVolumeTable(FormMain form)
        {
            // Setting the length first sizes the tables to 30 rows, one per 10 mm, so rows 0-29
            // exist before they are filled.
            Ui.Get<TextBox>(form, "TextBoxLengthDUT").Text = "300";
            DataGridView volume = Ui.Grid(form, "DataGridViewVolume");
            for (int i = 0; i < 30; i++)
            {
                // Row i gets (i+1)*10 and (i+1)*20, so row 29 ends at 300 and 600, the values
                // checked after reading back.
                volume.Rows[i].Cells[2].Value = (i + 1) * 10;
                volume.Rows[i].Cells[3].Value = (i + 1) * 20;
            }
            return volume;
        }

        [Fact]
        public void WrittenSettingsAndTableAreReadBack()
        {
            // Passing the port makes Ui.Open select it in the port combo box, as a user would.
            using (FormMain form = Ui.Open(Unit))
            {
                DataGridView volume = FillVolumeTable(form);
                Ui.Get<TextBox>(form, "TextBoxAddressBIDut").Text = "7";
                Ui.Get<TextBox>(form, "OffsetTextBox").Text = "12";
                Ui.Get<CheckBox>(form, "CheckBoxLiquidCoefficient").Checked = true;
                Ui.Get<TextBox>(form, "TextBoxLiquidCoefficient").Text = "0.5";
                Ui.Get<ComboBox>(form, "comboBoxRange").SelectedIndex = 1;
                // The write sends settings and tables together; an empty list means it finished
                // without any error box.
                Assert.Empty(Ui.Answer(() => Ui.Call(form, "ButWriteData_Click")));

                // Emptying the tables and every field means the values checked later can only have
                // come back from the unit, not been left over in the controls.
                form.Cleaner();
                Ui.Get<TextBox>(form, "TextBoxAddressBIDut").Text = "";
                Ui.Get<TextBox>(form, "OffsetTextBox").Text = "";
                Ui.Get<TextBox>(form, "TextBoxLengthDUT").Text = "";
                Ui.Get<CheckBox>(form, "CheckBoxLiquidCoefficient").Checked = false;
                Ui.Get<ComboBox>(form, "comboBoxRange").SelectedIndex = 0;
                Assert.Empty(Ui.Answer(() => Ui.Call(form, "ButReadData_Click")));

                // Reading also fetches the firmware version and shows it in the status box.
                Assert.Equal("Версия ПО в устройстве: 1.0", Ui.Get<TextBox>(form, "textBoxStatus").Text);
                Assert.Equal("7", Ui.Get<TextBox>(form, "TextBoxAddressBIDut").Text);
                Assert.Equal("12", Ui.Get<TextBox>(form, "OffsetTextBox").Text);
                Assert.Equal("300", Ui.Get<TextBox>(form, "TextBoxLengthDUT").Text);
                Assert.True(Ui.Get<CheckBox>(form, "CheckBoxLiquidCoefficient").Checked);
                // Parsing the text as a number keeps the check independent of how the coefficient
                // is formatted.
                Assert.Equal(0.5, double.Parse(Ui.Get<TextBox>(form, "TextBoxLiquidCoefficient").Text));
                Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBoxRange").SelectedIndex);
                // The table length comes back from the unit along with its values: 30 rows, ending
                // at 300 and 600.
                Assert.Equal(30, volume.Rows.Count);
                Assert.Equal(300, Ui.Column(volume, 2)[29]);
                Assert.Equal(600, Ui.Column(volume, 3)[29]);
                Assert.Equal(30, Ui.Grid(form, "DataGridViewRelative").Rows.Count);
                // The handler must leave the button usable again once the read is done.
                Assert.True(Ui.Get<Button>(form, "ButReadData").Enabled);
            }
        }

        [Fact]
        public void FirmwareGoesThroughAndTheVersionIsReadAgain()
        {
            // A fresh name per run keeps the image file apart from any other file in the temp
            // folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
            // 1300 bytes is 512 + 512 + 276, so the upload spans two full blocks and one short
            // last block.
            byte[] image = new byte[1300];
            // A fixed seed gives the same image on every run.
            new Random(1).NextBytes(image);
            File.WriteAllBytes(path, image);
            string status = null, version = null;
            // The update click opens the loader window modally. Answer hands that window to the
            // callback, which opens the file (the dialog is given path), starts the update, and
            // then closes the loader so the click can return.
            using (FormMain form = Ui.Open(Unit))
                Ui.Answer(() => Ui.Call(form, "ButUpdateFirmware_Click"), path, loader =>
                {
                    Ui.Call(loader, "butOpenFile_Click");
                    Ui.Call(loader, "butUpdateFirmware_Click");
                    // Both texts are read inside the callback because the loader is closed
                    // straight afterwards.
                    status = Ui.Get<TextBox>(loader, "textBoxStatusLoader").Text;
                    version = Ui.Get<Label>(loader, "LabelStatus").Text;
                    loader.Close();
                });
            // The file is deleted before the assertions, so a failing assertion does not leave it
            // behind.
            File.Delete(path);
            Assert.Equal("Прошивка завершена успешно", status);
            Assert.Equal("Версия ПО в устройстве: 1.0", version);
        }

        [Fact]
        public void DebugReachesTheUnitOnEachClick()
        {
            using (FormMain form = Ui.Open(Unit))
            {
                // Each click sends a debug request and flips DEBUG. Two clicks check both
                // directions and that neither click shows a box.
                Assert.Empty(Ui.Answer(() => Ui.Call(form, "ButDebug_Click")));
                Assert.True(form.DEBUG);
                Assert.Empty(Ui.Answer(() => Ui.Call(form, "ButDebug_Click")));
                Assert.False(form.DEBUG);
            }
        }

        [Fact]
        public void ReadWithNoPortChosenIsRefused()
        {
            // With no port given, nothing is selected in the port combo box.
            using (FormMain form = Ui.Open())
            {
                var seen = Ui.Answer(() => Ui.Call(form, "ButReadData_Click"));
                // Assert.Single also fails if more than one box appears.
                Assert.StartsWith("Ошибка: Неверный COM-порт", Assert.Single(seen));
                // A refusal must not leave the button disabled.
                Assert.True(Ui.Get<Button>(form, "ButReadData").Enabled);
            }
        }

        [Fact]
        public void WriteRefusesABadOffsetAndAnAddressPast255()
        {
            using (FormMain form = Ui.Open(Unit))
            {
                FillVolumeTable(form);
                // A non-numeric offset is refused with its own message. Comparing the whole list
                // also proves that only one box was shown.
                Ui.Get<TextBox>(form, "OffsetTextBox").Text = "abc";
                Assert.Equal(new[] { "Ошибка при записи: Неправильно введено смещение" }, Ui.Answer(() => Ui.Call(form, "ButWriteData_Click")));

                Ui.Get<TextBox>(form, "OffsetTextBox").Text = "0";
                // 300 does not fit the allowed range of 0-255, so the address is refused even
                // though the offset is now valid.
                Ui.Get<TextBox>(form, "TextBoxAddressBIDut").Text = "300";
                Assert.Equal(new[] { "Ошибка при записи: Неправильный сетевой адрес" }, Ui.Answer(() => Ui.Call(form, "ButWriteData_Click")));
                Assert.True(Ui.Get<Button>(form, "ButWriteData").Enabled);
            }
        }

        [Fact]
        public void WriteRefusesATableWhoseValuesDoNotRise()
        {
            using (FormMain form = Ui.Open(Unit))
            {
                DataGridView volume = FillVolumeTable(form);
                Ui.Get<TextBox>(form, "OffsetTextBox").Text = "0";
                Ui.Get<TextBox>(form, "TextBoxAddressBIDut").Text = "1";
                // 5 is below row 0's value of 10, so the column no longer rises. The offending
                // cell is marked red.
                volume.Rows[1].Cells[2].Value = 5;
                var seen = Ui.Answer(() => Ui.Call(form, "ButWriteData_Click"));
                Assert.StartsWith("Ошибка: Неправильные значения", Assert.Single(seen));
                Assert.Equal(Color.Red, volume.Rows[1].Cells[2].Style.BackColor);

                // Units past the chosen 1024 range are refused too.
                volume.Rows[1].Cells[2].Value = 20;
                // 5000 exceeds 1024, the range the combo box selects at startup.
                volume.Rows[2].Cells[3].Value = 5000;
                seen = Ui.Answer(() => Ui.Call(form, "ButWriteData_Click"));
                Assert.StartsWith("Ошибка: Неправильные значения", Assert.Single(seen));
            }
        }

        [Fact]
        public void ReadWithNoUnitAnsweringSaysTheUnitIsNotFound()
        {
            // The port exists, but nothing answers on it. The failure shows no box; it is reported
            // in the status text instead.
            using (FormMain form = Ui.Open(NoUnit))
            {
                Assert.Empty(Ui.Answer(() => Ui.Call(form, "ButReadData_Click")));
                Assert.Equal("Устройство не найдено", Ui.Get<TextBox>(form, "textBoxStatus").Text);
                Assert.True(Ui.Get<Button>(form, "ButReadData").Enabled);
            }
        }
    }
}
