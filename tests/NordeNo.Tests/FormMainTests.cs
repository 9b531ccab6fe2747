/*
 * Checks the main window's table behaviour without any port: the startup state, the plus and minus
 * buttons, switching the table kind, sizing from the sensor length, the liquid coefficient box,
 * clearing the tables and the About window. The volume, relative and calculation tables are kept
 * in step, so most tests act on one table and then check all three.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NordeNo.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void StartListsPortsAndShowsOneRowVolumeTables()
        {
            using (FormMain form = Ui.Open())
            {
                // The list must match exactly what SerialPort reports, in the same order.
                Assert.Equal(SerialPort.GetPortNames(), Ui.Get<ComboBox>(form, "COMPortComboBox").Items.Cast<string>());
                Assert.True(Ui.Grid(form, "DataGridViewVolume").Visible);
                Assert.False(Ui.Grid(form, "DataGridViewRelative").Visible);
                Assert.False(Ui.Grid(form, "DataGridViewCalculation").Visible);
                foreach (string grid in new[] { "DataGridViewVolume", "DataGridViewRelative", "DataGridViewCalculation" })
                    Assert.Equal(1, Ui.Grid(form, grid).Rows.Count);
                Assert.Equal("1024", Ui.Get<ComboBox>(form, "comboBoxRange").SelectedItem);
            }
        }

        [Theory]
        [InlineData("DataGridViewVolume")]
        [InlineData("DataGridViewRelative")]
        [InlineData("DataGridViewCalculation")]
        public void PlusInsertsAndMinusRemovesInAllTablesButKeepsTheLastRow(string grid)
        {
            using (FormMain form = Ui.Open())
            {
                string handler = grid + "_CellContentClick";
                // Column 0 is the plus button: two clicks on row 0 take each table from one row to
                // three.
                Ui.Call(form, handler, new DataGridViewCellEventArgs(0, 0));
                Ui.Call(form, handler, new DataGridViewCellEventArgs(0, 0));
                Ui.Grid(form, grid).Rows[0].Cells[3].Value = 7;
                // Column 4 is the minus button: removing row 0 takes its 7 with it and leaves two
                // rows, renumbered 1 and 2 in every table.
                Ui.Call(form, handler, new DataGridViewCellEventArgs(4, 0));
                foreach (string name in new[] { "DataGridViewVolume", "DataGridViewRelative", "DataGridViewCalculation" })
                    Assert.Equal(new[] { 1, 2 }, Ui.Column(Ui.Grid(form, name), 1));
                // The relative table's column 2 is rebuilt too, giving 10 and 20.
                Assert.Equal(new[] { 10, 20 }, Ui.Column(Ui.Grid(form, "DataGridViewRelative"), 2));
                Assert.DoesNotContain(7, Ui.Column(Ui.Grid(form, grid), 3));

                // The first click removes row 1. The second is refused because only one row is
                // left.
                Ui.Call(form, handler, new DataGridViewCellEventArgs(4, 1));
                Ui.Call(form, handler, new DataGridViewCellEventArgs(4, 0));
                foreach (string name in new[] { "DataGridViewVolume", "DataGridViewRelative", "DataGridViewCalculation" })
                    Assert.Equal(1, Ui.Grid(form, name).Rows.Count);
            }
        }

        [Fact]
        public void TableKindShowsThatTableWithTheValuesCopied()
        {
            using (FormMain form = Ui.Open())
            {
                Ui.Grid(form, "DataGridViewCalculation").Rows[0].Cells[3].Value = 42;
                // Checking Calculation unchecks Volume, shows the calculation table, and copies
                // its 42 into the volume table's column 2 and the relative table's column 3.
                Ui.Get<RadioButton>(form, "RadioButtonCalculation").Checked = true;
                Assert.True(Ui.Grid(form, "DataGridViewCalculation").Visible);
                Assert.False(Ui.Grid(form, "DataGridViewVolume").Visible);
                Assert.False(Ui.Get<RadioButton>(form, "RadioButtonVolume").Checked);
                Assert.Equal(42, Ui.Column(Ui.Grid(form, "DataGridViewVolume"), 2).Single());
                Assert.Equal(42, Ui.Column(Ui.Grid(form, "DataGridViewRelative"), 3).Single());
            }
        }

        [Fact]
        public void SensorLengthGivesARowPerTenMillimetresAndEnterWarnsBelow300()
        {
            using (FormMain form = Ui.Open())
            {
                TextBox length = Ui.Get<TextBox>(form, "TextBoxLengthDUT");
                // 500 mm gives 50 rows in each table, and the calculation table's column 2 ends at
                // 500.
                length.Text = "500";
                foreach (string name in new[] { "DataGridViewVolume", "DataGridViewRelative", "DataGridViewCalculation" })
                    Assert.Equal(50, Ui.Grid(form, name).Rows.Count);
                Assert.Equal(500, Ui.Column(Ui.Grid(form, "DataGridViewCalculation"), 2).Last());

                // Rows holding values stay, and the tables still end at one row per 10 mm.
                for (int i = 0; i < 3; i++)
                    Ui.Grid(form, "DataGridViewVolume").Rows[i].Cells[2].Value = (i + 1) * 10;
                // Shortening the length to 400 trims each table to 40 rows but keeps the filled
                // rows.
                length.Text = "400";
                Assert.Equal(40, Ui.Grid(form, "DataGridViewVolume").Rows.Count);
                Assert.Equal(30, Ui.Column(Ui.Grid(form, "DataGridViewVolume"), 2)[2]);

                // The unit holds no more than 500 rows.
                length.Text = "6000";
                // 6000 mm would mean 600 rows; the tables stop at 500.
                Assert.Equal(500, Ui.Grid(form, "DataGridViewCalculation").Rows.Count);

                // Changing the text already resizes the tables to 20 rows; the warning appears
                // only when Enter is released in the box.
                length.Text = "200";
                var seen = Ui.Answer(() => Ui.Call(form, "TextBoxLengthDUT_KeyUp", new KeyEventArgs(Keys.Return)));
                Assert.Equal(new[] { "Внимание: Длина дута не может быть меньше 300 мм" }, seen);
                Assert.Equal(20, Ui.Grid(form, "DataGridViewVolume").Rows.Count);
            }
        }

        [Fact]
        public void LiquidCoefficientCheckboxShowsAndHidesItsBox()
        {
            using (FormMain form = Ui.Open())
            {
                CheckBox checkBox = Ui.Get<CheckBox>(form, "CheckBoxLiquidCoefficient");
                TextBox box = Ui.Get<TextBox>(form, "TextBoxLiquidCoefficient");
                checkBox.Checked = true;
                Assert.True(box.Visible);
                checkBox.Checked = false;
                Assert.False(box.Visible);
            }
        }

        [Fact]
        public void ClearingTablesAfterOkLeavesOneRowEach()
        {
            using (FormMain form = Ui.Open())
            {
                Ui.Get<TextBox>(form, "TextBoxLengthDUT").Text = "300";
                // Clearing asks for confirmation. Answer presses OK on that single box, which
                // leaves one row in each table.
                var seen = Ui.Answer(() => Ui.Call(form, "UpdateTable_Click"));
                Assert.Single(seen);
                foreach (string name in new[] { "DataGridViewVolume", "DataGridViewRelative", "DataGridViewCalculation" })
                    Assert.Equal(1, Ui.Grid(form, name).Rows.Count);
            }
        }

        [Fact]
        public void AboutOpensInfoProgram()
        {
            using (FormMain form = Ui.Open())
            {
                string title = null;
                // The About window is neither a message box nor a file dialog, so Answer passes it
                // to the callback, which records its type and closes it so the click returns.
                Ui.Answer(() => Ui.Call(form, "ButInfoProgramm_Click"), other: window => { title = window.GetType().Name; window.Close(); });
                Assert.Equal("InfoProgram", title);
            }
        }
    }
}
