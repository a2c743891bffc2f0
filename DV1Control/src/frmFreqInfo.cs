/*
 * Shows the entries that match the radio's current frequency, or every entry sorted by distance,
 * from three lists loaded at start-up: a WTR list from wtr.csv, a ham list from repeaterlist.csv
 * and an airband list from airband.csv, together with the band allocations from a JSON band plan.
 * FreqInfo_Load reads the files on a background thread and sets booDataLoaded last. Until then
 * funcFreq (by-frequency mode) and funcRadbydist (by-distance mode) do nothing; after that each
 * runs its lookup on a new thread, and the worker threads pass every grid, label and map change
 * back through Invoke. Each lookup rebuilds the grid's columns for the list it binds. The handlers
 * that read cells by index (tooltips, tuning and adding a memory) rely on those layouts and on the
 * item order of cmbDatabase. funcGetMatches gives callers a text summary of the same lists, and
 * selected frequencies go to the radio as VFO Z commands through Form1.AddSendCommand.
 */
using Newtonsoft.Json.Linq;
using SharedF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;

namespace DV1_Control
{
    /// <summary>
    /// Closing only hides this form, so the same instance, with its loaded lists and its grid, can
    /// be shown again.
    /// </summary>
    public class frmFreqInfo : Form
    {
        /// <summary>
        /// Carries the four address fields that ReverseGeocode copies from the first location the
        /// service returns; the CellMouseEnter handler joins AddressLine, Locality and PostalCode
        /// into a cell tooltip.
        /// </summary>
        public class AddressResult
        {
            public string AddressLine { get; set; }
            public string Locality { get; set; }
            public string AdminDistrict { get; set; }
            public string PostalCode { get; set; }
        }

        private int numFreqs;

        /// <summary>
        /// The MHz string that funcFreq last looked up. Together with booRan it lets a repeated
        /// call for the same frequency return at once. Clearing it to "" (when the map opens or
        /// by-frequency mode is chosen) forces the next call to run again.
        /// </summary>
        private string strLastFreq = "";

        /// <summary>
        /// This is the list currently bound to the grid for each source. In by-distance mode these
        /// are copies of the whole loaded lists.
        /// </summary>
        private List<WTRValues> listMatches =
            null;

        /// <summary>
        /// The ham counterpart of listMatches, bound to the grid when the ham layout is shown.
        /// </summary>
        private List<HAMValues> hamlistMatches =
            null;

        /// <summary>
        /// The airband counterpart of listMatches; in by-distance mode its currency position is
        /// also set and its zero-distance rows are hidden.
        /// </summary>
        private List<AIRValues> airlistMatches =
            null;

        /// <summary>
        /// When true, each selection change in the grid sends a tune command for the selected row.
        /// Only buttunetofound_Click turns it on, and it is reset whenever by-frequency mode is
        /// chosen.
        /// </summary>
        private bool booVFOSearchMode = false;

        /// <summary>
        /// The map window opened by butOpenMap_Click; while this is null, the lookups fill the grid
        /// and skip every map update.
        /// </summary>
        public MapWindow frmLiveMap = null;

        /// <summary>
        /// The main window, assigned from outside. It must be set before the map button, the switch
        /// back to by-frequency, tuning, the airband memory column or Add to Memory is used, since
        /// each of these calls into it.
        /// </summary>
        public Form1 frm1Handle = null;

        /// <summary>
        /// The band plan parsed from fatMapping.JSON. funcFreq queries its bands array, and both
        /// lookups return early while it is still null.
        /// </summary>
        private JObject jsonbands = null;

        /// <summary>
        /// Every WTR record parsed from wtr.csv, filtered by NGR when restriction is on.
        /// By-frequency lookups search it and by-distance mode copies it.
        /// </summary>
        private List<WTRValues> values =
            null;

        /// <summary>
        /// Every record parsed from repeaterlist.csv.
        /// </summary>
        private List<HAMValues> hamvalues =
            null;

        /// <summary>
        /// Every record parsed from airband.csv.
        /// </summary>
        private List<AIRValues> airvalues =
            null;

        /// <summary>
        /// Set on the UI thread when any lookup binds a non-empty list, and never cleared. From
        /// then on funcFreq skips a call whose frequency equals strLastFreq; a call that ends in NO
        /// MATCHES leaves it unchanged.
        /// </summary>
        private bool booRan = false;

        /// <summary>
        /// Set by the loader thread only after all three files are read; until then funcFreq and
        /// funcRadbydist return without doing anything.
        /// </summary>
        private bool booDataLoaded = false;

        /// <summary>
        /// The first two letters of the NGR setting, upper-cased, which are passed to
        /// WTRValues.FromCsv along with restrictngr. It stays empty when the setting is too short.
        /// </summary>
        private string ngr = "";

        /// <summary>
        /// True when the NGRRestrict setting is "1".
        /// </summary>
        private bool restrictngr = false;

        private IContainer components = null;
        private Label lblBandAlloc;
        private DataGridView gridMatches;
        private Button butOpenMap;
        private GroupBox groupBox1;
        private RadioButton radByFreq;
        private RadioButton radByDistance;
        private Button buttunetofound;
        private Label labLoaded;
        private Label databaselab;
        private ComboBox cmbDatabase;
        private Button butAddFoundFreq;

        /// <summary>
        /// InitializeComponent must run first, because it creates gridMatches before the grid is
        /// passed to Form1.funcShowCellTips.
        /// </summary>
        public frmFreqInfo()
        {
            this.InitializeComponent();
            Form1.funcShowCellTips(gridMatches);
        }

