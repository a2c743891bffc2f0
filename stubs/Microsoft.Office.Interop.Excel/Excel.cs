// Stands in for Microsoft.Office.Interop.Excel (the Excel automation interop), only the members
// ExportMems calls. Excel itself is not here: the workbook is kept in a ClosedXML workbook and
// SaveAs writes a real .xlsx through ClosedXML. Showing Excel (Visible = true) saves each open
// workbook to a new .xlsx in the temp folder, in place of a window, and writes its path to the
// program's log; Quit drops the open workbooks unsaved (Excel asks first unless DisplayAlerts is
// off); UserControl and DisplayAlerts do nothing.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlHAlign { xlHAlignLeft = -4131 }

    public class Application
    {
        bool visible;
        public bool UserControl { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) return;
                for (int i = 0; i < Workbooks.open.Count; i++)
                {
                    string file = Path.Combine(Path.GetTempPath(), "Book" + (i + 1) + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".xlsx");
                    Workbooks.open[i].book.SaveAs(file);
                    SharedF.SharedFuncs.AddToLog("Excel shows the workbook, saved as " + file);
                }
            }
        }

        public void Quit()
        {
            Workbooks.open.Clear();
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> open = new List<Workbook>();

        public Workbook Add(object Template)
        {
            Workbook wb = new Workbook();
            open.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        internal XLWorkbook book = new XLWorkbook();
        public object ActiveSheet { get; internal set; }
        public Sheets Sheets { get; }

        internal Workbook()
        {
            Sheets = new Sheets(this);
            ActiveSheet = new Worksheet(book.Worksheets.Add());
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            book.SaveAs((string)Filename);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly Workbook wb;
        internal Sheets(Workbook wb) { this.wb = wb; }

        public int Count => wb.book.Worksheets.Count;
        public object this[int Index] => new Worksheet(wb.book.Worksheet(Index));

        // The new sheet goes right after After and becomes the active sheet, as in Excel.
        public object Add(object After)
        {
            wb.ActiveSheet = new Worksheet(wb.book.Worksheets.Add(((Worksheet)After).sheet.Position + 1));
            return wb.ActiveSheet;
        }
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet sheet;
        internal Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }

        // ClosedXML refuses the names Excel refuses (too long, a duplicate, a forbidden character) by throwing.
        public string Name { get => sheet.Name; set => sheet.Name = value; }
        public Range Cells => new Range(sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber), false);
        public Range Columns => new Range(sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber), false);
        public Range Rows => new Range(sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber), true);
    }

    public class Range
    {
        private readonly IXLRangeBase range;
        private readonly bool byRows;
        internal Range(IXLRangeBase range, bool byRows) { this.range = range; this.byRows = byRows; }

        // Row and column count from 1 at this range's top left cell. As with the embedded interop
        // types, a cell comes back as dynamic; assigning to it sets the cell's value.
        public dynamic this[int RowIndex, int ColumnIndex]
        {
            get { return new Range(range.Worksheet.Range(Cell(RowIndex, ColumnIndex).Address, Cell(RowIndex, ColumnIndex).Address), false); }
            set { Cell(RowIndex, ColumnIndex).Value = XLCellValue.FromObject(value, null); }
        }

        private IXLCell Cell(int row, int column)
        {
            return range.Worksheet.Cell(range.RangeAddress.FirstAddress.RowNumber + row - 1, range.RangeAddress.FirstAddress.ColumnNumber + column - 1);
        }

        public Range EntireRow => new Range(range.Worksheet.Row(range.RangeAddress.FirstAddress.RowNumber), true);
        public Range EntireColumn => new Range(range.Worksheet.Column(range.RangeAddress.FirstAddress.ColumnNumber), false);
        public Font Font => new Font(range.Style.Font);
        public XlHAlign HorizontalAlignment
        {
            set { range.Style.Alignment.Horizontal = (XLAlignmentHorizontalValues)Enum.Parse(typeof(XLAlignmentHorizontalValues), value.ToString().Substring("xlHAlign".Length)); }
        }
        public string NumberFormat { set { range.Style.NumberFormat.Format = value; } }

        // Fits the rows (heights) or columns (widths) of this range that hold something.
        public void AutoFit()
        {
            IXLRange used = range.Worksheet.RangeUsed();
            if (used == null) return;
            IXLRangeAddress a = range.RangeAddress.Intersection(used.RangeAddress);
            if (byRows)
                range.Worksheet.Rows(a.FirstAddress.RowNumber, a.LastAddress.RowNumber).AdjustToContents();
            else
                range.Worksheet.Columns(a.FirstAddress.ColumnNumber, a.LastAddress.ColumnNumber).AdjustToContents();
        }
    }

    public class Font
    {
        private readonly IXLFont font;
        internal Font(IXLFont font) { this.font = font; }
        public bool Bold { set { font.Bold = value; } }
    }
}
