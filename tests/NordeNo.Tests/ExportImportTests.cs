/*
 * Checks that the volume table survives a round trip through a file in each export format, and
 * that bad input is refused. Each test fills three rows in a fresh window and picks the format by
 * its index in the import/export combo box (0 for Excel, 1 for text, as the test pairs show).
 * Ui.Answer gives the file dialogs a temporary path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace NordeNo.Tests
{
    public class ExportImportTests
    {
        static FormMain OpenWithRows(int format)
        {
            FormMain form = Ui.Open();
            // A length of 30 gives three rows, one per 10 mm, which are the rows filled below.
            Ui.Get<TextBox>(form, "TextBoxLengthDUT").Text = "30";
            DataGridView volume = Ui.Grid(form, "DataGridViewVolume");
            for (int i = 0; i < 3; i++)
            {
                volume.Rows[i].Cells[2].Value = (i + 1) * 10;
                volume.Rows[i].Cells[3].Value = (i + 1) * 100;
            }
            Ui.Get<ComboBox>(form, "ImportExportComboBox").SelectedIndex = format;
            return form;
        }

        static void ExportThenImport(int format, string extension)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            using (FormMain form = OpenWithRows(format))
            {
                Assert.Empty(Ui.Answer(() => Ui.Call(form, "Export_Click"), path));
                // The tables are emptied so that the values checked afterwards must have come from
                // the file.
                form.Cleaner();
                Assert.Empty(Ui.Answer(() => Ui.Call(form, "Import_Click"), path));
                DataGridView volume = Ui.Grid(form, "DataGridViewVolume");
                // The row numbers 1-3 are rebuilt on import, and the other two tables get matching
                // rows.
                Assert.Equal(new[] { 1, 2, 3 }, Ui.Column(volume, 1));
                Assert.Equal(new[] { 10, 20, 30 }, Ui.Column(volume, 2));
                Assert.Equal(new[] { 100, 200, 300 }, Ui.Column(volume, 3));
                Assert.Equal(3, Ui.Grid(form, "DataGridViewRelative").Rows.Count);
                Assert.Equal(3, Ui.Grid(form, "DataGridViewCalculation").Rows.Count);
            }
            // For Excel, the saved workbook is opened directly to confirm that the last unit
            // value, 300, sits at row 3, column 3 as a number.
            if (extension == ".xlsx")
                using (XLWorkbook book = new XLWorkbook(path))
                    Assert.Equal(300, book.Worksheet(1).Cell(3, 3).GetDouble());
            File.Delete(path);
        }

        [Fact]
        public void TextExportImportsBack() => ExportThenImport(1, ".txt");

        [Fact]
        public void ExcelExportImportsBack() => ExportThenImport(0, ".xlsx");

        [Fact]
        public void NoFormatChosenWritesNothing()
        {
            // Index -1 leaves no format selected.
            using (FormMain form = OpenWithRows(-1))
            {
                var seen = Ui.Answer(() => Ui.Call(form, "Export_Click"));
                Assert.Equal(new[] { "Ошибка: Невыбран формат для экспорта" }, seen);
            }
        }

        [Fact]
        public void ImportRefusesALineThatIsNotWholeNumbersAndKeepsTheTables()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // The second line holds 6.5, so the whole file is refused and the existing table is
            // kept unchanged.
            File.WriteAllText(path, "1\t5\t50\n2\t6.5\t60\n");
            using (FormMain form = OpenWithRows(1))
            {
                var seen = Ui.Answer(() => Ui.Call(form, "Import_Click"), path);
                Assert.Equal(new[] { "Ошибка: Неправильные значения в файле" }, seen);
                Assert.Equal(new[] { 10, 20, 30 }, Ui.Column(Ui.Grid(form, "DataGridViewVolume"), 2));
            }
            File.Delete(path);
        }
    }
}