        /// <summary>
        /// Builds the initial by-frequency grid on the UI thread, then reads the data files on a
        /// background thread so the window stays usable; the grid shows a loading row until that
        /// thread replaces it.
        /// </summary>
        private void FreqInfo_Load(object sender, EventArgs e)
        {
            // This outer catch covers only the grid setup and the thread start on the UI thread;
            // failures while reading the files are caught inside the thread.
            try
            {
                // load of the range of resttictions
                if (SharedFuncs.regRead("Settings", "NGRRestrict") == "1")
                {
                    restrictngr = true;

                    // The setting must hold at least two characters once trimmed; otherwise the
                    // user is warned and ngr stays empty. For example, "su123" gives "SU".
                    if (SharedFuncs.regRead("Settings", "NGR").Trim().Length < 2)
                    {
                        MessageBox.Show("Check NGR entry in settings");
                        ngr = "";
                    }
                    else
                    {
                        ngr = SharedFuncs.regRead("Settings", "NGR").Substring(0, 2).ToUpper();
                    }
                }

                // With automatic columns off, only the four columns added below appear, in this
                // order: Licensee, NGR, IssueDate, Distance.
                gridMatches.AutoGenerateColumns = false;

                DataGridViewColumn colstation = new DataGridViewTextBoxColumn();
                colstation.DataPropertyName = "Licensee";
                colstation.HeaderText = "Licensee";
                colstation.Name = "Licensee";
                colstation.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                colstation.Width = 200;
                gridMatches.Columns.Add(colstation);

                DataGridViewColumn colngr = new DataGridViewTextBoxColumn();
                colngr.DataPropertyName = "NGR";
                colngr.HeaderText = "NGR";
                colngr.Name = "NGR";
                colngr.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                colngr.Width = 100;
                gridMatches.Columns.Add(colngr);

                DataGridViewColumn colissue = new DataGridViewTextBoxColumn();
                colissue.DataPropertyName = "IssueDate";
                colissue.HeaderText = "IssueDate";
                colissue.Name = "IssueDate";
                colissue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                colissue.Width = 100;
                gridMatches.Columns.Add(colissue);

                DataGridViewColumn coldist =
                    new DataGridViewTextBoxColumn();
                coldist.DataPropertyName = "Distance";
                coldist.HeaderText = "Distance(Miles)";
                coldist.Name = "Distance";
                coldist.DefaultCellStyle.Format = "N3";
                gridMatches.Columns.Add(coldist);

                // A single placeholder row reports loading; the loader thread rewrites its first
                // two cells when it finishes.
                this.gridMatches.RowCount = 1;
                this.gridMatches.Rows[0].Cells[0].Value =
                    "LOADING OFCOM DATA";
                this.gridMatches.Rows[0].Cells[1].Value =
                    "Please Wait.....";

                // An empty DataFilePath setting falls back to a DATA folder beside the executable,
                // and all four file names below are appended to this folder.
                string strDataFilePath =
                    SharedFuncs.regRead("Settings", "DataFilePath");
                if (strDataFilePath.Trim().Length == 0)
                {
                    // persnal storage
                    strDataFilePath =
                        SharedFuncs.GetExecutingDirectoryName() + "\\DATA";
                }

                // The loader reads the band plan, then wtr.csv, repeaterlist.csv and airband.csv
                // in that order. It updates the counts label through Invoke after each CSV, so
                // each count appears as soon as its file is done.
                Thread thrMain = new Thread(() =>
                {
                    string strFile = "";

                    try
                    {
                        // load json file of our authorised
                        // frequencies (fatmap.json)
                        strFile = strDataFilePath + "\\fatMapping.JSON";

                        // strFile is set before each read, so the error box names the file that
                        // was being read when the failure happened.
                        jsonbands = JObject.Parse(File.ReadAllText(strDataFilePath + "\\fatMapping.JSON"));

                        // load data from ofcom wtr file
                        strFile = strDataFilePath + "\\wtr.csv";
                        // The NGR fields were set on the UI thread before this thread started. The
                        // header line is skipped, and lines for which FromCsv returns null are
                        // dropped, so the count shown covers parsed records only.
                        values = File
                            .ReadLines(strDataFilePath + "\\wtr.csv")
                            // Skip header row
                            .Skip(1)
                            // Parse rest of lines
                            .Select(v => WTRValues.FromCsv(
                                v, restrictngr, ngr))
                            // Remove possible null records (if lines are empty or corrupt)
                            .Where(v => v != null)
                            .ToList();

                        // Invoke blocks this thread until the label has been written on the UI
                        // thread.
                        this.Invoke((MethodInvoker)delegate
                        {
                            // Until the later files load, their counts show as 0.
                            labLoaded.Text =
                                values.Count.ToString() + " Ofcom, " +
                                "0 Ham, " +
                                "0 Airbands " + "Frequencies";
                            Application.DoEvents();
                        });

                        Application.DoEvents();

                        // load data from ham rep file
                        strFile = strDataFilePath + "\\repeaterlist.csv";
                        // Ham lines go through HAMValues.FromCsv with no NGR filter; the header is
                        // skipped and null results are dropped, as for WTR.
                        hamvalues = File
                            .ReadLines(strDataFilePath + "\\repeaterlist.csv")
                            // Skip header row
                            .Skip(1)
                            // Parse rest of lines
                            .Select(v => HAMValues.FromCsv(v))
                            // Remove possible null records (if lines are empty or corrupt)
                            .Where(v => v != null)
                            .ToList();

                        this.Invoke((MethodInvoker)delegate
                        {
                            labLoaded.Text =
                                values.Count.ToString() + " Ofcom, " +
                                hamvalues.Count.ToString() + " Ham, " +
                                "0 Airbands " + "Frequencies";
                            Application.DoEvents();
                        });

                        Application.DoEvents();

                        // load airband data
                        strFile = strDataFilePath + "\\airband.csv";
                        // Skip(0) keeps every line, so unlike the other two files, the first line
                        // of airband.csv is handed to AIRValues.FromCsv as data.
                        airvalues = File
                            .ReadLines(strDataFilePath + "\\airband.csv")
                            // Skip zero header row
                            .Skip(0)
                            // Parse rest of lines
                            .Select(v => AIRValues.FromCsv(v))
                            // Remove possible null records (if lines are empty or corrupt)
                            .Where(v => v != null)
                            .ToList();

                        this.Invoke((MethodInvoker)delegate
                        {
                            labLoaded.Text =
                                values.Count.ToString() + " Ofcom, " +
                                hamvalues.Count.ToString() + " Ham, " +
                                airvalues.Count.ToString() + " Airbands " + "Frequencies";
                            Application.DoEvents();

                            // Only here does the placeholder row change to DATA LOADED; the grid
                            // is not filled until the first lookup.
                            gridMatches.Rows[0].Cells[0].Value =
                                "DATA LOADED";
                            gridMatches.Rows[0].Cells[1].Value =
                                "";
                        });

                        Application.DoEvents();

                        // Set only when all three lists were read. If any read throws, this line
                        // is skipped and booDataLoaded stays false, so both lookups stay disabled,
                        // although the lists already read remain assigned.
                        booDataLoaded = true;
                    }
                    catch (Exception ex)
                    {
                        // The message box is shown from the loader thread and lists the inner
                        // exception, the message and the path held in strFile.
                        MessageBox.Show(
                            ex.InnerException + "\n" +
                            ex.Message + "\n" +
                            " FILE IMPORT\n" +
                            strFile);
                    }
                });
                // The thread is started and not awaited, so Load returns while the files are still
                // being read.
                thrMain.Start();
            }
            catch (Exception ex)
            {
                SharedFuncs.AddToLog(
                    ex.Message +
                    " - 0x0272060");
            }
        }

