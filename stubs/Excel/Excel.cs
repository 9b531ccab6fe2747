// Stand-in for Excel, a host program that is not on these machines: the members of
// Microsoft.Office.Interop.Excel that NordeNo's ExportTable and ImportTable call, working on
// real .xlsx files through ClosedXML instead of a running Excel.
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add()
        {
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Лист1");
            return new Workbook(book);
        }

        public Workbook Open(string Filename) => new Workbook(new XLWorkbook(Filename));
    }

    public class Workbook
    {
        readonly XLWorkbook book;

        internal Workbook(XLWorkbook book)
        {
            this.book = book;
            Worksheets = new Sheets(book);
        }

        public Sheets Worksheets { get; }

        public void SaveAs(object Filename) => book.SaveAs((string)Filename);

        public void Close() => book.Dispose();
    }

    public class Sheets
    {
        readonly XLWorkbook book;

        internal Sheets(XLWorkbook book) { this.book = book; }

        // Excel counts sheets from 1.
        public object this[object Index] => new Worksheet(book.Worksheet((int)Index));
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sheet) { Cells = new Range(sheet, null); }

        public Range Cells { get; }
    }

    public class Range
    {
        readonly IXLWorksheet sheet;
        readonly IXLCell cell;

        internal Range(IXLWorksheet sheet, IXLCell cell)
        {
            this.sheet = sheet;
            this.cell = cell;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get => new Range(sheet, sheet.Cell((int)RowIndex, (int)ColumnIndex));
            set => new Range(sheet, sheet.Cell((int)RowIndex, (int)ColumnIndex)).Value2 = value;
        }

        // As in Excel: numbers come back as double, an empty cell as null, and a value that reads
        // as a number is stored as one.
        public object Value2
        {
            get
            {
                XLCellValue value = cell.Value;
                if (value.IsBlank) return null;
                if (value.IsNumber) return value.GetNumber();
                return value.ToString();
            }
            set
            {
                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                    cell.Value = number;
                else
                    cell.Value = text;
            }
        }
    }
}
