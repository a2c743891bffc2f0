/*
 * Drives a radio band scope window. A sweep thread steps through a frequency range and, for each
 * step, queues an "RF" tune command and an "RX" command on Form1. funcSetGraph takes a frequency
 * and a level and paints the chart: in Scope mode as one column per step, in Waterfall mode as
 * stacked rows whose point colors encode the levels, keeping up to 50 rows. Clicking a column
 * pauses the sweep, tunes the radio to that frequency and shows Add Mem. Start, Pause, Resume and
 * Stop share the thread, the booThreadRunning and booScopeStalled flags, and Form1's
 * booScopeRunning. Range, step and speed are saved to the registry and restored on load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using SharedF;
namespace DV1_Control
{
    public partial class FreqScope : Form
    {
        public FreqScope()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Vertical zoom level, shown as "Z:n" and kept between 1 and 4 by the zoom buttons; the Y
        /// maximum is set to 16 times it.
        /// </summary>
        int intZoomLevel  = 1;
        /// <summary>
        /// Paints one measured level at the point whose X equals sFreq. Scope mode sets the column
        /// height; Waterfall mode recolors the newest row and starts a new row once the last
        /// frequency of a sweep arrives.
        /// </summary>
        public void funcSetGraph(decimal sFreq, decimal sLevel)
        {
            //Because of the odd way that it draws, I changed it so the current point is colored red.
            txtCurFreq = sFreq.ToString("0.####");
               if (cmbMode.SelectedIndex == 0)
            {
                foreach (DataPoint dataPoint in this.bandscope.Series[0].Points)
                {
                    // Points are matched on X printed with at most four decimals, so 145.0125 and
                    // 145.01250 match. Every point is scanned on each call.
                    if (dataPoint.XValue.ToString("0.####") == sFreq.ToString("0.####") )
                     {
                         // In Scope mode the previously highlighted column goes back to blue, not
                         // to the color saved by a bar click.
                         if (oldPoint != null)
                         {
                             oldPoint.Color = System.Drawing.Color.Blue;
                         
                         }
                         dataPoint.Color = System.Drawing.Color.Red;
                         oldPoint = dataPoint;

                         // With peak hold on, a column only rises: a held 6 stays at 6 when 4
                         // arrives and becomes 9 when 9 arrives.
                         if (booPeakHold)
                             {
                                 if (dataPoint.YValues[0] < (double)(sLevel))
                                 {
                                     dataPoint.YValues[0] = (double)sLevel;
                                     // Lets the chart recompute any automatic axis values after a
                                     // Y value is changed in place.
                                     this.bandscope.ResetAutoValues();
                                  }
                             }
                         else {
                             dataPoint.YValues[0] = (double)sLevel;
                             this.bandscope.ResetAutoValues();
                         }
                     }
                }
            }

               else if (cmbMode.SelectedIndex == 1)
               {
                   // Waterfall updates are dropped while the scope is not running, for example
                   // after a bar click or Stop cleared the flag.
                   if (this.frm1Handle.booScopeRunning == false) return;
                   int intCount = this.bandscope.Series.Count;
                   foreach (DataPoint dataPoint in this.bandscope.Series[0].Points)
                   {
                       if (dataPoint.XValue.ToString("0.####") == sFreq.ToString("0.####"))
                       {
                           // Puts back the level color of the point painted last, saved on the
                           // next line of the previous call.
                           if (oldPoint != null)
                               oldPoint.Color = oldPProp;
                           // Alpha is level × 15 + 30, so level 0 gives 30, level 4 gives 90 and
                           // level 15 gives 255, the largest alpha FromArgb accepts.
                           oldPProp = Color.FromArgb(Convert.ToInt32(sLevel * 15, CultureInfo.GetCultureInfo("en")) + 30, 0, 0, 255);
                           dataPoint.Color = System.Drawing.Color.Red;
                           // Every waterfall point has height 1, so each series forms one equal
                           // row in the stack.
                           dataPoint.YValues[0] = 1;
                           oldPoint = dataPoint;
                           // Reaching the last point of the newest series marks the end of a
                           // sweep.
                           if (dataPoint == this.bandscope.Series[0].Points[this.bandscope.Series[0].Points.Count - 1])
                          {
                              // The time-of-day suffix gives each row a distinct name, because
                              // series names in a chart must be unique.
                              Series NewSeries = new Series("Freq" + DateTime.Now.TimeOfDay.TotalMilliseconds.ToString());
                              NewSeries.ChartType = SeriesChartType.StackedColumn;
                              // Inserting at index 0 makes the new row Series[0], so the sweep
                              // that just ended becomes Series[1].
                              this.bandscope.Series.Insert(0,NewSeries);
                              // Gives the last point its level color instead of red before its row
                              // is copied.
                              if (oldPoint != null)
                                  oldPoint.Color = oldPProp;
                               // Copies the finished row's values into the new row, so the next
                               // sweep has the same X points to match and paint.
                               this.bandscope.DataManipulator.CopySeriesValues(this.bandscope.Series[1].Name, NewSeries.Name);
                               this.bandscope.Series[this.bandscope.Series.Count - 1].ChartType = SeriesChartType.StackedColumn;
                              // Keeps at most 50 rows by removing from the end, where the oldest
                              // rows sit.
                              while (this.bandscope.Series.Count > 50)
                               {
                                     this.bandscope.Series.Remove(this.bandscope.Series[(this.bandscope.Series.Count - 1)]);

                               }
                                functimer2 = DateTime.Now.TimeOfDay.TotalMilliseconds;
                                // Zeroing lastfreq keeps the first frequency of the next sweep
                                // from counting as a step backwards.
                                lastfreq = 0;
                          }
                           else
                           {
                               // A frequency lower than the previous one, without the last point
                               // being reached, means the end-of-sweep update never arrived; both
                               // values are logged.
                               if (sFreq < lastfreq)
                                   this.frmDebugHandle.funcErrorLog("Missed end. L:" + lastfreq.ToString() + " C:" + sFreq.ToString());
                               lastfreq = sFreq;
                           }

                           };
                   }
             }
        }

        private void FreqScope_Load(object sender, EventArgs e)
        {
            // Setting the index raises cmbMode_SelectedIndexChanged, which applies view 0; no
            // thread exists yet to stop.
            cmbMode.SelectedIndex = 0;
            bandscope.Series.Clear();
          

            bandscope.Palette = ChartColorPalette.EarthTones;

            bandscope.Legends.Clear();


            Series ser1 = bandscope.Series.Add("Freq");

            bandscope.ChartAreas[0].AxisY.Maximum = 16;
          
            if (cmbMode.SelectedIndex == 0)
            {
                ser1.ChartType = SeriesChartType.Column;
            }
          else if (cmbMode.SelectedIndex == 1)
            {

                 ser1.ChartType = SeriesChartType.StackedColumn;
            }


            // Placeholder points until Start: from 145 to 146 in steps of 0.125, giving 8 points,
            // 145 to 145.875.
            for (decimal f = numLowFreq; f < numUpperFreq; f += (decimal).125)
            {
               ser1.Points.AddXY(f , 0);
            }

            // The handlers are detached so that writing the defaults does not overwrite the saved
            // registry values before they are read.
            txtLower.TextChanged -= txtLower_TextChanged;
            txtUpper.TextChanged -= txtUpper_TextChanged;
            txtLower.Text = numLowFreq.ToString();
            txtUpper.Text = numUpperFreq.ToString();
            txtLower.TextChanged += new EventHandler(txtLower_TextChanged);
            txtUpper.TextChanged += new EventHandler(txtUpper_TextChanged);

            // A non-empty saved value wins; otherwise the default is shown and saved.
            if (SharedF.SharedFuncs.regRead("Settings", "ScopeFromFreq").Trim().Length > 0)
            {
                txtLower.Text = SharedF.SharedFuncs.regRead("Settings", "ScopeFromFreq").Trim();
            }
            else
            {
                txtLower.Text = numLowFreq.ToString();
                SharedF.SharedFuncs.regWrite("Settings", "ScopeFromFreq", txtLower.Text.Trim());
            }

            if (SharedF.SharedFuncs.regRead("Settings", "ScopeToFreq").Trim().Length > 0)
            {
                txtUpper.Text = SharedF.SharedFuncs.regRead("Settings", "ScopeToFreq").Trim();
            }
            else
            {
                txtUpper.Text = numUpperFreq.ToString();
                SharedF.SharedFuncs.regWrite("Settings", "ScopeToFreq", txtUpper.Text.Trim());
            }

            if (SharedF.SharedFuncs.regRead("Settings", "ScopeStep").Trim().Length > 0)
            {
                // The saved step is an index into comboStep, so it must parse as Int16 and be in
                // range. Setting it raises the change handler, which writes the same index back.
                comboStep.SelectedIndex = Convert.ToInt16(SharedF.SharedFuncs.regRead("Settings", "ScopeStep").Trim(), CultureInfo.GetCultureInfo("en"));

            }
            else
            {
                // Index 12 is "012.50".
                comboStep.SelectedIndex = 12;
                SharedF.SharedFuncs.regWrite("Settings", "ScopeStep", comboStep.SelectedIndex.ToString());

            }

            if (SharedF.SharedFuncs.regRead("Settings", "ScopeSpeed").Trim().Length > 0)
            {
                // Setting the index runs cmbSpeed_SelectedIndexChanged, which sets numsleep; the
                // default index 1 gives 80 ms.
                cmbSpeed.SelectedIndex = Convert.ToInt16(SharedF.SharedFuncs.regRead("Settings", "ScopeSpeed").Trim(), CultureInfo.GetCultureInfo("en"));

            }
            else
            {
                cmbSpeed.SelectedIndex = 1;
                SharedF.SharedFuncs.regWrite("Settings", "ScopeSpeed", cmbSpeed.SelectedIndex.ToString());

            }

        }

        /// <summary>
        /// Shows a tooltip for the data point under the mouse, with frequency, level, any matching
        /// memory from Form1 and, if checked, extended frequency matches.
        /// </summary>
        private void bandscope_MouseMove(object sender, MouseEventArgs e)
        {
            System.Drawing.Point pos = e.Location;
            // Repeated move events at the same position are ignored, so the same tooltip is not
            // rebuilt.
            if (prevPosition.HasValue && pos == prevPosition.Value) return;
            tooltip.RemoveAll();
            prevPosition = pos;
            var results = bandscope.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);

            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);
                        // The memory lookup takes the frequency padded as "0000.00000", so 145.5
                        // becomes "0145.50000". An empty result adds no line.
                        string memtext = this.frm1Handle.funcFindMemByFreq(prop.XValue.ToString("0000.00000", CultureInfo.GetCultureInfo("en")));
                        if (memtext.Trim().Length > 0)
                            memtext = "\n" + memtext;
                        string extended="";
                        if (chkExtendedFreqInfo.Checked)
                        {
                            // Extended matches take "#00.0000", so 145.5 becomes "145.5000".
                            extended = "\n" + this.frmFreqInfoHandle.funcGetMatches(prop.XValue.ToString("#00.0000", CultureInfo.GetCultureInfo("en")),2,false);
                        }
                        // Strength is the level in Scope mode but always 1 on waterfall rows.
                        tooltip.Show("Freq=" + prop.XValue + ", Strength=" + prop.YValues[0] + memtext + extended , this.bandscope,pos.X, pos.Y + 30);
                    }
                }
            }
        }

        /// <summary>
        /// These handles are dereferenced without null checks, so they must be set before the scope
        /// is started or the chart is hovered or clicked.
        /// </summary>
        public Form1 frm1Handle;
        public frmFreqInfo frmFreqInfoHandle;
        public frmDebugWindow frmDebugHandle;

        public DataTable dtSearch = new DataTable();
        /// <summary>
        /// Color of the clicked point before it turned red, put back on the next click in Scope
        /// mode.
        /// </summary>
        private Color oldPointColour;
        /// <summary>
        /// Level color of the waterfall point painted last, put back when the highlight moves on.
        /// </summary>
        private Color oldPProp;

        /// <summary>
        /// Start of the current sweep in milliseconds of the day; functimer1max holds the last
        /// sweep time in seconds.
        /// </summary>
        double functimer1 = 0;
        double functimer1max = 0;
        double functimer2 = 0;
        /// <summary>
        /// Counts 10 ms throttle waits in a sweep; reset after each debug log.
        /// </summary>
        double funcdebugcount = 0;
        string txtCurFreq = "";

        /// <summary>
        /// Previous frequency painted in Waterfall mode, used to spot a skipped end of sweep.
        /// </summary>
        decimal lastfreq = 0;

        /// <summary>
        /// Frequency of the last clicked point as "0000.00000", passed to the Add Mem dialog.
        /// </summary>
        string selfreq = "";
        /// <summary>
        /// Pause in milliseconds between each RF and RX command, set by the speed combo.
        /// </summary>
        int numsleep=10;
        System.Threading.Thread ScopeThread;
        /// <summary>
        /// True while the sweep is running; booScopeStalled is true after a pause or bar click, and
        /// booFormClosing ends the sweep loop.
        /// </summary>
        bool booThreadRunning =false;
        bool booScopeStalled = true;
        bool booFormClosing = false;
        bool booPeakHold = false;
        /// <summary>
        /// Default range until the registry or the text boxes supply one.
        /// </summary>
        decimal numLowFreq = (decimal)145.0;
        decimal numUpperFreq = (decimal)146.0;
        /// <summary>
        /// Point currently highlighted red, shared by funcSetGraph and the click handler.
        /// </summary>
        DataPoint oldPoint = null;
        private System.Drawing.Point? prevPosition=null;
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// Tunes the radio to the clicked column, pausing the sweep first.
        /// </summary>
        private void bandscope_MouseClick(object sender, MouseEventArgs e)
        {

            Point pos = e.Location;




            // This first hit test only checks that a data point was hit, so clicks on axes or
            // background do nothing.
            if (this.bandscope.HitTest(pos.X, pos.Y).ChartElementType != ChartElementType.DataPoint)
            {
                return;
            }

            // Removes the previous highlight, using the saved click color in Scope mode or the
            // level color in Waterfall mode.
            if (cmbMode.SelectedIndex == 0)
            {
                if (oldPoint != null)
                    oldPoint.Color = oldPointColour;
            }
            else
            {
                if (oldPoint != null)
                    oldPoint.Color = oldPProp;
            }

            // Check the ChartElementType property:
            var results = this.bandscope.HitTest(pos.X, pos.Y, false,ChartElementType.DataPoint );
            foreach (var result in results)
            {

                if (result.ChartElementType != ChartElementType.DataPoint)
                {


                    break;
                }

                // Get the specific data point: 
                var prop = result.Object as DataPoint;



                if (prop != null)
                {


                    // The thread is suspended only if it is alive and not already stopped,
                    // suspended or about to suspend.
                    if (ScopeThread != null && ScopeThread.IsAlive)
                        if (ScopeThread.ThreadState != System.Threading.ThreadState.Stopped & ScopeThread.ThreadState != System.Threading.ThreadState.Suspended & ScopeThread.ThreadState != System.Threading.ThreadState.SuspendRequested)
                        {
                            ScopeThread.Suspend();
                            button1.Text = "Resume";
                        }
                    // With these flags the next Start-button click takes the resume branch of
                    // funcRunScope.
                    booThreadRunning = false;
                    booScopeStalled = true;


                    var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                    var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);
                    string strnewFreq = "";

                    // A whole-number X such as 145 is sent as "145.00000"; otherwise "0.0###"
                    // sends, for example, "145.0125".
                    if (prop.XValue.ToString(CultureInfo.GetCultureInfo("en")).IndexOf('.') < 0)
                    {
                        strnewFreq = prop.XValue.ToString(CultureInfo.GetCultureInfo("en")).Trim() + ".00000";
                        selfreq = prop.XValue.ToString("0000.00000", CultureInfo.GetCultureInfo("en")).Trim();
                    }
                    else
                    {
                        strnewFreq = prop.XValue.ToString("0.0###", CultureInfo.GetCultureInfo("en")).Trim();
                        selfreq = prop.XValue.ToString("0000.00000", CultureInfo.GetCultureInfo("en")).Trim();
                    }
                    // In Waterfall mode the highlight goes on the same index in Series[0], the
                    // newest row, whichever row was clicked.
                    if (cmbMode.SelectedIndex == 0)
                    {
                        oldPointColour = prop.Color;
                        prop.Color = System.Drawing.Color.Red;
                        oldPoint = prop;
                    }
                    else
                    {
                        oldPointColour = this.bandscope.Series[0].Points[result.PointIndex].Color ;
                        this.bandscope.Series[0].Points[result.PointIndex].Color = System.Drawing.Color.Red;
                        oldPoint = this.bandscope.Series[0].Points[result.PointIndex];

                    };


                    // Blocks the UI thread for 200 ms before the commands are queued.
                    System.Threading.Thread.Sleep(200);

                    // The same RF-then-RX pair that the sweep sends, each ended by a carriage
                    // return.
                    string strcom = "RF" + strnewFreq + (char)13;
                    frm1Handle.AddSendCommand(strcom, false, 0, false);
                    strcom = "RX" + (char)13;
                    frm1Handle.AddSendCommand(strcom, false, 0, false);

                    break;

                }

                // Only the first hit result is ever handled.
                break;


            }

            booScopeStalled = true ;
            butAddMem.Visible = true ;
            // Clearing the flag also makes funcSetGraph ignore Waterfall updates until Start or
            // Resume.
            this.frm1Handle.booScopeRunning = false;
        }

        /// <summary>
        /// Keeps the bottom 73 pixels for the control panel, pins the mode and speed combos to the
        /// right edge, and keeps the X zoom buttons just above the panel.
        /// </summary>
        private void FreqScope_Resize(object sender, EventArgs e)
        {
            bandscope.Width = this.Width ;
            bandscope.Height = this.Height - (73);
            panelControl.Top = this.Height -(73) ;
            cmbSpeed.Left = this.Width -75;
            cmbMode.Left = this.Width -166;
            butXZoomIn.Top = this.Height - 102;
            butXZoomOut.Top = this.Height - 102;
        }

        private void button1_Click(object sender, EventArgs e)
        {
           funcRunScope();
        }

        /// <summary>
        /// One button with three roles: it pauses a running sweep, resumes a paused one, or
        /// otherwise validates the range, rebuilds the chart and starts a new sweep thread.
        /// </summary>
        void funcRunScope()
        {
            // The scope may not start while Form1 runs a programmed or memory search.
            if (frm1Handle.booProgSearchRunning == true || frm1Handle.booMemSearchRunning == true)
            {
                System.Windows.Forms.MessageBox.Show("Scan/Search must be stopped before starting Scope.\rSelect VFO mode");
                return;
            }


            // Pause branch: the thread is suspended in mid-sweep and the button offers Resume.
            if (booThreadRunning && ScopeThread.IsAlive)
            {
                booThreadRunning = false;
                booScopeStalled = true;
                ScopeThread.Suspend();

                button1.Text = "Resume";
                butStop.Visible = true;


                return;
            }


            // Resume branch: reached after Pause or a bar click, while the old thread is still
            // alive.
            if (booScopeStalled & ScopeThread!=null && ScopeThread.IsAlive)
            {
                booThreadRunning = true;
                booScopeStalled = false;
                if (ScopeThread.ThreadState == System.Threading.ThreadState.Suspended)
                {
                    ScopeThread.Resume();
                }
                button1.Text = "Pause";
                butStop.Visible = true;
                frm1Handle.booScopeRunning = true;
                return;
            }
            if (!txtLower.Text.IsNumeric() | !txtUpper.Text.IsNumeric())
            {
                MessageBox.Show("Start & End frequencies must be numeric");
                return;
            }
            butStop.Visible = true;
            button1.Text = "Pause";
            frm1Handle.booScopeRunning = true;
            booScopeStalled = false;
            butAddMem.Visible = false;


            booFormClosing = false;


            // Bounds are parsed with the "en" culture, so a dot is the decimal separator.
            numLowFreq = Convert.ToDecimal(txtLower.Text, CultureInfo.GetCultureInfo("en"));


            numUpperFreq = Convert.ToDecimal(txtUpper.Text, CultureInfo.GetCultureInfo("en"));

            bandscope.Series.Clear();




            bandscope.Palette = ChartColorPalette.EarthTones;

            bandscope.Legends.Clear();

            Series ser1 = bandscope.Series.Add("Freq");


            if (cmbMode.SelectedIndex == 0)
            {
                ser1.ChartType = SeriesChartType.Column;
            }
            else if (cmbMode.SelectedIndex == 1)
            {

                ser1.ChartType = SeriesChartType.StackedColumn;
            }


            bandscope.ChartAreas[0].AxisY.Maximum = 16;
            // Step text is divided by 1000: "012.50" gives 0.0125, so 145 to 146 yields 80 points,
            // 145.0000 to 145.9875.
            for (decimal f = numLowFreq; f < numUpperFreq; f += (Convert.ToDecimal(comboStep.Text, CultureInfo.GetCultureInfo("en"))) / (decimal)1000)
            {


                ser1.Points.AddXY(f, 0);
            }

            // Any earlier sweep thread is aborted before a new one starts.
            if (ScopeThread != null)
                ScopeThread.Abort();

            // The step is captured once for the thread's life, while the range fields are read
            // again on each sweep.
            decimal numStep = Convert.ToDecimal(comboStep.Text.Trim(), CultureInfo.GetCultureInfo("en")) / (decimal)1000;
            ScopeThread = new System.Threading.Thread(() =>
            {
                string strFreq="";


                    while (booFormClosing == false)
                    {
                        // An exception ends only the current sweep; the outer loop then starts the
                        // next one.
                        try
                        {
                            functimer1 = DateTime.Now.TimeOfDay.TotalMilliseconds;
                            
                            for (decimal f = numLowFreq; f < numUpperFreq; f += numStep)
                            {

                                if (f.ToString(CultureInfo.GetCultureInfo("en")).IndexOf('.') < 0)
                                {
                                    strFreq = f.ToString(CultureInfo.GetCultureInfo("en")).Trim() + ".00000";

                                }

                                else
                                {
                                    strFreq = f.ToString("0.0###", CultureInfo.GetCultureInfo("en")).Trim();

                                }

                                // Waits in 10 ms slices while Form1 has more than 20 commands
                                // queued or more than 10 replies pending, counting each wait.
                                while (frm1Handle.CountSendCommands() > 20 || frm1Handle.retcommands.Count > 10)
                                {
                                    System.Threading.Thread.Sleep(10);
                                    funcdebugcount++;
                                }
                                // Checked after the wait so that closing takes effect without
                                // sending another command.
                                if (booFormClosing == true)
                                    break;
                                string strcom = "RF" + strFreq + (char) 13;
                                frm1Handle.AddSendCommand(strcom, false, 0, false);

                                // numsleep is read on every step, so a speed change applies in
                                // mid-sweep.
                                System.Threading.Thread.Sleep(numsleep);
                                strcom = "RX" + (char) 13;
                                frm1Handle.AddSendCommand(strcom, false, 0, false);
                            }
                            if (frm1Handle.booDebugOn)
                            {
                                functimer1max = (DateTime.Now.TimeOfDay.TotalMilliseconds - functimer1) / 1000;
                                // The log call runs on the UI thread through Invoke, and the wait
                                // counter is reset there.
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    frmDebugHandle.funcErrorLog("Scope sweep time: " + functimer1max.ToString("0.00")+"  ("+ funcdebugcount.ToString("0") +")" );
                                funcdebugcount = 0;
                                }));

                            }
                        }

                        catch { };

                    }
                
            });
            ScopeThread.Priority = System.Threading.ThreadPriority.Highest;
            ScopeThread.Start();
            // Marks the sweep as running so the next button click pauses it.
            booThreadRunning = true;
        }

        private void chkPeakHold_CheckedChanged(object sender, EventArgs e)
        {
            booPeakHold = chkPeakHold.Checked;
        }

        private void FreqScope_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.frm1Handle.booScopeRunning = false;
            // Closing is cancelled and the form only hidden, so the same instance and its controls
            // can be shown again. The flag ends the sweep loop, and the 100 ms pause gives it time
            // to see the flag. A sweep paused by the button or a bar click is resumed so it sees it too.
            booFormClosing = true;
            if (ScopeThread != null && (ScopeThread.ThreadState & (System.Threading.ThreadState.Suspended | System.Threading.ThreadState.SuspendRequested)) != 0)
                ScopeThread.Resume();
            System.Threading.Thread.Sleep(100);
            // Form1 is told scope mode is off, and the window position is saved under the
            // "Windows" key.
            this.frm1Handle.SetScopeMode = false;
            SharedF.SharedFuncs.regWrite("Windows", "ScopeTop",  this.Top.ToString());
            SharedF.SharedFuncs.regWrite("Windows", "ScopeLeft", this.Left.ToString());
            this.Hide();
            e.Cancel = true;
        }

        private void bandscope_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a modal Add Memory dialog filled with the last clicked frequency, mode "FM",
        /// "000", and Form1's memory banks.
        /// </summary>
        private void butAddMem_Click(object sender, EventArgs e)
        {


            frmAddMem frm = new frmAddMem() ;
            frm.labFreq.Text = selfreq;
            frm.labMode.Text = "FM";
            frm.labModetext.Text = "000";
            frm.frm1Handle = this.frm1Handle;
            frm.comboMemBank.DataSource = frm1Handle.dtaMembanks;

            // Banks are bound with "bank" as the value and "banknamecombo" as the displayed text.
            frm.comboMemBank.ValueMember = "bank";
            frm.comboMemBank.DisplayMember = "banknamecombo";
            frm.ShowDialog();
        }

        /// <summary>
        /// Each edit is written to the registry at once, so the range survives a restart.
        /// </summary>
        private void txtLower_TextChanged(object sender, EventArgs e)
        {
            SharedF.SharedFuncs.regWrite("Settings", "ScopeFromFreq", txtLower.Text.Trim());
        }

        private void txtUpper_TextChanged(object sender, EventArgs e)
        {
            SharedF.SharedFuncs.regWrite("Settings", "ScopeToFreq", txtUpper.Text.Trim());
        }

        private void comboStep_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The step is saved as its index, matching what FreqScope_Load reads back.
            SharedF.SharedFuncs.regWrite("Settings", "ScopeStep", comboStep.SelectedIndex.ToString());
        }

        private void cmbSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            SharedF.SharedFuncs.regWrite("Settings", "ScopeSpeed", cmbSpeed.SelectedIndex.ToString());
            // Maps Fast, Med and Slow to 10, 80 and 150 ms; an index of -1 leaves numsleep
            // unchanged.
            switch (cmbSpeed.SelectedIndex)
            {
                case 0: 
                    {
                        numsleep = 10;
                        break;
                    }
                case 1:
                    {
                      numsleep = 80;
                      break;
                    }
                 case 2:
                    {
                        numsleep = 150;
                        break;
                    }
            }
        }

        /// <summary>
        /// Lowers the vertical zoom by one level, never below 1; level 2 gives a Y maximum of 32.
        /// </summary>
        private void butZoomOut_Click(object sender, EventArgs e)
        {
            if (intZoomLevel > 1)
            {
                intZoomLevel = intZoomLevel - 1;
                labZoomLevel.Text = "Z:" + intZoomLevel.ToString();
                bandscope.ChartAreas[0].AxisY.Maximum = 16 * intZoomLevel;
             }
        }

        /// <summary>
        /// View 0 (Scope) hides the vertical zoom controls and shows Y labels; view 1 (Waterfall)
        /// shows the controls and hides Y labels. The X zoom buttons are shown in both.
        /// </summary>
        private void setView(int intView)
        {
            if (intView == 0)
            {
                labZoomLevel.Visible = false;
                butZoomIn.Visible = false;
                butZoomOut.Visible = false;
                butXZoomIn.Visible = true;
                butXZoomOut.Visible = true;
                bandscope.ChartAreas[0].AxisY.LabelStyle.Enabled = true;
            }
              if (intView == 1)
            {
                labZoomLevel.Visible = true;
                butZoomIn.Visible = true;
                butZoomOut.Visible = true;
                butXZoomIn.Visible = true;
                butXZoomOut.Visible = true;
                bandscope.ChartAreas[0].AxisY.LabelStyle.Enabled = false;
            }
        }

        /// <summary>
        /// Raises the vertical zoom by one level up to 4; level 4 gives a Y maximum of 64.
        /// </summary>
        private void butZoomIn_Click(object sender, EventArgs e)
        {
             if (intZoomLevel < 4)
            {
                intZoomLevel = intZoomLevel + 1;
                labZoomLevel.Text = "Z:" + intZoomLevel.ToString();
                bandscope.ChartAreas[0].AxisY.Maximum = 16 * intZoomLevel;
            }
        }

        /// <summary>
        /// Changing mode stops any sweep and resets the buttons. The new chart type only applies
        /// when Start rebuilds the series.
        /// </summary>
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ScopeThread != null)
            {
                // A suspended thread is resumed first, because Abort on a suspended thread raises
                // ThreadStateException.
                if (ScopeThread.ThreadState == System.Threading.ThreadState.Suspended)
                {
                    ScopeThread.Resume();
                    ScopeThread.Abort();
                }
                else
                {
                    ScopeThread.Abort();
                }
                butStop.Visible = false;
                booScopeStalled = false;
                booThreadRunning = false;
                button1.Text = "Start";

            }
            setView(cmbMode.SelectedIndex);
        }

        private void chkExtendedFreqInfo_CheckedChanged(object sender, EventArgs e)
        {

            // Form1 sets up extended frequency info according to the checkbox.
            frm1Handle.funcFreqInfoSetup(chkExtendedFreqInfo.Checked);

        }

        /// <summary>
        /// Narrows the X view by a tenth of its width on each side: a view of 145 to 146 becomes
        /// 145.1 to 145.9.
        /// </summary>
        private void butXZoomIn_Click(object sender, EventArgs e)
        {
            double X1 = bandscope.ChartAreas[0].AxisX.ScaleView.ViewMinimum + ((bandscope.ChartAreas[0].AxisX.ScaleView.ViewMaximum - bandscope.ChartAreas[0].AxisX.ScaleView.ViewMinimum) / 10);
            double X2 = bandscope.ChartAreas[0].AxisX.ScaleView.ViewMaximum - ((bandscope.ChartAreas[0].AxisX.ScaleView.ViewMaximum - bandscope.ChartAreas[0].AxisX.ScaleView.ViewMinimum) / 10);

            bandscope.ChartAreas[0].AxisX.ScaleView.Zoom(X1, X2);
       }

        /// <summary>
        /// Widens the X view by a tenth of its width on each side. A view of 145.1 to 145.9 becomes
        /// 145.02 to 145.98.
        /// </summary>
        private void butXZoomOut_Click(object sender, EventArgs e)
        {
            double X1 = bandscope.ChartAreas[0].AxisX.ScaleView.ViewMinimum - ((bandscope.ChartAreas[0].AxisX.ScaleView.ViewMaximum - bandscope.ChartAreas[0].AxisX.ScaleView.ViewMinimum) / 10);
            double X2 = bandscope.ChartAreas[0].AxisX.ScaleView.ViewMaximum + ((bandscope.ChartAreas[0].AxisX.ScaleView.ViewMaximum - bandscope.ChartAreas[0].AxisX.ScaleView.ViewMinimum) / 10);

            if (!txtLower.Text.IsNumeric() | !txtUpper.Text.IsNumeric())
            {
                MessageBox.Show("Start & End frequencies must be numeric");
                return;
            }
            double numLL = Convert.ToDouble(txtLower.Text, CultureInfo.GetCultureInfo("en"));


            double numUL = Convert.ToDouble(txtUpper.Text, CultureInfo.GetCultureInfo("en"));
            if (X1 < numLL)
            {
                bandscope.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            }
            else
            {
                bandscope.ChartAreas[0].AxisX.ScaleView.Zoom(X1, X2);
            };

            // This check decides the final view: if either edge passes the range in the text
            // boxes, zoom is reset; otherwise the wider view is kept.
            if (X1 < numLL | X2 > numUL)
            {
                bandscope.ChartAreas[0].AxisX.ScaleView.ZoomReset();

            }
            else
            {
                bandscope.ChartAreas[0].AxisX.ScaleView.Zoom(X1, X2);
            }

           
        }

        /// <summary>
        /// Gives the form focus when the mouse rests over it.
        /// </summary>
        private void FreqScope_MouseHover(object sender, EventArgs e)
        {
            if (!this.ContainsFocus)
                this.Focus();

        }

        private void bandscope_MouseHover(object sender, EventArgs e)
        {
            if (!this.ContainsFocus)
                this.Focus();
        }

        private void panelControl_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Ends the sweep for good, resuming a suspended thread before the abort, then resets the
        /// buttons and clears Form1's running flag.
        /// </summary>
        private void butStop_Click(object sender, EventArgs e)
        {
            if (ScopeThread != null)
            {
                if (ScopeThread.ThreadState == System.Threading.ThreadState.Suspended)
                {
                    ScopeThread.Resume();
                    ScopeThread.Abort();
                }
                else
                {
                    ScopeThread.Abort();
                }
            }
            butStop.Visible = false;
            booScopeStalled = false;
            booThreadRunning = false;
            button1.Text = "Start";
            frm1Handle.booScopeRunning = false;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Opens the bank selection dialog modally, with this scope set as its frmScope.
            new BankSelect() { frmScope = this }.ShowDialog();
        }
            

      


    }
}