        /// <summary>
        /// Looks up one frequency given as MHz text parsed with the en culture, e.g. "145.5", and
        /// shows the band allocations and the first non-empty list of exact matches. It is public;
        /// within this form it is called with frm1Handle.GetCurrentFreq after the map opens or when
        /// by-frequency mode is chosen.
        /// </summary>
        public void funcFreq(string numFreq)
        {
            // Calls made before loading ends, or while by-distance mode is selected, are dropped
            // rather than queued.
            if (!booDataLoaded || (!radByFreq.Checked))
            {
                return;
            }

            // Each call starts its own thread, so several lookups may run at once; each one writes
            // the shared match fields and binds the grid through Invoke.
            Thread thrMain = new Thread(() =>
            {
                try
                {
                    // A repeat of the last frequency is skipped only after some lookup has bound
                    // matches (booRan); a frequency with no matches is looked up again on every
                    // call.
                    if (numFreq == strLastFreq && booRan)
                    {
                        return;
                    }

                    if (jsonbands == null)
                    {
                        return;
                    }

                    // strLastFreq keeps the MHz text exactly as passed in, before numFreq is
                    // rewritten in hertz below.
                    strLastFreq = numFreq;

                    // The MHz text becomes whole hertz: "145.5" gives 145.5 × 1,000,000 =
                    // 145500000. Convert.ToInt32 rounds any fraction of a hertz and throws above
                    // 2147.483647 MHz; that exception goes to the catch at the end.
                    numFreq =
                        System.Convert.ToInt32(
                            Convert.ToDecimal(
                            numFreq, CultureInfo.GetCultureInfo("en")) * 1000000).ToString();

                    string strRet = "";
                    // The JSONPath filter keeps every entry in bands whose lf and uf bound the
                    // frequency inclusively, both in hertz, and selects its s text.
                    IEnumerable<JToken> jtoksbands = jsonbands.SelectTokens("bands[?(@.lf <= " + numFreq + " && @.uf >= " + numFreq + " )].s");
                    // Matches are joined with " / ", so two bands "A" and "B" give "A / B"; no
                    // match leaves strRet empty, and the label then ends after the colon.
                    bool booFirst = false;
                    foreach (JToken jtok in jtoksbands)
                    {
                        if (booFirst)
                        {
                            strRet = strRet + " / " + jtok.ToString();
                        }
                        else
                        {
                            strRet = strRet + jtok.ToString();
                            booFirst = true;
                        }
                    }

                    // The label and the title change even when none of the lists below has a
                    // match.
                    this.Invoke((MethodInvoker)delegate
                    {
                        lblBandAlloc.Text = "OFCOM band allocations: " + strRet;
                        // Dividing back by 1,000,000 as a decimal gives the title; for example,
                        // 145500000 becomes "Frequency Info for 145.5Mhz".
                        this.Text = "Frequency Info for " +
                            (Convert.ToDecimal(numFreq, CultureInfo.GetCultureInfo("en")) / 1000000).ToString() +
                            "Mhz";
                    });

                    // populate list with any data we have
                    if (values != null)
                    {
                        // process ofcom
                        listMatches =
                            values.FindAll(
                            delegate (WTRValues x)
                            {
                                // WTR records hold FreqM in hertz, so they are compared with the
                                // hertz value.
                                return x.FreqM ==
                                        Convert.ToDecimal(numFreq, CultureInfo.GetCultureInfo("en"));
                            });
                        // add ham result
                        hamlistMatches =
                            hamvalues.FindAll(
                            delegate (HAMValues x)
                            {
                                // Ham Tx is MHz text compared as a decimal, so "145.500" matches
                                // 145.5, because decimal equality ignores trailing zeros.
                                return Convert.ToDecimal(x.Tx, CultureInfo.GetCultureInfo("en")) ==
                                        Convert.ToDecimal(numFreq, CultureInfo.GetCultureInfo("en")) / 1000000;
                            });

                        // add airband result
                        airlistMatches =
                            airvalues.FindAll(
                            delegate (AIRValues x)
                            {
                                // Airband Tx is compared the same way as ham Tx.
                                return Convert.ToDecimal(x.Tx, CultureInfo.GetCultureInfo("en")) ==
                                        Convert.ToDecimal(numFreq, CultureInfo.GetCultureInfo("en")) / 1000000;
                            });

                        // Only one list is shown per lookup, chosen in this order: ham matches,
                        // then WTR, then airband. Matches in a lower-ranked list are not shown
                        // even when present.
                        if (hamlistMatches.Count > 0)
                        {
                            // sort with nearest first
                            hamlistMatches.Sort(
                                delegate (HAMValues a, HAMValues b)
                                {
                                    return a.Distance.CompareTo(b.Distance);
                                }
                            );

                            // The sort above runs on this worker thread; only the grid and map
                            // work is passed to the UI thread.
                            this.Invoke((MethodInvoker)delegate
                            {
                                booRan = true;
                                // Clearing the DataSource and the columns first lets the next
                                // layout replace the previous one, whichever list was bound
                                // before.
                                gridMatches.DataSource = null;
                                gridMatches.ColumnCount = 0;
                                gridMatches.AutoGenerateColumns = false;

                                DataGridViewColumn colstation = new DataGridViewTextBoxColumn();
                                colstation.DataPropertyName = "Callsign";
                                colstation.HeaderText = "Callsign";
                                colstation.Name = "Callsign";
                                colstation.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colstation.Width = 100;
                                gridMatches.Columns.Add(colstation);

                                DataGridViewColumn colwhere = new DataGridViewTextBoxColumn();
                                colwhere.DataPropertyName = "Where";
                                colwhere.HeaderText = "Where";
                                colwhere.Name = "Where";
                                colwhere.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colwhere.Width = 200;
                                gridMatches.Columns.Add(colwhere);

                                DataGridViewColumn coldist =
                                    new DataGridViewTextBoxColumn();
                                coldist.DataPropertyName = "Distance";
                                coldist.HeaderText = "Distance(Miles)";
                                coldist.Name = "Distance";
                                coldist.DefaultCellStyle.Format = "N3";
                                gridMatches.Columns.Add(coldist);
                                gridMatches.DataSource = hamlistMatches;
                                // A new BindingContext gives the grid a fresh currency manager for
                                // the newly bound list.
                                gridMatches.BindingContext =
                                    new BindingContext();
                                // mapping
                                if (frmLiveMap != null)
                                {
                                    // The map is cleared and given the home pin, then one pin per
                                    // match; every match is pinned, with no cap as in by-distance
                                    // mode.
                                    frmLiveMap.funcClearPoints();
                                    frmLiveMap.funcAddHomePin();
                                    for (int i = 0; i < hamlistMatches.Count; i++)
                                    {
                                        frmLiveMap.funcAddPoint(
                                            hamlistMatches[i].latitude,
                                            hamlistMatches[i].longitude,
                                            hamlistMatches[i].Callsign + "\n" + hamlistMatches[i].Where,
                                            hamlistMatches[i].Callsign + "\n" + hamlistMatches[i].Where);
                                    }
                                }
                            });
                        }
                        else if (listMatches.Count > 0)
                        {
                            // sort with nearest first
                            listMatches.Sort(
                                delegate (WTRValues a, WTRValues b)
                                {
                                    return a.Distance.CompareTo(b.Distance);
                                }
                            );

                            this.Invoke((MethodInvoker)delegate
                            {
                                booRan = true;
                                gridMatches.DataSource = null;
                                gridMatches.ColumnCount = 0;
                                gridMatches.AutoGenerateColumns = false;

                                DataGridViewColumn colstation = new DataGridViewTextBoxColumn();
                                colstation.DataPropertyName = "Licensee";
                                colstation.HeaderText = "Licensee";
                                colstation.Name = "Licensee";
                                colstation.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colstation.Width = 200;
                                gridMatches.Columns.Add(colstation);

                                DataGridViewColumn colngr = new DataGridViewTextBoxColumn();
                                colngr.DataPropertyName = "NGR";
                                colngr.HeaderText = "NGR";
                                colngr.Name = "NGR";
                                colngr.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colngr.Width = 100;
                                gridMatches.Columns.Add(colngr);

                                DataGridViewColumn colissue = new DataGridViewTextBoxColumn();
                                colissue.DataPropertyName = "IssueDate";
                                colissue.HeaderText = "IssueDate";
                                colissue.Name = "IssueDate";
                                colissue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colissue.Width = 100;
                                gridMatches.Columns.Add(colissue);

                                DataGridViewColumn coldist =
                                    new DataGridViewTextBoxColumn();
                                coldist.DataPropertyName = "Distance";
                                coldist.HeaderText = "Distance(Miles)";
                                coldist.Name = "Distance";
                                // WTR distances show two decimals here, while the ham and airband
                                // layouts show three.
                                coldist.DefaultCellStyle.Format = "N2";
                                gridMatches.Columns.Add(coldist);

                                // Longitude and Latitude become hidden columns 4 and 5;
                                // gridMatches_CellMouseEnter reads them by index for the address
                                // tooltip.
                                DataGridViewColumn collon = new DataGridViewTextBoxColumn();
                                collon.DataPropertyName = "Longitude";
                                collon.HeaderText = "Longitude";
                                collon.Name = "Longitude";
                                collon.Visible = false;
                                gridMatches.Columns.Add(collon);

                                DataGridViewColumn collat = new DataGridViewTextBoxColumn();
                                collat.DataPropertyName = "Latitude";
                                collat.HeaderText = "Latitude";
                                collat.Name = "Latitude";
                                collat.Visible = false;
                                gridMatches.Columns.Add(collat);

                                gridMatches.DataSource = listMatches;
                                gridMatches.BindingContext =
                                    new BindingContext();
                                // mapping
                                if (frmLiveMap != null)
                                {
                                    frmLiveMap.funcClearPoints();
                                    frmLiveMap.funcAddHomePin();
                                    for (int i = 0; i < listMatches.Count; i++)
                                    {
                                        frmLiveMap.funcAddPoint(
                                            listMatches[i].latitude,
                                            listMatches[i].longitude,
                                            listMatches[i].Licensee, listMatches[i].Licensee);
                                    }
                                }
                            });
                        }
                        else if (airlistMatches.Count > 0)
                        {
                            // sort with nearest first
                            airlistMatches.Sort(
                                delegate (AIRValues a, AIRValues b)
                                {
                                    return a.Distance.CompareTo(b.Distance);
                                }
                            );

                            this.Invoke((MethodInvoker)delegate
                            {
                                booRan = true;
                                gridMatches.DataSource = null;
                                gridMatches.ColumnCount = 0;
                                gridMatches.AutoGenerateColumns = false;

                                DataGridViewColumn colstation = new DataGridViewTextBoxColumn();
                                colstation.DataPropertyName = "Airport";
                                colstation.HeaderText = "Airport";
                                colstation.Name = "Airport";
                                colstation.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colstation.Width = 300;
                                gridMatches.Columns.Add(colstation);

                                DataGridViewColumn coldist =
                                    new DataGridViewTextBoxColumn();
                                coldist.DataPropertyName = "Distance";
                                coldist.HeaderText = "Distance(Miles)";
                                coldist.Name = "Distance";
                                coldist.DefaultCellStyle.Format = "N3";
                                gridMatches.Columns.Add(coldist);

                                // An unbound, narrow third column with no header text.
                                DataGridViewColumn colspace = new DataGridViewTextBoxColumn();
                                colspace.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colspace.Width = 10;
                                gridMatches.Columns.Add(colspace);

                                gridMatches.DataSource = airlistMatches;
                                gridMatches.BindingContext =
                                    new BindingContext();

                                // mapping
                                if (frmLiveMap != null)
                                {
                                    frmLiveMap.funcClearPoints();
                                    frmLiveMap.funcAddHomePin();

                                    for (int i = 0; i < airlistMatches.Count; i++)
                                    {
                                        // Airband records with a zero latitude or longitude get no
                                        // pin.
                                        if (airlistMatches[i].latitude != 0 && airlistMatches[i].longitude != 0)
                                        {
                                            frmLiveMap.funcAddPoint(
                                            airlistMatches[i].latitude,
                                            airlistMatches[i].longitude,
                                            airlistMatches[i].Airport,
                                            airlistMatches[i].Airport);
                                        }
                                    }
                                }
                            });
                        }
                        else
                        {
                            // The single row shows NO MATCHES in its first cell, and the map keeps
                            // only the home pin.
                            this.Invoke((MethodInvoker)delegate
                            {
                                gridMatches.DataSource = null;
                                gridMatches.RowCount = 1;
                                gridMatches.Rows[0].Cells[0].Value =
                                    "NO MATCHES";
                                gridMatches.Rows[0].Cells[1].Value =
                                    "";

                                // mapping
                                if (frmLiveMap != null)
                                {
                                    frmLiveMap.funcClearPoints();
                                    frmLiveMap.funcAddHomePin();
                                }
                            });
                        }
                    }
                }
                catch (Exception exc1)
                {
                    // Logs conversion failures, such as text that is not a number or the overflow
                    // above, as well as exceptions thrown inside the Invoke calls, which Invoke
                    // raises again on this thread.
                    SharedFuncs.AddToLog(
                        exc1.Message +
                        " - 0x8325060");
                }
            });

            // The caller returns at once; the results appear when the thread's Invoke calls run.
            thrMain.Start();
        }

