/*
 * Exports memory channels from the banks the user picks, either into a live Excel workbook, to an
 * .xlsx file saved through Excel, or to a CSV file. On load it checks whether Excel is registered,
 * fills the three format entries and lists the banks from the owning form's bank table; the format
 * box's change and draw handlers refuse and grey the Excel entries when Excel is missing. The
 * Export button dispatches on the format index to funcExpExcel or funcExpCSV. Each walks banks 0
 * to 39 and takes the checked ones, or all of them under Select All. For each bank it reads the
 * bank name and that bank's channels from the two tables on frm1Handle and turns the two-character
 * mode codes into names.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DV1_Control;
using Microsoft.CSharp.RuntimeBinder;
using System.IO.Ports;

using System.IO;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace DV1_Control
{
    public partial class ExportMems : Form
    {
        /// <summary>
        /// Must be assigned by whoever opens this form before it loads, because Load and both
        /// exporters read its dtaMembanks and dtaMemchans tables.
        /// </summary>
        public Form1 frm1Handle;
        /// <summary>
        /// Set once in Load and read by the format box handlers to block and grey the two Excel
        /// entries.
        /// </summary>
        private bool isExcel;

        public ExportMems()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The case numbers match the order in which Load adds the three format entries, so
        /// reordering those Add calls would send a choice to the wrong exporter.
        /// </summary>
        private void butExport_Click(object sender, EventArgs e)
        {
            // The index is -1 when nothing was picked, including after SelectedIndexChanged has
            // cleared an Excel choice that Excel cannot serve.
            if (this.cmbExportFormat.SelectedIndex == -1)
            {
                MessageBox.Show("No Export Format Selected");
                return;
            }

            switch (cmbExportFormat.SelectedIndex)
            {
                case 0:
                    this.funcExpExcel(true);
                    break;
                case 1:
                    this.funcExpExcel(false);
                    break;
                case 2:
                    this.funcExpCSV();
                    break;
            }
        }

        /// <summary>
        /// With runexcel true the workbook is left open in a visible Excel for the user to handle.
        /// With it false Excel stays hidden, and the finished workbook is saved to an .xlsx path
        /// asked for at the end.
        /// </summary>
        private void funcExpExcel(bool runexcel)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Title = "Select save file";
            SFD.Filter = "Excel|*.xlsx";

            Microsoft.Office.Interop.Excel.Application xapp = null;
            try
            {
                xapp = new Microsoft.Office.Interop.Excel.Application();

                if (runexcel)
                {
                    // Shown from the start, so the user watches the sheets being filled.
                    xapp.Visible = true;
                }

                Workbook wb = xapp.Workbooks.Add(System.Type.Missing);
                Worksheet ws = (Worksheet)wb.ActiveSheet;

                bool booFirstSheet = true;
                // i serves both as the bank number in the tables and as the index into listBanks,
                // so list item i must be bank i. Load gives that when the bank table holds banks 0
                // to 39, each once.
                for (int i = 0; i < 40; i++)
                {
                    // Select All exports every bank whatever the individual checkboxes say.
                    if (listBanks.Items[i].Checked || chkSelAll.Checked)
                    {
                        // The first chosen bank uses the sheet the new workbook opens with. Every
                        // later bank adds a sheet after the last one, so sheet order follows bank
                        // number.
                        if (!booFirstSheet)
                        {
                            ws = (Worksheet)wb.Sheets.Add(After: wb.Sheets[wb.Sheets.Count]);
                        }
                        booFirstSheet = false;

                        string bnname = (string)frm1Handle.dtaMembanks.Select("bank = " + i).FirstOrDefault()["bankname"];
                        if (bnname.Trim().Length > 0)
                        {
                            try
                            {
                                // Runs of the characters / \ * ' ? [ ] : become one space, then
                                // double spaces are halved and the ends trimmed: "Air/Band: VHF"
                                // becomes "Air Band  VHF" and then "Air Band VHF".
                                ws.Name = Regex.Replace(bnname, @"[/\\*'?[\]:]+", " ").Replace("  ", " ").Trim();
                            }
                            catch
                            {
                                // Excel can still refuse the cleaned name, for example when
                                // another sheet already has it, and the sheet then falls back to
                                // "Bank 3" for bank 3.
                                ws.Name = "Bank " + i;
                            }
                        }
                        else
                        {
                            ws.Name = "Bank " + i;
                        }


                        ws.Cells[1, 1] = "Name";
                        ws.Cells[1, 2] = "Freq";
                        ws.Cells[1, 3] = "Mode";
                        ws.Cells[1, 1].EntireRow.Font.Bold = true;
                        ws.Cells[1, 1].EntireRow.HorizontalAlignment =  XlHAlign.xlHAlignLeft;
                        // The name column is made text before any rows are written, so Excel keeps
                        // each name as typed rather than reading it as a number or date.
                        ws.Cells[1, 1].EntireColumn.NumberFormat = "@";

                        // Only the channels of bank i, sorted by memory number, so rows are
                        // written top to bottom.
                        System.Data.DataRow[] ersel = frm1Handle.dtaMemchans.Select("bank=" + i, "mem asc");
                        foreach (System.Data.DataRow rw in ersel)
                        {
                            // Row 1 holds the headers, so memory 0 goes to row 2 and memory 5 to
                            // row 7. A gap in memory numbers leaves the matching row empty.
                            int r = (int)rw["mem"] + 2;

                            ws.Cells[r, 1] = rw["name"];
                            ws.Cells[r, 2] = rw["freq"];

                            // The mode field holds a two-character code; a code not listed here
                            // leaves the Mode cell empty.
                            switch (rw["mode"] as string)
                            {
                                case "00":
                                    ws.Cells[r, 3] = "Auto";
                                    break;
                                case "01":
                                    ws.Cells[r, 3] = "Auto";
                                    break;
                                case "10":
                                    ws.Cells[r, 3] = "D-Star";
                                    break;
                                case "20":
                                    ws.Cells[r, 3] = "Yaesu";
                                    break;
                                case "30":
                                    ws.Cells[r, 3] = "Alinco";
                                    break;
                                case "40":
                                    ws.Cells[r, 3] = "NXDN";
                                    break;
                                case "50":
                                    ws.Cells[r, 3] = "P-25";
                                    break;
                                case "60":
                                    ws.Cells[r, 3] = "dPMR";
                                    break;
                                case "70":
                                    ws.Cells[r, 3] = "DMR";
                                    break;
                                case "90":
                                    ws.Cells[r, 3] = "Tetra-TC";
                                    break;
                                case "80":
                                    ws.Cells[r, 3] = "Tetra-DM";
                                    break;
                                case "F0":
                                    ws.Cells[r, 3] = "FM";
                                    break;
                                case "F1":
                                    ws.Cells[r, 3] = "AM";
                                    break;
                                case "F2":
                                    ws.Cells[r, 3] = "SAH";
                                    break;
                                case "F3":
                                    ws.Cells[r, 3] = "SAL";
                                    break;
                                case "F4":
                                    ws.Cells[r, 3] = "USB";
                                    break;
                                case "F5":
                                    ws.Cells[r, 3] = "LSB";
                                    break;
                                case "F6":
                                    ws.Cells[r, 3] = "CW";
                                    break;
                            }
                            ws.Cells[r, 1].EntireRow.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        }

                        // Sized after all rows are in, so widths fit the longest name, frequency
                        // and mode.
                        ws.Columns.AutoFit();
                        ws.Rows.AutoFit();
                    }
                }

                if (runexcel)
                {
                    xapp.Visible = true;
                    // UserControl hands this Excel to the user, so it stays open after the COM
                    // reference is released in the finally block.
                    xapp.UserControl = true;
                }
                else
                {
                    // A cancelled dialog leaves FileName empty. Nothing is saved, and the finally
                    // block then quits Excel and drops the workbook.
                    SFD.ShowDialog();

                    if (SFD.FileName != "")
                    {
                        // xlOpenXMLWorkbook writes the .xlsx format that the dialog filter offers.
                        wb.SaveAs(SFD.FileName, XlFileFormat.xlOpenXMLWorkbook, System.Type.Missing,
                            System.Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange,
                            System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                        wb.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + " Line: " + ex.Source, "Error");
            }
            finally
            {
                if (xapp != null)
                {
                    // The hidden Excel started for the file is quit whether the file was saved,
                    // cancelled or failed, dropping an unsaved workbook without asking; a shown
                    // Excel is the user's.
                    if (!runexcel)
                    {
                        xapp.DisplayAlerts = false;
                        xapp.Quit();
                    }
                    // The Excel stand-in built into the program under Mono is no COM object.
                    if (Marshal.IsComObject(xapp))
                    {
                        Marshal.ReleaseComObject(xapp);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one quoted line per named channel of each chosen bank to a single file, in bank
        /// order and then memory order.
        /// </summary>
        private void funcExpCSV()
        {
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Title = "Select save file";
            SFD.Filter = "CSV|*.csv";
            // The path is asked for first; on cancel FileName is empty and nothing is opened or
            // written.
            SFD.ShowDialog();

            if (SFD.FileName != "")
            {
                try
                {
                    // The using block closes the file even when a row throws, and an existing file
                    // at the path is overwritten.
                    using (StreamWriter sw = new StreamWriter(SFD.FileName))
                    {
                        for (int i = 0; i < 40; i++)
                        {
                            if (listBanks.Items[i].Checked || chkSelAll.Checked)
                            {
                                string bnname = (string)frm1Handle.dtaMembanks.Select("bank = " + i).FirstOrDefault()["bankname"];

                                System.Data.DataRow[] ersel = frm1Handle.dtaMemchans.Select("bank=" + i, "mem asc");
                                foreach (System.Data.DataRow rw in ersel)
                                {
                                    // Unlike the Excel export, the memory number is written as is,
                                    // with no header row to skip.
                                    int r = (int)rw["mem"];

                                    // Channels whose name is a database null are left out of the
                                    // file altogether; the test compares the value's type name.
                                    if (rw["name"].GetType().ToString() != "System.DBNull")
                                    {
                                        string s = (string)rw["name"];
                                        string f = (string)rw["freq"];
                                        // m stays empty for a code not listed below, giving an
                                        // empty last field. Bank "Air", memory 3, name "Tower" and
                                        // code "F1" give the line "Air","03","Tower",<freq>,"AM",
                                        // with the frequency string quoted as it is stored.
                                        string m = "";
                                        switch (rw["mode"] as string)
                                        {
                                            case "00":
                                                m = "Auto";
                                                break;
                                            case "01":
                                                m = "Auto";
                                                break;
                                            case "10":
                                                m = "D-Star";
                                                break;
                                            case "20":
                                                m = "Yaesu";
                                                break;
                                            case "30":
                                                m = "Alinco";
                                                break;
                                            case "40":
                                                m = "NXDN";
                                                break;
                                            case "50":
                                                m = "P-25";
                                                break;
                                            case "60":
                                                m = "dPMR";
                                                break;
                                            case "70":
                                                m = "DMR";
                                                break;
                                            case "90":
                                                m = "Tetra-TC";
                                                break;
                                            case "80":
                                                m = "Tetra-DM";
                                                break;
                                            case "F0":
                                                m = "FM";
                                                break;
                                            case "F1":
                                                m = "AM";
                                                break;
                                            case "F2":
                                                m = "SAH";
                                                break;
                                            case "F3":
                                                m = "SAL";
                                                break;
                                            case "F4":
                                                m = "USB";
                                                break;
                                            case "F5":
                                                m = "LSB";
                                                break;
                                            case "F6":
                                                m = "CW";
                                                break;
                                        }

                                        // A double quote inside a field is written twice, as CSV escapes it.
                                        sw.WriteLine(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\"", bnname.Trim().Replace("\"", "\"\""), r.ToString().PadLeft(2, '0'), s.Trim().Replace("\"", "\"\""), f, m));
                                        // Flushing after each line puts every line written before
                                        // a failure into the file.
                                        sw.Flush();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message + " Line: " + ex.Source, "Error");
                }
            }
        }

        /// <summary>
        /// Probes for Excel, fills the format list and lists every bank; frm1Handle must already be
        /// set here.
        /// </summary>
        private void ExportMems_Load(object sender, EventArgs e)
        {
            try
            {
                // A null type means no Excel.Application ProgID is registered on this machine.
                if (Type.GetTypeFromProgID("Excel.Application") == null)
                {
                    isExcel = false;
                }
                else
                {
                    isExcel = true;
                }
            }
            catch (NotImplementedException)
            {
                // Mono has no COM activation; the Excel stand-in built into the program answers.
                isExcel = true;
            }
            // The order of these three entries is the index order that butExport_Click,
            // SelectedIndexChanged and DrawItem test for.
            cmbExportFormat.Items.Add("Excel Spreadsheet - In Excel");
            cmbExportFormat.Items.Add("Excel Spreadsheet - To File");
            cmbExportFormat.Items.Add("CSV Format - To File");

            // An empty filter selects every bank row, sorted by bank number so that list position
            // follows bank number.
            System.Data.DataRow[] bnames = frm1Handle.dtaMembanks.Select("", "bank asc");

            foreach (System.Data.DataRow bn in bnames)
            {
                ListViewItem itm = new ListViewItem();
                // Bank 3 named "Air" shows as "[3] Air". The Tag keeps the bank number, but the
                // exporters go by list position, not the Tag.
                itm.Text = "[" + bn["bank"] + "] " + bn["bankname"].ToString();
                itm.Tag = bn["bank"];
                listBanks.Items.Add(itm);
            }
        }

        /// <summary>
        /// Undoes a choice of either Excel entry when Excel is missing, so the Export button then
        /// reports that no format is selected.
        /// </summary>
        private void cmbExportFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExportFormat.SelectedIndex == 0 || cmbExportFormat.SelectedIndex == 1)
            {
                if (!isExcel)
                {
                    // Setting -1 raises this event again with index -1, which fails the test
                    // above, so it does not loop.
                    cmbExportFormat.SelectedIndex = -1;
                }
            }
        }

        private void cmbExportFormat_DrawItem(object sender, DrawItemEventArgs e)
        {
            // With nothing selected the box itself is drawn with index -1, which has no item.
            if (e.Index < 0)
            {
                return;
            }
            // A new font is made for each item drawn and disposed once that item is drawn.
            System.Drawing.Font thisFont = new System.Drawing.Font("Aerial", 10, FontStyle.Regular);
            // Both Excel entries are greyed when Excel is missing.
            if ((e.Index == 0 || e.Index == 1) && !isExcel)
            {
                // Drawn without background or focus rectangle, so a greyed entry never appears
                // highlighted.
                e.Graphics.DrawString(cmbExportFormat.Items[e.Index].ToString(), thisFont, Brushes.LightGray, e.Bounds);
            }
            else
            {
                // Available entries get the normal selected-state background and focus rectangle
                // around black text.
                e.DrawBackground();
                e.Graphics.DrawString(cmbExportFormat.Items[e.Index].ToString(), thisFont, Brushes.Black, e.Bounds);
                e.DrawFocusRectangle();
            }
            thisFont.Dispose();
        }
    }
}