        /// <summary>
        /// Builds a text summary for callers without binding anything. numFreq is MHz text,
        /// numMatches caps the total number of lines across all three lists, and suppressfitstcr
        /// drops the newline before the first line. Returns "" when values is null or on any
        /// exception.
        /// </summary>
        public string funcGetMatches(string numFreq, int numMatches, bool suppressfitstcr = false)
        {
            // this is called externally
            // useful for watchlist
            string strRet = "";
            // loop counts the lines already written across all sections, so a full ham section
            // leaves no room for airband or WTR lines.
            int loop = 0;

            try
            {
                // populate list with any data we have
                if (values != null)
                {
                    // process ofcom
                    List<WTRValues>
                        mylistMatches =
                        values.FindAll(
                        delegate (WTRValues x)
                        {
                            // Here the MHz text is scaled up to compare with FreqM in hertz, the
                            // reverse of funcFreq, which scales the lookup value down to compare
                            // with Tx.
                            return x.FreqM ==
                                    Convert.ToDecimal(numFreq, CultureInfo.GetCultureInfo("en")) * 1000000;
                        });
                    // add ham result
                    List<HAMValues>
                        myhamlistMatches =
                        hamvalues.FindAll(
                        delegate (HAMValues x)
                        {
                            return Convert.ToDecimal(x.Tx, CultureInfo.GetCultureInfo("en")) ==
                                    Convert.ToDecimal(numFreq, CultureInfo.GetCultureInfo("en"));
                        });

                    // add airband result
                    List<AIRValues>
                        myairlistMatches =
                        airvalues.FindAll(
                        delegate (AIRValues x)
                        {
                            return Convert.ToDecimal(x.Tx, CultureInfo.GetCultureInfo("en")) ==
                                    Convert.ToDecimal(numFreq, CultureInfo.GetCultureInfo("en"));
                        });

                    // ham loop
                    int i = 0;

                    // FindAll returned a new list, so sorting it here leaves hamvalues in load
                    // order.
                    if (myhamlistMatches.Count > 0)
                    {
                        // sort with nearest first
                        myhamlistMatches.Sort(
                            delegate (HAMValues a, HAMValues b)
                            {
                                return a.Distance.CompareTo(b.Distance);
                            }
                        );

                        // The sections run in the order ham, airband, WTR. With numMatches 3, two
                        // ham matches and five airband matches, the result is two HAM lines and
                        // one AIR line, and the WTR loop never starts.
                        while (loop < numMatches && i < myhamlistMatches.Count)
                        {
                            // Each line is preceded by "\n", except the first one when
                            // suppressfitstcr is true.
                            if ((!suppressfitstcr) || loop > 0)
                            {
                                strRet = strRet + "\n";
                            }
                            // In this first section, loop and i both start at zero and rise
                            // together, so indexing by loop reads the same record as i. Distance
                            // uses "0.#", so 3.46 prints as "3.5".
                            strRet = strRet + "HAM: " + myhamlistMatches[loop].Callsign + " - " + myhamlistMatches[loop].Where +
                                " - " + myhamlistMatches[loop].Distance.ToString("0.#") + " miles";

                            i++;
                            loop++;
                        }
                    }

                    // airband loop
                    int s = 0;

                    if (myairlistMatches.Count > 0)
                    {
                        // no attempt to sort, conglemoration of lots of different airbands
                        while (loop < numMatches && s < myairlistMatches.Count)
                        {
                            if ((!suppressfitstcr) || loop > 0)
                            {
                                strRet = strRet + "\n";
                            }
                            // Airband lines show only the airport text, with no distance.
                            strRet = strRet + "AIR: " + myairlistMatches[s].Airport;
                            s++;
                            loop++;
                        }
                    }

                    // ofcom loop
                    int r = 0;

                    if (mylistMatches.Count > 0)
                    {
                        // sort with nearest first
                        mylistMatches.Sort(
                            delegate (WTRValues a, WTRValues b)
                            {
                                return a.Distance.CompareTo(b.Distance);
                            }
                        );

                        while (loop < numMatches && r < mylistMatches.Count)
                        {
                            if ((!suppressfitstcr) || loop > 0)
                            {
                                strRet = strRet + "\n";
                            }
                            // WTR lines show the licensee and the distance, with no location text.
                            strRet = strRet + "WTR: " + mylistMatches[r].Licensee +
                                " - " + mylistMatches[r].Distance.ToString("0.#") + " miles";
                            r++;
                            loop++;
                        }
                    }
                }

                return strRet;
            }
            catch (Exception exc1)
            {
                SharedFuncs.AddToLog(
                    exc1.Message +
                    " - 0x0312060");
                return "";
            }
        }

        private void gridMatches_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Acts only in by-distance mode, and replaces the displayed text of two named columns
        /// while leaving the bound values unchanged.
        /// </summary>
        private void gridMatches_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (radByDistance.Checked)
            {
                DataGridView dgv = (DataGridView)sender;
                // The WTR by-distance layout binds FreqM in hertz, which is shown in MHz, e.g.
                // 145500000 as "145.5"; the cast requires the cell value to be a decimal.
                if (dgv.Columns[e.ColumnIndex].Name == "FreqM" && e.RowIndex >= 0)
                {
                    e.Value = (
                        Decimal.Divide((decimal)dgv["FreqM", e.RowIndex].Value, 1000000)).ToString();
                    e.FormattingApplied = true;
                }

                // The airband colmem column is bound to Tx. Its text is replaced with the result
                // of funcFindMemByFreq for Tx formatted as "0000.00000"; for example, "118.1" is
                // looked up as "0118.10000".
                if (dgv.Columns[e.ColumnIndex].Name == "colmem" && e.RowIndex >= 0)
                {
                    e.Value = (
                        (frm1Handle.funcFindMemByFreq(
                            Convert.ToDecimal(
                                dgv["colmem", e.RowIndex].Value, CultureInfo.GetCultureInfo("en")).ToString(
                                    "0000.00000", CultureInfo.GetCultureInfo("en")))));
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Closing saves the position and then hides the form; cancelling the close keeps the
        /// instance, its loaded lists and its grid for the next Show.
        /// </summary>
        private void frmFreqInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            SharedFuncs.regWrite(
                "Windows", "FreqInfoTop", this.Top.ToString());
            SharedFuncs.regWrite(
                "Windows", "FreqInfoLeft", this.Left.ToString());

            this.Hide();
            e.Cancel = true;
        }

        private void frmFreqInfo_Move(object sender, EventArgs e)
        {
        }

        private void frmFreqInfo_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Compares short type names only, without the namespace, so any open form whose class has
        /// the same name counts.
        /// </summary>
        public bool IsFormOpen(Type formType)
        {
            foreach (Form form in Application.OpenForms)
                if (form.GetType().Name == formType.Name) return true;
            return false;
        }

        /// <summary>
        /// Opens one map window at a time; when one is already open, nothing happens and frmLiveMap
        /// is not reassigned.
        /// </summary>
        private void butOpenMap_Click(object sender, EventArgs e)
        {
            bool alreadyOpen = IsFormOpen(typeof(MapWindow));

            if (!alreadyOpen)
            {
                frmLiveMap = new MapWindow();
                // The window is shown before its position and size are applied from the settings.
                frmLiveMap.Show();

                // Top and Left come from the saved settings and fall back to 0 when missing or
                // zero; a non-numeric value makes Convert.ToInt32 throw here.
                frmLiveMap.Top =
                    SharedFuncs.regRead("Windows", "MapTop") != "" &&
                    Convert.ToInt32(SharedFuncs.regRead("Windows", "MapTop")) != 0 ?
                    Convert.ToInt32(SharedFuncs.regRead("Windows", "MapTop")) :
                    0;
                frmLiveMap.Left =
                    SharedFuncs.regRead("Windows", "MapLeft") != "" &&
                    Convert.ToInt32(SharedFuncs.regRead("Windows", "MapLeft")) != 0 ?
                    Convert.ToInt32(SharedFuncs.regRead("Windows", "MapLeft")) :
                    0;
                // Height and Width are applied only when saved as non-zero values; otherwise the
                // window keeps its own size.
                if (SharedFuncs.regRead("Windows", "MapHeight") != "" &&
                    Convert.ToInt32(SharedFuncs.regRead("Windows", "MapHeight")) != 0)
                {
                    frmLiveMap.Height =
                        Convert.ToInt32(SharedFuncs.regRead("Windows", "MapHeight"));
                }
                if (SharedFuncs.regRead("Windows", "MapWidth") != "" &&
                    Convert.ToInt32(SharedFuncs.regRead("Windows", "MapWidth")) != 0)
                {
                    frmLiveMap.Width =
                        Convert.ToInt32(SharedFuncs.regRead("Windows", "MapWidth"));
                }

                // Clearing strLastFreq lets funcFreq repeat the current frequency so the new map
                // gets its pins; the half-second sleep blocks the UI thread before that call. In
                // by-distance mode funcFreq returns at once, so no pins are added from here.
                strLastFreq = "";
                Thread.Sleep(500);
                funcFreq(frm1Handle.GetCurrentFreq);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks the Bing Maps Locations service for the address at a point and returns the first
        /// location's address fields, or null when the first resource set is empty. The call blocks
        /// until the reply arrives, and network and parse errors propagate to the caller.
        /// </summary>
        public static AddressResult ReverseGeocode(double latitude, double longitude)
        {
            // Each call uses a new WebClient, disposed when the call ends.
            using (WebClient wc = new WebClient())
            {
                // The path places the longitude argument first and the latitude argument second;
                // both are written with the en culture, so a dot separates the decimals.
                string url = @"http://dev.virtualearth.net/REST/v1/Locations/" +
                    longitude.ToString(CultureInfo.GetCultureInfo("en")) + "," + latitude.ToString(CultureInfo.GetCultureInfo("en")) +
                    "?key=" + "YOUR_BING_MAPS_KEY";
                string json = wc.DownloadString(url);

                var ser = new DataContractJsonSerializer(typeof(BingMapsRESTService.Common.JSON.Response));
                // The reply string is encoded as UTF-16 bytes for DataContractJsonSerializer to
                // read.
                using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
                {
                    var obj = ser.ReadObject(ms) as BingMapsRESTService.Common.JSON.Response;

                    // First() throws when the reply has no resource sets; only an empty first set
                    // yields null.
                    if (obj.ResourceSets.First().Resources.Count() > 0)
                    {
                        // The first resource is cast to Location, so a reply whose first resource
                        // is another type throws here.
                        var res = (BingMapsRESTService.Common.JSON.Location)obj.ResourceSets.First().Resources.First();

                        return new AddressResult()
                        {
                            AddressLine = res.Address.AddressLine,
                            Locality = res.Address.Locality,
                            AdminDistrict = res.Address.AdminDistrict,
                            PostalCode = res.Address.PostalCode,
                        };
                    }
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// Hovering over the grid gives this form the focus when it does not already hold it.
        /// </summary>
        private void gridMatches_MouseHover(object sender, EventArgs e)
        {
            if (!this.ContainsFocus)
            {
                this.Focus();
            }
        }

        private void gridMatches_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the OFCOM layouts have more than five columns, so tooltips are fetched only for
            // WTR rows that carry both coordinates. Each hover over such a cell makes a web
            // request.
            // The request runs on this thread; when the service cannot be reached or refuses
            // the request, the failure is logged and the cell keeps no tooltip.
            try
            {
                // Both hidden coordinate cells must be non-null before they are read, which
                // excludes layouts with fewer columns and a NO MATCHES row whose cells 4 and 5 are
                // empty.
                if (e.RowIndex != -1 && gridMatches.Rows[e.RowIndex].Cells.Count > 5
                    && gridMatches.Rows[e.RowIndex].Cells[4].Value != null &&
                    gridMatches.Rows[e.RowIndex].Cells[5].Value != null)
                    {
                    if (e.RowIndex != -1 && e.ColumnIndex != -1 && gridMatches.Rows[e.RowIndex].Cells.Count > 4 && gridMatches.Rows[e.RowIndex].Cells[4].Value.ToString().IsNumeric() && gridMatches.Rows[e.RowIndex].Cells[5].Value.ToString().IsNumeric())
                    {
                        // Only the branch for the checked mode runs, and the two branches read
                        // different cell indexes.
                        if (radByFreq.Checked)
                        {
                            // In the by-frequency WTR layout, cell 4 is the Longitude column and
                            // cell 5 is Latitude. They go to the latitude and longitude parameters
                            // in that order, and ReverseGeocode then puts cell 5's value first in
                            // the URL.
                            AddressResult r = ReverseGeocode(Convert.ToDouble(gridMatches.Rows[e.RowIndex].Cells[4].Value), Convert.ToDouble(gridMatches.Rows[e.RowIndex].Cells[5].Value));

                            if (r != null)
                            {
                                // The tooltip is set only on the cell being entered, so each cell
                                // is looked up separately.
                                this.gridMatches.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                                    r.AddressLine + "\r\n" +
                                    r.Locality + "\r\n" +
                                    r.PostalCode;
                            }
                        }

                        if (radByDistance.Checked)
                        {
                            // The by-distance WTR layout adds FreqM in front, so the same two
                            // columns sit at cells 5 and 6 and are passed the same way.
                            AddressResult r = ReverseGeocode(Convert.ToDouble(gridMatches.Rows[e.RowIndex].Cells[5].Value), Convert.ToDouble(gridMatches.Rows[e.RowIndex].Cells[6].Value));

                            if (r != null)
                            {
                                this.gridMatches.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                                    r.AddressLine + "\r\n" +
                                    r.Locality + "\r\n" +
                                    r.PostalCode;
                            }
                        }
                    }
                }
            }
            catch (Exception exc1)
            {
                SharedFuncs.AddToLog(
                    exc1.Message +
                    " - 0x0927060");
            }
        }

        /// <summary>
        /// Shows the whole chosen list sorted nearest first. cmbDatabase index 0 is the WTR list, 1
        /// is ham and 2 is airband, matching the order of the items added in InitializeComponent.
        /// </summary>
        private void funcRadbydist()
        {
            // Caps the map pins for the ham and WTR layouts; the airband layout pins every record
            // that has coordinates.
            int intNumPinsonMap = 100;

            // Unchecking by-distance also raises CheckedChanged, and that call returns here.
            if (!booDataLoaded || (!radByDistance.Checked))
            {
                return;
            }

            // ADD VISILBE TO VFO BUTTON
            if (radByDistance.Checked)
            {
                // With nothing chosen, the OFCOM list (index 0) is used. Setting the index raises
                // cmbDatabase_SelectedIndexChanged, which calls this method once more and does the
                // whole lookup, so this call stops there rather than sort the same list on a
                // second thread at the same time.
                if (cmbDatabase.SelectedIndex == -1)
                {
                    cmbDatabase.SelectedIndex = 0;
                    return;
                }
                // The distance-mode controls shown here are hidden again by
                // radByFreq_CheckedChanged.
                buttunetofound.UseVisualStyleBackColor = true;
                buttunetofound.Visible = true;
                databaselab.Visible = true;
                cmbDatabase.Visible = true;
            }

            // The copies and the sort run on this worker thread; only the combo box read and the
            // grid and map work go through Invoke.
            Thread thrMain = new Thread(() =>
            {
                try
                {
                    // populate list with any data we have
                    int intSelData = 0;
                    // As in funcFreq, nothing is shown until the band plan has loaded, although
                    // this mode never queries it.
                    if (jsonbands == null)
                    {
                        return;
                    }
                    if (values != null)
                    {
                        // The combo box is read on the UI thread; Invoke waits, so intSelData is
                        // set before it is tested.
                        this.Invoke((MethodInvoker)delegate
                        {
                            intSelData = cmbDatabase.SelectedIndex;
                        });

                        // Each run sorts and binds its own copies, so the loaded lists are never
                        // sorted in place while the grid, another run or funcGetMatches reads them.
                        // process ofcom
                        listMatches = new List<WTRValues>(values);
                        // add ham result
                        hamlistMatches = new List<HAMValues>(hamvalues);

                        // add airband result
                        airlistMatches = new List<AIRValues>(airvalues);

                        // Each branch needs both a non-empty list and the matching index, so an
                        // empty chosen list falls through to NO MATCHES.
                        if (hamlistMatches.Count > 0 && intSelData == 1)
                        {
                            // sort with nearest first
                            hamlistMatches.Sort(
                                delegate (HAMValues a, HAMValues b)
                                {
                                    return a.Distance.CompareTo(b.Distance);
                                }
                            );

                            this.Invoke((MethodInvoker)delegate
                            {
                                booRan = true;
                                gridMatches.DataSource = null;
                                gridMatches.ColumnCount = 0;
                                gridMatches.AutoGenerateColumns = false;

                                // The ham layout is Freq (Tx as MHz text), Callsign, Where and
                                // Distance; the tune and Add to Memory handlers read Freq as cell
                                // 0.
                                DataGridViewColumn colfreq = new DataGridViewTextBoxColumn();
                                colfreq.DataPropertyName = "Tx";
                                colfreq.HeaderText = "Freq";
                                colfreq.Name = "Freq";
                                colfreq.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colfreq.Width = 100;
                                gridMatches.Columns.Add(colfreq);

                                DataGridViewColumn colcallsign = new DataGridViewTextBoxColumn();
                                colcallsign.DataPropertyName = "Callsign";
                                colcallsign.HeaderText = "Callsign";
                                colcallsign.Name = "Callsign";
                                colcallsign.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colcallsign.Width = 100;
                                gridMatches.Columns.Add(colcallsign);

                                DataGridViewColumn colwhere = new DataGridViewTextBoxColumn();
                                colwhere.DataPropertyName = "Where";
                                colwhere.HeaderText = "Where";
                                colwhere.Name = "Where";
                                colwhere.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colwhere.Width = 200;
                                gridMatches.Columns.Add(colwhere);

                                DataGridViewColumn coldist =
                                    new DataGridViewTextBoxColumn();
                                coldist.DataPropertyName = "Distance";
                                coldist.HeaderText = "Distance(Miles)";
                                coldist.Name = "Distance";
                                coldist.DefaultCellStyle.Format = "N3";
                                gridMatches.Columns.Add(coldist);
                                gridMatches.DataSource = hamlistMatches;
                                gridMatches.BindingContext =
                                    new BindingContext();
                                // mapping
                                if (frmLiveMap != null)
                                {
                                    frmLiveMap.funcClearPoints();
                                    frmLiveMap.funcAddHomePin();
                                    // Only the nearest intNumPinsonMap records get pins, while the
                                    // grid lists all of them.
                                    for (int i = 0; (i < intNumPinsonMap) && (i < hamlistMatches.Count); i++)
                                    {
                                        frmLiveMap.funcAddPoint(
                                            hamlistMatches[i].latitude,
                                            hamlistMatches[i].longitude,
                                            hamlistMatches[i].Callsign + "\n" + hamlistMatches[i].Where,
                                            hamlistMatches[i].Callsign + "\n" + hamlistMatches[i].Where);
                                    }
                                    // funcZoom runs after the pins are added; the airband branch
                                    // does not call it.
                                    frmLiveMap.funcZoom();
                                }
                            });
                        }
                        else if (listMatches.Count > 0 && intSelData == 0)
                        {
                            // sort with nearest first
                            listMatches.Sort(
                                delegate (WTRValues a, WTRValues b)
                                {
                                    return a.Distance.CompareTo(b.Distance);
                                }
                            );

                            this.Invoke((MethodInvoker)delegate
                            {
                                booRan = true;
                                gridMatches.DataSource = null;
                                gridMatches.ColumnCount = 0;
                                gridMatches.AutoGenerateColumns = false;

                                // The WTR layout puts FreqM in hertz at column 0, where the tune
                                // handlers read it; gridMatches_CellFormatting shows it in MHz.
                                DataGridViewColumn colfreq = new DataGridViewTextBoxColumn();
                                colfreq.DataPropertyName = "FreqM";
                                colfreq.HeaderText = "Freq(Mhz)";
                                colfreq.Name = "FreqM";
                                colfreq.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colfreq.Width = 65;
                                gridMatches.Columns.Add(colfreq);

                                DataGridViewColumn colstation = new DataGridViewTextBoxColumn();
                                colstation.DataPropertyName = "Licensee";
                                colstation.HeaderText = "Licensee";
                                colstation.Name = "Licensee";
                                colstation.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colstation.Width = 200;
                                gridMatches.Columns.Add(colstation);

                                DataGridViewColumn colngr = new DataGridViewTextBoxColumn();
                                colngr.DataPropertyName = "NGR";
                                colngr.HeaderText = "NGR";
                                colngr.Name = "NGR";
                                colngr.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colngr.Width = 100;
                                gridMatches.Columns.Add(colngr);

                                DataGridViewColumn colissue = new DataGridViewTextBoxColumn();
                                colissue.DataPropertyName = "IssueDate";
                                colissue.HeaderText = "IssueDate";
                                colissue.Name = "IssueDate";
                                colissue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colissue.Width = 100;
                                gridMatches.Columns.Add(colissue);

                                DataGridViewColumn coldist =
                                    new DataGridViewTextBoxColumn();
                                coldist.DataPropertyName = "Distance";
                                coldist.HeaderText = "Distance(Miles)";
                                coldist.Name = "Distance";
                                coldist.DefaultCellStyle.Format = "N2";
                                gridMatches.Columns.Add(coldist);

                                DataGridViewColumn collon = new DataGridViewTextBoxColumn();
                                collon.DataPropertyName = "Longitude";
                                collon.HeaderText = "Longitude";
                                collon.Name = "Longitude";
                                collon.Visible = false;
                                gridMatches.Columns.Add(collon);

                                DataGridViewColumn collat = new DataGridViewTextBoxColumn();
                                collat.DataPropertyName = "Latitude";
                                collat.HeaderText = "Latitude";
                                collat.Name = "Latitude";
                                collat.Visible = false;
                                gridMatches.Columns.Add(collat);

                                gridMatches.DataSource = listMatches;
                                gridMatches.BindingContext =
                                    new BindingContext();
                                // mapping
                                if (frmLiveMap != null)
                                {
                                    frmLiveMap.funcClearPoints();
                                    frmLiveMap.funcAddHomePin();
                                    for (int i = 0; (i < intNumPinsonMap) && (i < listMatches.Count); i++)
                                    {
                                        frmLiveMap.funcAddPoint(
                                            listMatches[i].latitude,
                                            listMatches[i].longitude,
                                            listMatches[i].Licensee, listMatches[i].Licensee);
                                    }
                                    frmLiveMap.funcZoom();
                                }
                            });
                        }
                        else if (airlistMatches.Count > 0 && intSelData == 2)
                        {
                            // sort with nearest first
                            airlistMatches.Sort(
                                delegate (AIRValues a, AIRValues b)
                                {
                                    return a.Distance.CompareTo(b.Distance);
                                }
                            );

                            this.Invoke((MethodInvoker)delegate
                            {
                                booRan = true;
                                gridMatches.DataSource = null;
                                gridMatches.ColumnCount = 0;
                                gridMatches.AutoGenerateColumns = false;

                                // Airband column 0 holds Tx as MHz text and is named FreqMAir, so
                                // the FreqM branch of gridMatches_CellFormatting, which casts to
                                // decimal and divides by 1,000,000, does not touch it.
                                DataGridViewColumn colstationfreqM = new DataGridViewTextBoxColumn();
                                colstationfreqM.DataPropertyName = "Tx";
                                colstationfreqM.HeaderText = "Freq(Mhz)";
                                colstationfreqM.Name = "FreqMAir";
                                colstationfreqM.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colstationfreqM.Width = 70;
                                gridMatches.Columns.Add(colstationfreqM);

                                DataGridViewColumn colstation = new DataGridViewTextBoxColumn();
                                colstation.DataPropertyName = "Airport";
                                colstation.HeaderText = "Airport";
                                colstation.Name = "Airport";
                                colstation.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colstation.Width = 270;
                                gridMatches.Columns.Add(colstation);

                                DataGridViewColumn coldist =
                                    new DataGridViewTextBoxColumn();
                                coldist.DataPropertyName = "Distance";
                                coldist.HeaderText = "Dist(Miles)";
                                coldist.Name = "Distance";
                                coldist.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                coldist.Width = 50;
                                coldist.DefaultCellStyle.Format = "N3";
                                gridMatches.Columns.Add(coldist);

                                // colmem binds Tx a second time. gridMatches_CellFormatting
                                // replaces its text with the memory lookup, and
                                // gridMatches_SelectionChanged reads it as cell 3.
                                DataGridViewColumn colmem =
                                    new DataGridViewTextBoxColumn();
                                colmem.DataPropertyName = "Tx";
                                colmem.HeaderText = "Memory";
                                colmem.Name = "colmem";
                                colmem.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                colmem.Width = 125;
                                gridMatches.Columns.Add(colmem);

                                // While the handler is detached, rebinding and moving the currency
                                // position raise no SelectionChanged, so VFO search mode sends no
                                // tune command for the row the binding lands on.
                                gridMatches.SelectionChanged -= new EventHandler(this.gridMatches_SelectionChanged);

                                // The airband copy holds every record, including those at zero
                                // distance, which the loop below hides.
                                gridMatches.DataSource = airlistMatches;
                                gridMatches.BindingContext =
                                    new BindingContext();
                                // Mono refuses to hide the row at the currency manager's position, which
                                // clearing CurrentCell does not move, so it is set past the zero-distance
                                // rows (sorted first) that are hidden below.
                                gridMatches.BindingContext[airlistMatches].Position = airlistMatches.Count(a => a.Distance == 0);

                                // The handler is reattached before CurrentCell is cleared, and the
                                // grid then has no current row, so tuning and Add to Memory find
                                // nothing selected until the user picks a row.
                                gridMatches.SelectionChanged += new EventHandler(this.gridMatches_SelectionChanged);
                                gridMatches.CurrentCell = null;

                                foreach (DataGridViewRow row in gridMatches.Rows)
                                {
                                    // Cell 2 is the Distance column. Rows whose raw value prints
                                    // as "0" are hidden in the grid but are still pinned on the
                                    // map when they have coordinates.
                                    if (row.Cells[2].Value.ToString() == "0")
                                    {
                                        row.Visible = false;
                                    }
                                }

                                // mapping
                                if (frmLiveMap != null)
                                {
                                    frmLiveMap.funcClearPoints();
                                    frmLiveMap.funcAddHomePin();

                                    // Unlike the ham and WTR layouts, this loop has no
                                    // intNumPinsonMap cap.
                                    for (int i = 0; (i < airlistMatches.Count); i++)
                                    {
                                        if (airlistMatches[i].latitude != 0 && airlistMatches[i].longitude != 0)
                                        {
                                            frmLiveMap.funcAddPoint(
                                            airlistMatches[i].latitude,
                                            airlistMatches[i].longitude,
                                            airlistMatches[i].Airport,
                                            airlistMatches[i].Airport);
                                        }
                                    }
                                }
                            });
                        }
                        else
                        {
                            // Also reached when the chosen list is empty; the single row then
                            // shows NO MATCHES and the map keeps only the home pin.
                            this.Invoke((MethodInvoker)delegate
                            {
                                gridMatches.DataSource = null;
                                gridMatches.RowCount = 1;
                                gridMatches.Rows[0].Cells[0].Value =
                                    "NO MATCHES";
                                gridMatches.Rows[0].Cells[1].Value =
                                    "";

                                // mapping
                                if (frmLiveMap != null)
                                {
                                    frmLiveMap.funcClearPoints();
                                    frmLiveMap.funcAddHomePin();
                                }
                            });
                        }
                    }
                }
                catch (Exception exc1)
                {
                    SharedFuncs.AddToLog(
                        exc1.Message +
                        " - 0x13975432160");
                }
            });

            thrMain.Start();
        }

        /// <summary>
        /// Runs on both checking and unchecking; funcRadbydist returns at once unless by-distance
        /// is now checked.
        /// </summary>
        private void radByDistance_CheckedChanged(object sender, EventArgs e)
        {
            funcRadbydist();
        }

        private void radByFreq_CheckedChanged(object sender, EventArgs e)
        {
            // Returning to by-frequency mode hides the distance-mode controls, and clearing
            // strLastFreq forces a fresh lookup of the main window's current frequency.
            if (radByFreq.Checked)
            {
                // The tune button is shown off, so VFO search mode goes off with it.
                booVFOSearchMode = false;
                // Color.Empty together with UseVisualStyleBackColor restores the button's normal
                // look after the yellow search-mode colour.
                buttunetofound.BackColor = Color.Empty;
                buttunetofound.UseVisualStyleBackColor = true;
                buttunetofound.Visible = false;
                databaselab.Visible = false;
                cmbDatabase.Visible = false;
                butAddFoundFreq.Visible = false;
                strLastFreq = "";
                funcFreq(frm1Handle.GetCurrentFreq);
            }
        }

        private void buttunetofound_Click(object sender, EventArgs e)
        {
            // Turning the mode off restores the normal look, and turning it on colours the button
            // yellow.
            if (booVFOSearchMode)
            {
                booVFOSearchMode = false;
                buttunetofound.BackColor = Color.Empty;
                buttunetofound.UseVisualStyleBackColor = true;
            }
            else
            {
                booVFOSearchMode = true;
                buttunetofound.BackColor = Color.Yellow;
            }

            // The current row is also tuned straight away, whichever way the toggle just went.
            // Only the OFCOM layout holds hertz in column 0; HAM and Airband hold MHz.
            if (radByDistance.Checked && gridMatches.CurrentRow != null && gridMatches.CurrentRow.Cells[0].Value != null)
            {
                // The command is "VFZ RF", then the MHz value in the en culture, then " MD000" and
                // a carriage return. WTR hertz 145500000 gives "VFZ RF145.5 MD000\r", and ham text
                // "145.5" gives the same; cell 0 must convert to a decimal.
                string r = "VFZ RF" +
                    (
                        Convert.ToDecimal(gridMatches.CurrentRow.Cells[0].Value, CultureInfo.GetCultureInfo("en")) / (cmbDatabase.SelectedIndex == 0 ? 1000000 : 1)
                    ).ToString(CultureInfo.GetCultureInfo("en")) + " MD000\r";
                frm1Handle.AddSendCommand(r, false, 0, false);
            }
        }

        /// <summary>
        /// Runs on every grid selection change, including those caused by rebinding, except while
        /// the airband branch of funcRadbydist has it detached.
        /// </summary>
        private void gridMatches_SelectionChanged(object sender, EventArgs e)
        {
            if (radByDistance.Checked)
            {
                // Add to Memory is offered only when the current row's cell 3 has no formatted
                // text. Cell 3 is IssueDate in the WTR layout, Distance in the ham layout and
                // colmem, the memory lookup text, in the airband layout.
                if (gridMatches.CurrentRow != null && gridMatches.CurrentRow.Cells.Count > 3 && gridMatches.CurrentRow.Cells[3].Value != null && gridMatches.CurrentRow.Cells[3].FormattedValue.ToString().Length > 0)
                {
                    butAddFoundFreq.Visible = false;
                }
                else
                {
                    butAddFoundFreq.Visible = true;
                }
            }

            // In VFO search mode each selection tunes at once, following the current database
            // index. WTR hertz are divided down to MHz, so 145500000 is sent as "VFZ RF145.5
            // MD000\r".
            if (booVFOSearchMode && cmbDatabase.SelectedIndex == 0 && gridMatches.CurrentRow != null && gridMatches.CurrentRow.Cells[0].Value != null && gridMatches.CurrentRow.Cells[0].Value.ToString().IsNumeric())
            {
                string r = "VFZ RF" +
                   (
                       Convert.ToDecimal(gridMatches.CurrentRow.Cells[0].Value, CultureInfo.GetCultureInfo("en")) / 1000000
                   ).ToString(CultureInfo.GetCultureInfo("en")) + " MD000\r";
                frm1Handle.AddSendCommand(r, false, 0, false);
            }

            // Ham Tx is already in MHz and is sent unscaled, followed by " MD000".
            if (booVFOSearchMode && cmbDatabase.SelectedIndex == 1 && gridMatches.CurrentRow != null && gridMatches.CurrentRow.Cells[0].Value != null && gridMatches.CurrentRow.Cells[0].Value.ToString().IsNumeric())
            {
                // ham

                string r = "VFZ RF" +
                   (
                       Convert.ToDecimal(gridMatches.CurrentRow.Cells[0].Value, CultureInfo.GetCultureInfo("en"))
                   ).ToString(CultureInfo.GetCultureInfo("en")) + " MD000\r";
                frm1Handle.AddSendCommand(r, false, 0, false);
            }

            // Airband Tx is sent unscaled and the command ends with a space and a carriage return
            // but no MD field; for example, "118.1" gives "VFZ RF118.1 \r".
            if (booVFOSearchMode && cmbDatabase.SelectedIndex == 2 && gridMatches.CurrentRow != null && gridMatches.CurrentRow.Cells[0].Value != null && gridMatches.CurrentRow.Cells[0].Value.ToString().IsNumeric())
            {
                // AIR

                string r = "VFZ RF" +
                   (
                       Convert.ToDecimal(gridMatches.CurrentRow.Cells[0].Value, CultureInfo.GetCultureInfo("en"))
                   ).ToString(CultureInfo.GetCultureInfo("en")) + " \r";
                frm1Handle.AddSendCommand(r, false, 0, false);
            }
        }

        /// <summary>
        /// Hovering over the form gives it the focus, as the grid's hover handler does.
        /// </summary>
        private void frmFreqInfo_MouseHover(object sender, EventArgs e)
        {
            if (!this.ContainsFocus)
            {
                this.Focus();
            }
        }

        /// <summary>
        /// Each choice rebinds the grid with the chosen list; the index set inside funcRadbydist
        /// when nothing is selected also arrives here.
        /// </summary>
        private void cmbDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            funcRadbydist();
        }

        private void butAddFoundFreq_Click(object sender, EventArgs e)
        {
            // The button also shows with no current row (the airband list selects none) and on
            // the NO MATCHES row, which have no frequency to add.
            if (gridMatches.CurrentRow == null || gridMatches.CurrentRow.Cells[0].Value == null || !gridMatches.CurrentRow.Cells[0].Value.ToString().IsNumeric())
            {
                return;
            }

            // frmAddMem is shown modally and disposed once it closes; its labels and fields are
            // filled before ShowDialog.
            frmAddMem frmAdd = new frmAddMem();
            // Cell 0 is formatted as "0000.00000", so 118.1 becomes "0118.10000"; in the WTR
            // layout cell 0 holds hertz, so 145500000 gives "145500000.00000".
            frmAdd.labFreq.Text = Convert.ToDecimal(
                    gridMatches.CurrentRow.Cells[0].Value,
                    CultureInfo.GetCultureInfo("en")).ToString(
                       "0000.00000", CultureInfo.GetCultureInfo("en"));
            // Both mode labels are set to "000", the same digits the ham and WTR tune commands
            // send after MD.
            frmAdd.labMode.Text = "000";
            frmAdd.labModetext.Text = "000";
            // The memory tag starts as cell 1, which holds the callsign, licensee or airport
            // depending on the layout.
            frmAdd.txtMemtag.Text = gridMatches.CurrentRow.Cells[1].Value.ToString();

            // populate the new memory bank combo box with the same banks as main window
            frmAdd.comboMemBank.Items.AddRange(
                frm1Handle.comboMemBank.Items.Cast<object>()
                .ToArray());
            // The copied items are the main window's bound rows, so they need its DisplayMember.
            frmAdd.comboMemBank.DisplayMember = frm1Handle.comboMemBank.DisplayMember;
            // frmAdd also receives the main window reference.
            frmAdd.frm1Handle = frm1Handle;

            frmAdd.ShowDialog();
            frmAdd.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. radByFreq starts checked, so the form opens in by-frequency mode; the
        /// distance-mode controls start hidden; and cmbDatabase's items OFCOM, HAM and Airband give
        /// the indexes 0, 1 and 2 used throughout. The form has no control box and is not shown in
        /// the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.lblBandAlloc = new Label();
            this.gridMatches = new DataGridView();
            this.butOpenMap = new Button();
            this.groupBox1 = new GroupBox();
            this.radByFreq = new RadioButton();
            this.radByDistance = new RadioButton();
            this.buttunetofound = new Button();
            this.labLoaded = new Label();
            this.databaselab = new Label();
            this.cmbDatabase = new ComboBox();
            this.butAddFoundFreq = new Button();
            ((ISupportInitialize)this.gridMatches).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBandAlloc
            // 
            this.lblBandAlloc.AutoSize = true;
            this.lblBandAlloc.Location = new Point(12, 12);
            this.lblBandAlloc.Name = "lblBandAlloc";
            this.lblBandAlloc.Size = new Size(128, 13);
            this.lblBandAlloc.TabIndex = 0;
            this.lblBandAlloc.Text = "OFCOM band allocations:";
            // 
            // gridMatches
            // 
            this.gridMatches.AllowUserToAddRows = false;
            this.gridMatches.AllowUserToDeleteRows = false;
            this.gridMatches.AllowUserToResizeColumns = false;
            this.gridMatches.AllowUserToResizeRows = false;
            this.gridMatches.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.gridMatches.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMatches.Cursor = Cursors.Default;
            this.gridMatches.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gridMatches.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gridMatches.ImeMode = ImeMode.NoControl;
            this.gridMatches.Location = new Point(12, 37);
            this.gridMatches.MultiSelect = false;
            this.gridMatches.Name = "gridMatches";
            this.gridMatches.RightToLeft = RightToLeft.No;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.False;
            this.gridMatches.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.gridMatches.RowHeadersWidth = 52;
            this.gridMatches.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.gridMatches.RowsDefaultCellStyle = rowsStyle;
            this.gridMatches.ScrollBars = ScrollBars.Vertical;
            this.gridMatches.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridMatches.Size = new Size(593, 232);
            this.gridMatches.TabIndex = 2;
            this.gridMatches.CellContentClick += new DataGridViewCellEventHandler(this.gridMatches_CellContentClick);
            this.gridMatches.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridMatches_CellFormatting);
            this.gridMatches.CellMouseEnter += new DataGridViewCellEventHandler(this.gridMatches_CellMouseEnter);
            this.gridMatches.SelectionChanged += new EventHandler(this.gridMatches_SelectionChanged);
            this.gridMatches.MouseHover += new EventHandler(this.gridMatches_MouseHover);
            // 
            // butOpenMap
            // 
            this.butOpenMap.Location = new Point(552, 8);
            this.butOpenMap.Name = "butOpenMap";
            this.butOpenMap.Size = new Size(53, 23);
            this.butOpenMap.TabIndex = 3;
            this.butOpenMap.Text = "Map";
            this.butOpenMap.UseVisualStyleBackColor = true;
            this.butOpenMap.Click += new EventHandler(this.butOpenMap_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radByFreq);
            this.groupBox1.Controls.Add(this.radByDistance);
            this.groupBox1.Location = new Point(457, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(92, 32);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // radByFreq
            // 
            this.radByFreq.AutoSize = true;
            this.radByFreq.Checked = true;
            this.radByFreq.Location = new Point(6, -2);
            this.radByFreq.Name = "radByFreq";
            this.radByFreq.Size = new Size(90, 17);
            this.radByFreq.TabIndex = 1;
            this.radByFreq.TabStop = true;
            this.radByFreq.Text = "By Frequency";
            this.radByFreq.UseVisualStyleBackColor = true;
            this.radByFreq.CheckedChanged += new EventHandler(this.radByFreq_CheckedChanged);
            // 
            // radByDistance
            // 
            this.radByDistance.AutoSize = true;
            this.radByDistance.Location = new Point(6, 14);
            this.radByDistance.Name = "radByDistance";
            this.radByDistance.Size = new Size(82, 17);
            this.radByDistance.TabIndex = 0;
            this.radByDistance.Text = "By Distance";
            this.radByDistance.UseVisualStyleBackColor = true;
            this.radByDistance.CheckedChanged += new EventHandler(this.radByDistance_CheckedChanged);
            // 
            // buttunetofound
            // 
            this.buttunetofound.Location = new Point(508, 274);
            this.buttunetofound.Name = "buttunetofound";
            this.buttunetofound.Size = new Size(97, 36);
            this.buttunetofound.TabIndex = 5;
            this.buttunetofound.Text = "Tune to selected (VFO Z)";
            this.buttunetofound.UseVisualStyleBackColor = true;
            this.buttunetofound.Visible = false;
            this.buttunetofound.Click += new EventHandler(this.buttunetofound_Click);
            // 
            // labLoaded
            // 
            this.labLoaded.AutoSize = true;
            this.labLoaded.Location = new Point(12, 286);
            this.labLoaded.Name = "labLoaded";
            this.labLoaded.Size = new Size(121, 13);
            this.labLoaded.TabIndex = 6;
            this.labLoaded.Text = "No Frequencies Loaded";
            // 
            // databaselab
            // 
            this.databaselab.AutoSize = true;
            this.databaselab.Cursor = Cursors.Default;
            this.databaselab.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.databaselab.Location = new Point(303, 13);
            this.databaselab.Name = "databaselab";
            this.databaselab.RightToLeft = RightToLeft.No;
            this.databaselab.Size = new Size(53, 13);
            this.databaselab.TabIndex = 41;
            this.databaselab.Text = "Database";
            this.databaselab.Visible = false;
            // 
            // cmbDatabase
            // 
            this.cmbDatabase.Cursor = Cursors.Default;
            this.cmbDatabase.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDatabase.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbDatabase.FormattingEnabled = true;
            this.cmbDatabase.ImeMode = ImeMode.NoControl;
            this.cmbDatabase.Items.AddRange(new object[] {
            "OFCOM",
            "HAM",
            "Airband"});
            this.cmbDatabase.Location = new Point(362, 9);
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.RightToLeft = RightToLeft.No;
            this.cmbDatabase.Size = new Size(77, 21);
            this.cmbDatabase.TabIndex = 40;
            this.cmbDatabase.Visible = false;
            this.cmbDatabase.SelectedIndexChanged += new EventHandler(this.cmbDatabase_SelectedIndexChanged);
            // 
            // butAddFoundFreq
            // 
            this.butAddFoundFreq.Location = new Point(408, 274);
            this.butAddFoundFreq.Name = "butAddFoundFreq";
            this.butAddFoundFreq.Size = new Size(94, 36);
            this.butAddFoundFreq.TabIndex = 42;
            this.butAddFoundFreq.Text = "Add to Memory";
            this.butAddFoundFreq.UseVisualStyleBackColor = true;
            this.butAddFoundFreq.Visible = false;
            this.butAddFoundFreq.Click += new EventHandler(this.butAddFoundFreq_Click);
            // 
            // frmFreqInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(617, 313);
            this.ControlBox = false;
            this.Controls.Add(this.butAddFoundFreq);
            this.Controls.Add(this.databaselab);
            this.Controls.Add(this.cmbDatabase);
            this.Controls.Add(this.labLoaded);
            this.Controls.Add(this.buttunetofound);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butOpenMap);
            this.Controls.Add(this.gridMatches);
            this.Controls.Add(this.lblBandAlloc);
            this.Name = "frmFreqInfo";
            this.ShowInTaskbar = false;
            this.Text = "Frequency Info";
            this.Activated += new EventHandler(this.frmFreqInfo_Activated);
            this.FormClosing += new FormClosingEventHandler(this.frmFreqInfo_FormClosing);
            this.Load += new EventHandler(this.FreqInfo_Load);
            this.MouseHover += new EventHandler(this.frmFreqInfo_MouseHover);
            this.Move += new EventHandler(this.frmFreqInfo_Move);
            ((ISupportInitialize)this.gridMatches).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
