/*
 * Parses replies from the receiver one at a time on a timer. processList_Tick takes the head of
 * the shared retcommands list, runs it through a long chain of independent prefix tests, and
 * writes the results into form controls and form-level fields. The tests are not exclusive, so one
 * line can feed several branches, and any exception drops the line instead of stopping the queue.
 * Several replies depend on state left by earlier ones: the CTCSS and DCS off flags, the
 * linked-bank caption, the squelch mode, the model name and the mode buttons lit by the last
 * status reply. After parsing, an auto-squelch step may raise the squelch and queue a command
 * through AddSendCommand.
 */
using CSCore;
using CSCore.CoreAudioAPI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Web;	
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using SharedF;
using System.Collections;
using System.Xml.XPath;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms;
using System.Globalization;
using System.Xml.Serialization;
using WinSound;
using System.Diagnostics.PerformanceData;
using System.Diagnostics.Eventing;
using System.Security.Policy;
using System.Management;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.Timers;
using Timer = System.Windows.Forms.Timer;
using Microsoft.Win32;
namespace DV1_Control
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Timer handler that consumes at most one receiver reply per tick, always the head of
        /// retcommands. It updates whichever controls that reply's prefix concerns. It then runs
        /// the auto-squelch step, unless the tick left early.
        /// </summary>
        private void processList_Tick(object sender,EventArgs e)
        {
            // Re-entry guard. The Application.DoEvents calls further down can let this timer fire
            // again before the tick finishes, so every exit path must clear booInProcessList or
            // processing stops for good.
            if (booInProcessList) { return; }
            // The flag is set before anything touches the queue and is cleared on every return
            // path below. The modal message box in the memory-loading branch also runs a message
            // loop, and any nested ticks that arrive then return at once through the check above.
            booInProcessList = true;
            // Empty queue: nothing to parse, and the auto-squelch step at the end is skipped too.
            if (retcommands.Count == 0)
            {
                booInProcessList = false;
                return;
            }
            // Runs only with debug logging on. It writes the raw head line and whether a "20"
            // acknowledgement is still awaited, which shows in the log why a reply may have been
            // discarded unparsed.
            if (booDebugLog) SharedFuncs.AddToLog("RX:" + retcommands[0] + " - " + booWaiting20Ret.ToString());
            // The count shown still includes the reply being processed, because the head is
            // removed only at the end of the tick.
            if (booDebugOn) frmDebugWindow1.Queue.Text = "RX:" + retcommands.Count;
            // LM is local, so it restarts at 0 on every tick. In scope mode, a reply without a
            // numeric level field is therefore plotted with the value funcgetRSSI returns for 0,
            // divided by 10.
            decimal LM = 0;
            // strDigitalmode names the mode for the activity log. It stays empty when the status
            // reply has no MD field or its code has no matching case below, and the log entry then
            // carries an empty mode name.
            string strDigitalmode = "";
            // strCmdRx keeps its trailing characters, while the later length tests use Trim(). A
            // prefix test is therefore reached only when enough non-blank characters exist, and
            // offsets such as Substring(4, 2) count from the first non-blank character.
            string strCmdRx = "";
            try
            {
                // A null head entry is dropped without being parsed, so later entries are not
                // blocked behind it.
                if (retcommands[0] != null)
                {
                    // Only leading whitespace is removed, so a queued " 20FR05" is parsed exactly
                    // like "20FR05", with the prefix at index 0.
                    strCmdRx = retcommands[0].TrimStart();
                }
                else
                {
                    // The null entry is removed, and the tick ends without parsing or running the
                    // auto-squelch step. The next entry is handled on the next tick.
                    retcommands.RemoveAt(0);
                    booInProcessList = false;
                    return;
                }
            }
            catch (System.Exception ex)
            {
                // Reached when reading or trimming the head fails. The head is discarded and the
                // tick ends without the auto-squelch step.
                SharedFuncs.AddToLog(ex.Message + " - Ox7375999 Error get retcommands[0]") ;
                booInProcessList = false;
                retcommands.RemoveAt(0);
                return;
            }
            // Every branch below runs inside this block. An exception from any Substring,
            // conversion or control update ends parsing of this reply and skips the later branches
            // and the normal removal. Control passes to the catch at the bottom, and the
            // auto-squelch step still runs after it.
            try 
            {
                // While waiting for a "20" acknowledgement, every reply is thrown away unparsed.
                // Only "20", "30?", "40?" or "50?" ends the wait, and that reply is dropped as
                // well.
                if (booWaiting20Ret) 
                {
                    // The comparison uses the fully trimmed line, so trailing spaces or line-end
                    // characters left in the queue do not keep the wait from ending.
                    if(strCmdRx.Trim() == "20"  || strCmdRx.Trim() == "30?" || strCmdRx.Trim() == "40?" || strCmdRx.Trim() == "50?") { booWaiting20Ret = false; }                    
                    if (booDebugOn && booDebugOn) frmDebugWindow1.funcAddRxData("OutWait:" + (DateTime.Now.TimeOfDay.TotalMilliseconds - dt20Start) + " " + retcommands[0]);
                    // The reply that ends the wait is removed here as well, so its content never
                    // reaches the prefix branches.
                    retcommands.RemoveAt(0);
                    booInProcessList = false; 
                    return; 
                }
                // Each prefix test below first checks the trimmed length, so that the Substring
                // call cannot run past a short reply.
                if (strCmdRx.Trim().Length > 4)
                {
                    // A reply starting "`TRN " is parsed as network identity and shown in
                    // labRxdata.
                    if (strCmdRx.Substring(0, 5) == "`TRN ")
                    {
                        // TetraInfo is built from the whole reply, and its four fields are written
                        // one per line into labRxdata. The "20DK" branch below writes the same
                        // label, so whichever of the two replies came last decides what it shows.
                        TetraInfo ti = new TetraInfo(strCmdRx);
                        labRxdata.Visible = true;
                        labRxdata.Text = "MCC: " + ti.mcc + "\r\nMNC: " + ti.mnc + "\r\nColour: " + ti.cc + "\r\nMC: " + ti.mc;
                    }
                }
                // In scope mode every reply plots a point. A reply that is not a receive status
                // still plots frequency "0" with whatever LM holds.
                if (scopemode)
                {
                    // strFreq stays "0" unless a receive-status reply supplies a numeric
                    // frequency. While scope mode is on, every other kind of reply therefore adds
                    // a point at frequency 0.
                    string strFreq = "0";
                    if (retcommands.Count > 0)
                    {
                        if (booDebugOn) frmDebugWindow1.funcAddRxData(retcommands[0]);
                        if (strCmdRx.Trim().Length > 4)
                        {
                            // Scope mode reads the same RF and LM fields as the main status branch
                            // below. That branch still runs afterwards for this same reply and
                            // updates the display and meter.
                            if (strCmdRx.Substring(0, 5) == "20RX " || strCmdRx.Substring(0, 5) == "10RX ")
                            {
                                if (strCmdRx.Length >= 4)
                                {
                                    if (strCmdRx.IndexOf("10RX") != -1 || strCmdRx.IndexOf("20RX") != -1)
                                    {
                                        // The frequency is the 10 characters after "RF". A
                                        // non-numeric field is logged and the reply is dropped, so
                                        // nothing is plotted for it.
                                        if (StringExt.IsNumeric(strCmdRx.Substring(strCmdRx.IndexOf("RF") + 2, 10)))
                                        {
                                            // For example, a reply containing "RF0145.50000"
                                            // yields the ten characters "0145.50000". The graph
                                            // call converts them with the "en" culture, so the
                                            // point is read as the decimal separator.
                                            strFreq = strCmdRx.Substring(strCmdRx.IndexOf("RF") + 2, 10);
                                        }
                                        else
                                        {
                                            if (retcommands.Count > 0)
                                            {
                                                if (booDebugOn) frmDebugWindow1.funcAddRxData(retcommands[0]);
                                                // The whole reply is written to the debug window's
                                                // error log together with the current date and time.
                                                frmDebugWindow1.funcErrorLog("Non Num: " + retcommands[0] + " " + System.DateTime.Now.ToString("dd MMMM yy H:mm:ss"));
                                                // Returning here also skips the main status branch,
                                                // so a bad frequency leaves freqDisplay, the meter
                                                // and the mode buttons unchanged for this reply.
                                                retcommands.RemoveAt(0);
                                            }
                                            booInProcessList = false ;
                                            return;
                                        }
                                    }
                                }
                                // Without an LM field the level stays 0, and the point is still
                                // plotted at the parsed frequency.
                                if (strCmdRx.IndexOf("LM") != -1)
                                {
                                    // The level is the 3 characters after "LM". If they are not
                                    // digits, the reply is dropped before the conversion below can
                                    // throw.
                                    if (!StringExt.IsNumeric(strCmdRx.Substring(strCmdRx.IndexOf("LM") + 2, 3)))
                                    {
                                        // The error log records the three characters that failed
                                        // the numeric test, with a timestamp.
                                        frmDebugWindow1.funcErrorLog("LM Not Num " + strCmdRx.Substring(strCmdRx.IndexOf("LM") + 2, 3) + " " + System.DateTime.Now.ToString("dd MMMM yy H:mm:ss"));
                                        retcommands.RemoveAt(0);
                                        booInProcessList = false ;
                                        return;
                                    }
                                    // The "en" culture makes the conversion independent of the
                                    // system locale. "045" gives an LM of 45.
                                    LM = Convert.ToDecimal(strCmdRx.Substring(strCmdRx.IndexOf("LM") + 2, 3), CultureInfo.GetCultureInfo("en"));
                                }
                            }
                        }
                        // The level is negated and truncated to int before funcgetRSSI, and the
                        // result is divided by 10 for the graph. For example, LM "045" gives -45.
                        frmFreqScope.funcSetGraph(Convert.ToDecimal(strFreq, CultureInfo.GetCultureInfo("en")), (funcgetRSSI((decimal)(int)(LM * -1)) / 10));
                        // Records the last plotted frequency. It stays "0" when the reply carried
                        // none.
                        txtLastScopeFreq = strFreq;
                    }
                }
                // "10HALT" needs six characters, so the trimmed length is tested before
                // Substring(0, 6).
                if (strCmdRx.Trim().Length > 5)
                {
                    // "10HALT" clears the frequency display.
                    if (strCmdRx.Trim().Length > 5 && strCmdRx.Substring(0, 6) == "10HALT")
                    {
                        // Only the text is cleared. The next receive-status reply with a numeric
                        // frequency fills it again.
                        freqDisplay.Text = "";
                    }
                }
                
                if (strCmdRx.Trim().Length > 5)
                {
                    // The model reply is recognised by its first five characters. The name is read
                    // from index 6, so one separator character after the prefix is skipped.
                    if (strCmdRx.Trim().Length > 5 && strCmdRx.Substring(0, 5) == "20AOR")
                    {
                        // The model name is everything from index 6 to the end. "AR-DV10" hides
                        // the volume and power controls. Any other name shows them.
                        strModel = strCmdRx.Substring(6, strCmdRx.Length - 6).TrimEnd();
                        // The window title is rebuilt from strModel on every model reply, so a
                        // second reply simply replaces it.
                        this.Text = "AOR DV1/DV10 Controller - " + strModel + " Mode";
                        // strModel is also read later by the firmware-version branch to choose the
                        // digit offset and the dialog text. The model reply must be processed
                        // before the version reply for that choice to use the right model.
                        if (strModel == "AR-DV10")
                        {
                            // The interval is set to 500 ms in both branches. Only the visibility
                            // of the volume track, volume text and power buttons depends on the
                            // model name.
                            whilebusy.Interval = 500;
                            voltext.Visible = false;
                            voltrack.Visible = false;
                            PowerButtons.Visible = false;
                        }
                        else
                        {
                            whilebusy.Interval = 500;
                            voltext.Visible = true;
                            voltrack.Visible = true;
                            PowerButtons.Visible = true;
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 4)
                {
                    // Index 4 holds the single on/off digit. A trimmed length above 4 guarantees
                    // that Substring(4, 1) is in range.
                    if (strCmdRx.Substring(0, 4) == "20CI")
                    {
                        // The character after "20CI" is 0 when CTCSS is off. That flag decides how
                        // a later "20CN" reply is read, so "20CI" must arrive first.
                        if (strCmdRx.Substring(4, 1) == "0")
                        {
                            // booCTCSSOFF is a form field and keeps its value between ticks. It
                            // applies to every later "20CN" reply until another "20CI" changes it.
                            booCTCSSOFF = true;
                        }
                        else
                        {
                            booCTCSSOFF = false;
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 4)
                {
                    if (strCmdRx.Substring(0, 4) == "20DI")
                    {
                        // Same for DCS: "20DI" sets the flag that a later "20DS" reply depends on.
                        if (strCmdRx.Substring(4, 1) == "0")
                        {
                            // booDCSOFF likewise persists across ticks and governs every later
                            // "20DS" reply.
                            booDCSOFF = true;
                        }
                        else
                        {
                            booDCSOFF = false;
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 5)
                {
                    // The three CTCSS menu items behave as a radio group. Each path below checks
                    // exactly one of them and then calls funcUpdateToolText.
                    if (strCmdRx.Substring(0, 4) == "20CN")
                    {
                        // With CTCSS off, the tone code is ignored and only the Off menu item is
                        // checked.
                        if (booCTCSSOFF)
                        {
                            // With the off flag set, the code digits are never examined, so even a
                            // search-mode reply shows Off.
                            toolCTCSSOFF.Checked = true;
                            toolCTCSSSEARCH.Checked = false;
                            toolCTCSSSELECT.Checked = false;
                            funcUpdateToolText();
                        }
                        else
                        {
                            // Both digit pairs read below end at index 7, so the line needs at
                            // least 8 non-blank characters.
                            if (strCmdRx.Trim().Length > 7)
                            {
                                // Code "99" means search mode. The next two digits give the tone
                                // found, and "00" means no tone has been found yet, so the label
                                // is cleared.
                                if (strCmdRx.Substring(4, 2) == "99")
                                {
                                    // For example, "20CN9912" is search mode with found code "12",
                                    // which is looked up in dtaCTCSS. "20CN9900" is search mode
                                    // with nothing found yet.
                                    if (strCmdRx.Substring(6, 2) == "00")
                                    {
                                        labCTCSS.Text = "";
                                    }
                                    else
                                    {
                                        // The two-digit code is inserted into a DataTable filter
                                        // expression, so it must be numeric or Select throws.
                                        var result = dtaCTCSS.Select("ctcsscode = " + strCmdRx.Substring(6, 2)).FirstOrDefault();
                                        // FirstOrDefault returns null when no row has the code, so
                                        // an unknown code shows the "Unkhown" text instead of
                                        // throwing.
                                        if (result != null)
                                        {
                                            // The label joins the ctcssfreq column value with
                                            // "Hz", using the column value's own text as it
                                            // stands.
                                            labCTCSS.Text = "CTCSS: " + result["ctcssfreq"].ToString() + "Hz";
                                        }
                                        else
                                        {
                                            labCTCSS.Text = "CTCSS: Unkhown";
                                        }
                                        // The label is made visible only when a found code is
                                        // present. Clearing the text on "00" leaves its visibility
                                        // as it was.
                                        labCTCSS.Visible = true;
                                    }
                                    toolCTCSSOFF.Checked = false;
                                    toolCTCSSSEARCH.Checked = true;
                                    toolCTCSSSELECT.Checked = false;
                                    funcUpdateToolText();
                                }
                                else
                                {
                                    // Any other code is a fixed tone. An unknown code leaves
                                    // txtLIVECTCSS empty.
                                    var result = dtaCTCSS.Select("ctcsscode = " + strCmdRx.Substring(4, 2)).FirstOrDefault();
                                    if (result != null)
                                    {
                                        // A fixed tone is stored in txtLIVECTCSS rather than shown
                                        // on labCTCSS. The label keeps whatever a search reply
                                        // last wrote.
                                        txtLIVECTCSS = result["ctcssfreq"].ToString();
                                    }
                                    else
                                    {
                                        txtLIVECTCSS = "";
                                    }
                                    toolCTCSSOFF.Checked = false;
                                    toolCTCSSSEARCH.Checked = false;
                                    toolCTCSSSELECT.Checked = true;
                                    funcUpdateToolText();
                                }
                            }
                        }
                    }
                }
                // DCS codes are three digits, so every offset is one wider than in the CTCSS
                // branch.
                if (strCmdRx.Trim().Length > 6)
                {
                    if (strCmdRx.Substring(0, 4) == "20DS")
                    {
                        // booDCSOFF comes from the last "20DI" reply.
                        if (booDCSOFF)
                        {
                            toolDCSOFF.Checked = true;
                            toolDCSSEARCH.Checked = false;
                            toolDCSSELECT.Checked = false;
                            funcUpdateToolText();
                        }
                        else
                        {
                            if (strCmdRx.Trim().Length > 7)
                            {
                                // DCS uses three digits. "999" means search, "000" after it means
                                // no code found, and any other value is a fixed code.
                                if (strCmdRx.Substring(4, 3) == "999")
                                {
                                    // For example, "20DS999023" is search mode with code 023 found
                                    // and shows "DCS: 023", while "20DS999000" clears the label. A
                                    // search reply shorter than ten characters makes Substring(7,
                                    // 3) throw, and the outer catch drops it.
                                    if (strCmdRx.Substring(7, 3) == "000")
                                    {
                                        labDCS.Text = "";
                                    }
                                    else
                                    {
                                        labDCS.Text = "DCS: " + strCmdRx.Substring(7, 3);
                                        labDCS.Visible = true;
                                    }
                                    toolDCSOFF.Checked = false;
                                    toolDCSSEARCH.Checked = true;
                                    toolDCSSELECT.Checked = false;
                                    funcUpdateToolText();
                                }
                                else
                                {
                                    // For example, "20DS023" stores "023" in txtLIVEDCS and checks
                                    // the Select item.
                                    txtLIVEDCS = strCmdRx.Substring(4, 3);
                                    toolDCSOFF.Checked = false;
                                    toolDCSSEARCH.Checked = false;
                                    toolDCSSELECT.Checked = true;
                                    funcUpdateToolText();
                                }
                            }
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 5)
                {
                    // "20MG" describes the memory-scan bank link. After "BK" come two-digit bank
                    // numbers, and "99" means no banks are linked.
                    if (strCmdRx.Substring(0, 4) == "20MG" && strCmdRx.IndexOf("BK") != -1)
                    {
                        // The bank string runs from just after "BK" to the end of the line and is
                        // trimmed. Trailing blanks therefore cannot create an extra half pair.
                        string strbanks = strCmdRx.Substring(strCmdRx.IndexOf("BK") + 2, strCmdRx.Length - strCmdRx.IndexOf("BK") - 2).Trim();
                        // Boxes are only ever ticked in this branch, never cleared. Ticks set by
                        // earlier replies or by the user remain.
                        if (strbanks != "99")
                        {
                            // The ItemChecked handler is detached while boxes are ticked from the
                            // reply, so that the ticks are not sent back to the receiver as user
                            // changes.
                            listbanksscan.ItemChecked -= new System.Windows.Forms.ItemCheckedEventHandler(Listbanksscan_ItemChecked);
                            // Banks are read in pairs, and a lone trailing digit is skipped. For
                            // example, "0307" ticks items 3 and 7. Unlike the search list below,
                            // the index is not bounds-checked against the item count.
                            for (int i = 0; i < strbanks.Length; i += 2)
                            {
                                if (strbanks.Length > i + 1)
                                {
                                    // The two digits are used as a position in listbanksscan. The
                                    // "20MW" branch appends items in arrival order, so a position
                                    // matches its bank only when those replies arrived in bank
                                    // order starting at 00.
                                    listbanksscan.Items[Convert.ToInt32(strbanks.Substring(i, 2))].Checked = true;
                                }
                            }
                            listbanksscan.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(Listbanksscan_ItemChecked);
                        }
                        // FR is a two-digit hold time and DL is a three-digit delay in tenths. For
                        // example, DL "025" shows 2.5.
                        strsearchhold = strCmdRx.Substring(strCmdRx.IndexOf("FR") + 2, 2).Trim();
                        // Both fields are read at fixed widths after their markers and trimmed.
                        // They are stored in strsearchhold and strsearchdelay, which the "20SG"
                        // branch also overwrites.
                        strsearchdelay = strCmdRx.Substring(strCmdRx.IndexOf("DL") + 2, 3).Trim();
                        // Because of the numeric test, a malformed delay leaves the box unchanged
                        // instead of throwing.
                        if (StringExt.IsNumeric(strsearchdelay))
                        {
                            // Dividing by 10 turns tenths into seconds. "025" gives 2.5 and "100"
                            // gives 10.
                            txtHangForLinkScan.Text = (Convert.ToDecimal(strsearchdelay, CultureInfo.GetCultureInfo("en")) / 10).ToString();
                        }
                        if (StringExt.IsNumeric(strsearchhold))
                        {
                            // The "en" culture keeps the conversion independent of the system
                            // locale. "05" becomes 5.
                            decimal hold = System.Convert.ToDecimal(strsearchhold, CultureInfo.GetCultureInfo("en"));
                            // A hold value of 0 means hold while busy, so the checkbox is ticked
                            // and the time box is disabled.
                            if (hold == 0)
                            {
                                // The literal "00" is written here, because hold.ToString() would
                                // show "0".
                                txtHoldForLinkScan.Text = "00";
                                chkHoldBusyScan.Checked = true;
                                txtHoldForLinkScan.Enabled = false;
                            }
                            else
                            {
                                // A non-zero hold is shown without leading zeros, so "05" appears
                                // as "5".
                                txtHoldForLinkScan.Text = hold.ToString();
                                chkHoldBusyScan.Checked = false;
                                txtHoldForLinkScan.Enabled = true;
                            }
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 5)
                {
                    // "20SG" applies the same hold and delay rules as "20MG", but to the
                    // search-link controls.
                    if (strCmdRx.Substring(0, 4) == "20SG")
                    {
                        // "20SG" is the search-bank link. It uses the same layout as "20MG", but
                        // bank numbers beyond the list size are skipped.
                        if (strCmdRx.IndexOf("BK") != -1)
                        {
                            // As in the "20MG" branch, the bank string is everything after "BK",
                            // trimmed.
                            string strbanks = strCmdRx.Substring(strCmdRx.IndexOf("BK") + 2, strCmdRx.Length - strCmdRx.IndexOf("BK") - 2).Trim();
                            if (strbanks != "99")
                            {
                                listBanks.ItemChecked -= new System.Windows.Forms.ItemCheckedEventHandler(listBanks_ItemChecked);
                                for (int i = 0; i < strbanks.Length; i += 2)
                                {
                                    // The index test keeps an out-of-range bank number from
                                    // throwing. For example, with 20 items the pair "25" is
                                    // skipped and "07" is ticked.
                                    if (strbanks.Length > i + 1 && Convert.ToInt32(strbanks.Substring(i, 2)) < listBanks.Items.Count)
                                    {
                                        listBanks.Items[Convert.ToInt32(strbanks.Substring(i, 2))].Checked = true;
                                    }
                                }
                                // The handler is attached again after the loop, so only ticks made
                                // by the user reach listBanks_ItemChecked.
                                listBanks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(listBanks_ItemChecked);
                            }
                        }
                        // These fields may also have been written by an earlier "20MG" reply. The
                        // last reply of either kind decides their value.
                        strsearchhold = strCmdRx.Substring(strCmdRx.IndexOf("FR") + 2, 2).Trim();
                        strsearchdelay = strCmdRx.Substring(strCmdRx.IndexOf("DL") + 2, 3).Trim();
                        if (StringExt.IsNumeric(strsearchdelay))
                        {
                            // This uses the same tenths conversion as the scan link: "015" shows
                            // 1.5.
                            txtHangForLinkSearch.Text = (Convert.ToDecimal(strsearchdelay, CultureInfo.GetCultureInfo("en")) / 10).ToString();
                        }
                        if (StringExt.IsNumeric(strsearchhold))
                        {
                            decimal hold = System.Convert.ToDecimal(strsearchhold, CultureInfo.GetCultureInfo("en"));
                            // A hold of 0 ticks the busy checkbox and disables the hold box. Any
                            // other value unticks it and enables the box.
                            if (hold == 0)
                            {
                                txtHoldForLinkSearch.Text = "00";
                                chkHoldBusySearch.Checked = true;
                                txtHoldForLinkSearch.Enabled = false;
                            }
                            else
                            {
                                txtHoldForLinkSearch.Text = hold.ToString();
                                chkHoldBusySearch.Checked = false;
                                txtHoldForLinkSearch.Enabled = true;
                            }
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 5)
                {
                    // The caption built here is only stored. The "RX SR" and "RX MS" status
                    // branches copy it into the link labels later.
                    if (strCmdRx.Substring(0, 4) == "20BK")
                    {
                        // "20BK" builds the caption that the "RX SR" and "RX MS" branches show
                        // later. For example, "0105" becomes "Current Search [01,05]".
                        string strbanks = strCmdRx.Substring(4, strCmdRx.Length - 4).Trim();
                        // "99" means no linked banks, so the caption becomes empty and those
                        // status branches then clear their labels.
                        if (strbanks == "99")
                        {
                            strLinkedBanks = "";
                        }
                        else
                        {
                            // The caption is rebuilt from scratch on every "20BK" reply, so banks
                            // from an older reply never remain in it.
                            strLinkedBanks = "Current Search [";
                            for (int i = 0; i < strbanks.Length; i += 2)
                            {
                                // A lone trailing digit is skipped. For "01057", the pairs "01"
                                // and "05" are added, and the final "7" never reaches the caption.
                                if (strbanks.Length > i + 1)
                                {
                                    // Each pair is appended with a trailing comma, which the
                                    // statement after the loop removes.
                                    strLinkedBanks = strLinkedBanks + strbanks.Substring(i, 2) + ",";
                                }
                            }
                            // Drops the trailing comma left by the loop. If no full pair was read,
                            // this removes the "[" instead.
                            strLinkedBanks = strLinkedBanks.Substring(0, strLinkedBanks.Length - 1) + "]";
                        }
                    }
                }
                // Only four characters are guaranteed here. A line too short for the ten clock
                // digits makes Substring throw, and so does any digit group ParseExact cannot
                // read; in both cases the outer catch drops the reply.
                if (strCmdRx.Trim().Length > 3)
                {
                    if (strCmdRx.Substring(0, 4) == "20DT")
                    {
                        // Characters 4 to 13 hold the receiver clock as yyMMddHHmm. The clock is
                        // shown in red when it is more than 3 minutes away from the PC clock.
                        DateTime d = DateTime.ParseExact(strCmdRx.Substring(4, 10), "yyMMddHHmm", CultureInfo.InvariantCulture);
                        // The display format is day, abbreviated month, two-digit year and 24-hour
                        // time. No culture is passed, so the month name follows the current
                        // culture.
                        tsClock.Text = d.ToString("dd MMM yy HH:mm");
                        // Math.Abs makes the test symmetric, so a receiver clock running ahead
                        // counts the same as one running behind.
                        double tmin = Math.Abs((d - DateTime.Now).TotalMinutes);
                        if (tmin > 3)
                        {
                            // The colour is re-evaluated on every clock reply, so it returns to
                            // black once the two clocks agree within 3 minutes.
                            tsClock.ForeColor = Color.Red;
                        }
                        else
                        {
                            tsClock.ForeColor = Color.Black;
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 1)
                {
                    // A "21" reply marks the start of a multi-line listing. The next "20" reply
                    // ends it.
                    if (strCmdRx.Substring(0, 2) == "21")
                    {
                        // dtRegStart records the start of the listing in seconds since midnight.
                        dtRegStart = DateTime.Now.TimeOfDay.TotalSeconds;
                        booInReg = true;
                    }
                }
                // This test runs after the "21" test, and a line starting "21" cannot also start
                // "20". A listing is therefore never opened and closed by the same reply.
                if (booInReg && strCmdRx.Trim().Length > 1)
                {
                    if (strCmdRx.Substring(0, 2) == "20")
                    {
                        booInReg = false;
                    }
                }
                // The entry index at 6 and the ten frequency characters from 9 to 18 need a line
                // of at least 19 characters. The trimmed-length test guarantees 18, and a shorter
                // line is dropped by the outer catch.
                if (strCmdRx.Trim().Length > 17)
                {
                    if (strCmdRx.Substring(0, 4) == "21PR")
                    {
                        // Entry index "00" marks the first line of a pass-frequency listing, so
                        // the grid is cleared before rows are added. The frequency is the 10
                        // characters from index 9.
                        if (strCmdRx.Substring(6, 2) == "00")
                        {
                            // The grid is cleared only on index "00", so a listing that starts at
                            // another index is appended to the existing rows.
                            gridPassFreqs.Rows.Clear();
                            tabMems.Enabled = true;
                        }
                        string memfreq = strCmdRx.Substring(9, 10);
                        // Each line adds one row holding the ten frequency characters as text, and
                        // the row header then shows the two-digit entry index.
                        gridPassFreqs.Rows.Add(new object[] { memfreq });
                        gridPassFreqs.Rows[gridPassFreqs.RowCount - 1].HeaderCell.Value = strCmdRx.Substring(6, 2);
                    }
                }
                if (strCmdRx.Trim().Length > 7)
                {
                    // The colour code sits at index 7 and 8, and the trimmed-length test
                    // guarantees that both characters exist.
                    if(strCmdRx.Substring(0, 4) == "20CC")
                    {
                        // A blank colour-code field hides the DMR colour-code label.
                        if (strCmdRx.Substring(7, 2).Trim().Length > 0)
                        {
                            // The status branch hides this label again on squelch digit 0 and
                            // shows it on digit 3. At that point its text may still come from an
                            // earlier "20CC" reply.
                            labRXCC.Visible = true;
                            labRXCC.Text = "DMR Color Code:" + strCmdRx.Substring(7, 2);
                        }
                        else
                        {
                            labRXCC.Visible = false;
                        }
                    }
                }
                if (strCmdRx.Trim().Length >= 4)
                {
                    // The whole remainder after the four-character prefix is shown, including any
                    // trailing characters left in the line.
                    if(strCmdRx.Substring(0, 4) == "20DK")
                    {
                        labRxdata.Visible = true;
                        labRxdata.Text = strCmdRx.Substring(4);
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    // The two hold digits at index 4 and 5 fill both the memory-scan and the
                    // search hold boxes, so one reply sets both.
                    if (strCmdRx.Substring(0, 4) == "20FR")
                    {
                        // A box the user is typing in is not overwritten. TextChanged is detached
                        // so the refresh is not echoed back as an edit.
                        if (!txtScanHold.Focused)
                        {
                            // Detaching TextChanged keeps txtScanHold_TextChanged from treating
                            // the refreshed value as a user edit.
                            txtScanHold.TextChanged -= new System.EventHandler(txtScanHold_TextChanged);
                            // Int16 conversion drops leading zeros, so "05" is shown as "5".
                            txtScanHold.Text = Convert.ToInt16(strCmdRx.Substring(4,2)).ToString();
                            txtScanHold.TextChanged += new System.EventHandler(txtScanHold_TextChanged);
                        }
                        // The same focus test protects the search hold box on its own, so one box
                        // can update while the other is being edited.
                        if (!txtHoldForSearch.Focused)
                        {
                            txtHoldForSearch.TextChanged -= new System.EventHandler(txtHoldForSearch_TextChanged);
                            txtHoldForSearch.Text = Convert.ToInt16(strCmdRx.Substring(4,2)).ToString();
                            txtHoldForSearch.TextChanged += new System.EventHandler(txtHoldForSearch_TextChanged);
                        }
                        // A hold of "00" means hold while busy, and both hold boxes are disabled.
                        if (strCmdRx.Substring(4, 2) == "00")
                        {
                            // Each checkbox has its CheckedChanged handler detached around the
                            // change, as with the text boxes. The value came from the receiver and
                            // must not be echoed back.
                            chkHoldBusyMem.CheckedChanged -= new System.EventHandler(chkHoldBusyMem_CheckedChanged);
                            chkHoldBusyMem.Checked = true;
                            chkHoldBusyMem.CheckedChanged += new System.EventHandler(chkHoldBusyMem_CheckedChanged);
                            chkHoldOnBusy.CheckedChanged -= new System.EventHandler(chkHoldOnBusy_CheckedChanged);
                            chkHoldOnBusy.Checked = true;
                            chkHoldOnBusy.CheckedChanged += new System.EventHandler(chkHoldOnBusy_CheckedChanged);
                            // With hold-while-busy, a numeric hold time has no meaning, so both
                            // text boxes are disabled even if one of them has focus.
                            txtHoldForSearch.Enabled = false;
                            txtScanHold.Enabled = false;
                        }
                        else
                        {
                            chkHoldBusyMem.CheckedChanged -= new System.EventHandler(chkHoldBusyMem_CheckedChanged);
                            chkHoldBusyMem.Checked = false;
                            chkHoldBusyMem.CheckedChanged += new System.EventHandler(chkHoldBusyMem_CheckedChanged);
                            chkHoldOnBusy.CheckedChanged -= new System.EventHandler(chkHoldOnBusy_CheckedChanged);
                            chkHoldOnBusy.Checked = false;
                            chkHoldOnBusy.CheckedChanged += new System.EventHandler(chkHoldOnBusy_CheckedChanged);
                            // A non-zero hold enables both boxes for editing again.
                            txtHoldForSearch.Enabled = true;
                            txtScanHold.Enabled = true;
                        }
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    // The three delay digits at index 4 to 6 fill both hang boxes. A non-numeric
                    // field makes Convert.ToDecimal throw, and the outer catch drops the reply.
                    if (strCmdRx.Substring(0, 4) == "20DL")
                    {
                        // A focused box is skipped, so typing in it is not overwritten by the
                        // periodic reply.
                        if (!textHangForSearch.Focused)
                        {
                            textHangForSearch.TextChanged -= new System.EventHandler(textHangForSearch_TextChanged);
                            // The delay is three digits in tenths of a second. For example, "015"
                            // gives 1.5.
                            textHangForSearch.Text = (Convert.ToDecimal(strCmdRx.Substring(4, 3), CultureInfo.GetCultureInfo("en")) / 10).ToString();
                            textHangForSearch.TextChanged += new System.EventHandler(textHangForSearch_TextChanged);
                        }
                        // The memory-scan hang box follows the same rule: "015" shows 1.5 seconds.
                        if (!txtScanHang.Focused)
                        {
                            txtScanHang.TextChanged -= new System.EventHandler(txtScanHang_TextChanged);
                            txtScanHang.Text = (Convert.ToDecimal(strCmdRx.Substring(4, 3), CultureInfo.GetCultureInfo("en")) / 10).ToString();
                            txtScanHang.TextChanged += new System.EventHandler(txtScanHang_TextChanged);
                        }
                        
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    // The version field is read twice: five characters for display and four digits
                    // for the numeric comparison.
                    if (strCmdRx.Substring(0, 4) == "20VR")
                    {
                        // txtFWVer keeps 5 characters from index 4 for display. The number
                        // compared is 4 digits, starting at index 5 on the DV10 and index 4
                        // otherwise.
                        txtFWVer = strCmdRx.Substring(4, 5);
                        // iVer starts at 9999, so an unreadable version never raises the warning.
                        // Any parse error is swallowed by the empty catch.
                        int iVer = 9999;
                        // Any exception while reading the digits, such as a line too short for
                        // Substring, is swallowed here. iVer then stays at 9999 and no warning
                        // appears.
                        try
                        {
                            // strModel comes from the model reply. Unless it already holds this
                            // model name, the digits at index 4 are used.
                            if (strModel == "AR-DV10")
                            {
                                if (StringExt.IsNumeric(strCmdRx.Substring(5, 4)))
                                {
                                    // For example, if the four digits at index 5 are "2104", iVer
                                    // becomes 2104, which is below 2205 and raises the warning.
                                    iVer = Convert.ToInt32(strCmdRx.Substring(5, 4));
                                }
                            }
                            else
                            {
                                // For other models the digits start right after the prefix.
                                // "20VR2205A" gives an iVer of 2205, which is not below 2205, so
                                // no dialog appears.
                                if (StringExt.IsNumeric(strCmdRx.Substring(4, 4)))
                                {
                                    iVer = Convert.ToInt32(strCmdRx.Substring(4, 4));
                                }
                            }
                        }catch { }
                        // The warning is skipped once the user has ticked the dialog's checkbox,
                        // because that stores IgnoreFirmwareVersion=1.
                        if (SharedFuncs.regRead("Settings", "IgnoreFirmwareVersion") != "1")
                        {
                            // The two blocks differ only in the dialog text. Their model tests
                            // exclude each other, so at most one dialog appears per version reply.
                            if (iVer < 2205 && strModel != "AR-DV10")
                            {
                                // Both timers are stopped while the modal dialog is open, so
                                // replies are not processed underneath it. They are restarted
                                // whatever the user answers.
                                processList.Enabled = false;
                                // whilebusy is stopped together with processList, so neither timer
                                // runs while the dialog waits for the user.
                                whilebusy.Enabled = false;
                                // The dialog text includes txtFWVer, the five characters read for
                                // display.
                                MyCustomDialog db = new MyCustomDialog("Your DV1 is using firmware version " + txtFWVer + " we recommend using at least version 2205A for full support","Firmware Version");
                                // The setting is written only when the dialog returns OK with its
                                // checkbox ticked. Any other answer leaves the setting as it was,
                                // so the warning appears again on the next version reply.
                                if (db.ShowDialog() == System.Windows.Forms.DialogResult.OK )
                                {
                                    if (db.CheckBoxChecked)
                                        {
                                        SharedFuncs.regWrite("Settings", "IgnoreFirmwareVersion", "1");
                                    }
                                }
                                // The timers restart after the dialog whatever it returned. The
                                // tick then goes on through the remaining branches for this reply.
                                processList.Enabled = true;
                                whilebusy.Enabled = true;
                            }
                            if (iVer < 2205 && strModel == "AR-DV10")
                            {
                                processList.Enabled = false;
                                whilebusy.Enabled = false;
                                MyCustomDialog db = new MyCustomDialog("Your DV10 is using firmware version " + txtFWVer + " we recommend using at least version 2205A for full support", "Firmware Version");
                                if (db.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (db.CheckBoxChecked)
                                    {
                                        SharedFuncs.regWrite("Settings", "IgnoreFirmwareVersion", "1");
                                    }
                                }
                                processList.Enabled = true;
                                whilebusy.Enabled = true;
                            }
                        }
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    if (strCmdRx.Substring(0, 4) == "20RN")
                    {
                        // The serial number is the eight characters after the prefix. A shorter
                        // line throws and is dropped by the outer catch.
                        txtSerialNo = strCmdRx.Substring(4, 8);
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    if (strCmdRx.Substring(0, 4) == "20IF")
                    {
                        // The width code is the single character at index 4. What it means depends
                        // on which mode block runs below.
                        string ifBandwidth = strCmdRx.Substring(4, 1);
                        // booIF records whether any mode block ran, so that all width groups can
                        // be hidden when none did.
                        bool booIF = false;
                        // The IF width code only makes sense for the demodulation mode currently
                        // shown by a yellow button. So this relies on an earlier "RX" reply having
                        // set the mode buttons.
                        if (butFM.BackColor == System.Drawing.Color.Yellow || butAuto.BackColor == System.Drawing.Color.Yellow)
                        {
                            // WFM is cleared first and is lit again only by width code "0" in this
                            // block.
                            butWFM.BackColor = System.Drawing.Color.Empty;
                            butWFM.UseVisualStyleBackColor = true;
                            booIF = true;
                            grpIFFM.Visible = true;
                            // Each mode block follows the same pattern. The chosen width button
                            // turns yellow, and every other button in the group gets Color.Empty
                            // with UseVisualStyleBackColor set, which returns it to its default
                            // look.
                            switch (ifBandwidth)
                            {
                                case "0":
                                    // In the FM group, code "0" lights the widest width button and
                                    // also lights WFM in place of FM.
                                    but100k.BackColor = System.Drawing.Color.Empty;
                                    but100k.UseVisualStyleBackColor = true;
                                    but30k.BackColor = System.Drawing.Color.Empty;
                                    but30k.UseVisualStyleBackColor = true;
                                    but15k.BackColor = System.Drawing.Color.Empty;
                                    but15k.UseVisualStyleBackColor = true;
                                    but6k.BackColor = System.Drawing.Color.Empty;
                                    but6k.UseVisualStyleBackColor = true;
                                    // In FM, code 0 is the widest filter, and WFM is highlighted
                                    // in place of FM.
                                    but200k.BackColor = System.Drawing.Color.Yellow;
                                    butWFM.BackColor = System.Drawing.Color.Yellow;
                                    // butFM loses its yellow here. A later width reply therefore
                                    // enters this block again only if a status reply has lit FM or
                                    // Auto in between.
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    break;
                                // Code "1" lights but100k, and codes "2", "3" and "4" light
                                // but30k, but15k and but6k in turn.
                                case "1":
                                    but200k.BackColor = System.Drawing.Color.Empty;
                                    but200k.UseVisualStyleBackColor = true;
                                    but30k.BackColor = System.Drawing.Color.Empty;
                                    but30k.UseVisualStyleBackColor = true;
                                    but15k.BackColor = System.Drawing.Color.Empty;
                                    but15k.UseVisualStyleBackColor = true;
                                    but6k.BackColor = System.Drawing.Color.Empty;
                                    but6k.UseVisualStyleBackColor = true;
                                    but100k.BackColor = System.Drawing.Color.Yellow;
                                    butWFM.BackColor = System.Drawing.Color.Empty;
                                    butWFM.UseVisualStyleBackColor = true;
                                    break;
                                case "2":
                                    but100k.BackColor = System.Drawing.Color.Empty;
                                    but100k.UseVisualStyleBackColor = true;
                                    but200k.BackColor = System.Drawing.Color.Empty;
                                    but200k.UseVisualStyleBackColor = true;
                                    but15k.BackColor = System.Drawing.Color.Empty;
                                    but15k.UseVisualStyleBackColor = true;
                                    but6k.BackColor = System.Drawing.Color.Empty;
                                    but6k.UseVisualStyleBackColor = true;
                                    but30k.BackColor = System.Drawing.Color.Yellow;
                                    butWFM.BackColor = System.Drawing.Color.Empty;
                                    butWFM.UseVisualStyleBackColor = true;
                                    break;
                                case "3":
                                    but100k.BackColor = System.Drawing.Color.Empty;
                                    but100k.UseVisualStyleBackColor = true;
                                    but30k.BackColor = System.Drawing.Color.Empty;
                                    but30k.UseVisualStyleBackColor = true;
                                    but200k.BackColor = System.Drawing.Color.Empty;
                                    but200k.UseVisualStyleBackColor = true;
                                    but6k.BackColor = System.Drawing.Color.Empty;
                                    but6k.UseVisualStyleBackColor = true;
                                    but15k.BackColor = System.Drawing.Color.Yellow;
                                    butWFM.BackColor = System.Drawing.Color.Empty;
                                    butWFM.UseVisualStyleBackColor = true;
                                    break;
                                case "4":
                                    but100k.BackColor = System.Drawing.Color.Empty;
                                    but100k.UseVisualStyleBackColor = true;
                                    but30k.BackColor = System.Drawing.Color.Empty;
                                    but30k.UseVisualStyleBackColor = true;
                                    but15k.BackColor = System.Drawing.Color.Empty;
                                    but15k.UseVisualStyleBackColor = true;
                                    but200k.BackColor = System.Drawing.Color.Empty;
                                    but200k.UseVisualStyleBackColor = true;
                                    but6k.BackColor = System.Drawing.Color.Yellow;
                                    butWFM.BackColor = System.Drawing.Color.Empty;
                                    butWFM.UseVisualStyleBackColor = true;
                                    break;
                                // An unknown code clears every width button in the group.
                                default:
                                    // An unknown code leaves no width button lit, but the FM group
                                    // stays visible.
                                    but200k.BackColor = System.Drawing.Color.Empty;
                                    but200k.UseVisualStyleBackColor = true;
                                    but100k.BackColor = System.Drawing.Color.Empty;
                                    but100k.UseVisualStyleBackColor = true;
                                    but30k.BackColor = System.Drawing.Color.Empty;
                                    but30k.UseVisualStyleBackColor = true;
                                    but15k.BackColor = System.Drawing.Color.Empty;
                                    but15k.UseVisualStyleBackColor = true;
                                    but6k.BackColor = System.Drawing.Color.Empty;
                                    but6k.UseVisualStyleBackColor = true;
                                    break; ;
                            }
                            // Hiding the other groups leaves only the FM width group on screen.
                            grpIFAM.Visible = false;
                            grpIFCW.Visible = false;
                            grpIFSAL.Visible = false;
                            grpIFSSB.Visible = false;
                        }
                        // The mode blocks are separate tests, not an else-chain. If more than one
                        // mode button were yellow, each block would run, and the last one would
                        // decide which group stays visible.
                        if (butAM.BackColor == System.Drawing.Color.Yellow)
                        {
                            butWFM.BackColor = System.Drawing.Color.Empty;
                            butWFM.UseVisualStyleBackColor = true;
                            booIF = true;
                            grpIFAM.Visible = true;
                            switch (ifBandwidth)
                            {
                                case "0":
                                    // AM has four widths, for codes "0" to "3". Code "4" falls to
                                    // the default and clears all four.
                                    but15kam.BackColor = System.Drawing.Color.Yellow;
                                    but8k.BackColor = System.Drawing.Color.Empty;
                                    but8k.UseVisualStyleBackColor = true;
                                    but5k5.BackColor = System.Drawing.Color.Empty;
                                    but5k5.UseVisualStyleBackColor = true;
                                    but3k8.BackColor = System.Drawing.Color.Empty;
                                    but3k8.UseVisualStyleBackColor = true;
                                    break;
                                case "1":
                                    but15kam.BackColor = System.Drawing.Color.Empty;
                                    but15kam.UseVisualStyleBackColor = true;
                                    but8k.BackColor = System.Drawing.Color.Yellow;
                                    but5k5.BackColor = System.Drawing.Color.Empty;
                                    but5k5.UseVisualStyleBackColor = true;
                                    but3k8.BackColor = System.Drawing.Color.Empty;
                                    but3k8.UseVisualStyleBackColor = true;
                                    break;
                                case "2":
                                    but15kam.BackColor = System.Drawing.Color.Empty;
                                    but15kam.UseVisualStyleBackColor = true;
                                    but8k.BackColor = System.Drawing.Color.Empty;
                                    but8k.UseVisualStyleBackColor = true;
                                    but5k5.BackColor = System.Drawing.Color.Yellow;
                                    but3k8.BackColor = System.Drawing.Color.Empty;
                                    but3k8.UseVisualStyleBackColor = true;
                                    break;
                                case "3":
                                    but15kam.BackColor = System.Drawing.Color.Empty;
                                    but15kam.UseVisualStyleBackColor = true;
                                    but8k.BackColor = System.Drawing.Color.Empty;
                                    but8k.UseVisualStyleBackColor = true;
                                    but5k5.BackColor = System.Drawing.Color.Empty;
                                    but5k5.UseVisualStyleBackColor = true;
                                    but3k8.BackColor = System.Drawing.Color.Yellow;
                                    break;
                                default:
                                    but15kam.BackColor = System.Drawing.Color.Empty;
                                    but15kam.UseVisualStyleBackColor = true;
                                    but8k.BackColor = System.Drawing.Color.Empty;
                                    but8k.UseVisualStyleBackColor = true;
                                    but5k5.BackColor = System.Drawing.Color.Empty;
                                    but5k5.UseVisualStyleBackColor = true;
                                    but3k8.BackColor = System.Drawing.Color.Empty;
                                    but3k8.UseVisualStyleBackColor = true;
                                    break; ;
                            }
                            // Only the AM group is left visible.
                            grpIFCW.Visible = false;
                            grpIFFM.Visible = false;
                            grpIFSAL.Visible = false;
                            grpIFSSB.Visible = false;
                        }
                        // Both synchronous AM buttons share grpIFSAL, which offers two widths.
                        if (butSAH.BackColor == System.Drawing.Color.Yellow || butSAL.BackColor == System.Drawing.Color.Yellow)
                        {
                            butWFM.BackColor = System.Drawing.Color.Empty;
                            butWFM.UseVisualStyleBackColor = true;
                            booIF = true;
                            grpIFSAL.Visible = true;
                            switch (ifBandwidth)
                            {
                                case "0":
                                    // Code "0" lights butIF5k5SAM and code "1" lights butIF3k8SAM.
                                    // Any other code clears both.
                                    butIF5k5SAM.BackColor = System.Drawing.Color.Yellow;
                                    butIF3k8SAM.BackColor = System.Drawing.Color.Empty;
                                    butIF3k8SAM.UseVisualStyleBackColor = true;
                                    break;
                                case "1":
                                    butIF3k8SAM.BackColor = System.Drawing.Color.Yellow;
                                    butIF5k5SAM.BackColor = System.Drawing.Color.Empty;
                                    butIF5k5SAM.UseVisualStyleBackColor = true;
                                    break;
                                default:
                                    butIF5k5SAM.BackColor = System.Drawing.Color.Empty;
                                    butIF5k5SAM.UseVisualStyleBackColor = true;
                                    butIF3k8SAM.BackColor = System.Drawing.Color.Empty;
                                    butIF3k8SAM.UseVisualStyleBackColor = true;
                                    break; ;
                            }
                            grpIFAM.Visible = false;
                            grpIFCW.Visible = false;
                            grpIFFM.Visible = false;
                            grpIFSSB.Visible = false;
                        }
                        // Upper and lower sideband share grpIFSSB, which has two widths.
                        if (butLSB.BackColor == System.Drawing.Color.Yellow || butUSB.BackColor == System.Drawing.Color.Yellow)
                        {
                            butWFM.BackColor = System.Drawing.Color.Empty;
                            butWFM.UseVisualStyleBackColor = true;
                            booIF = true;
                            grpIFSSB.Visible = true;
                            switch (ifBandwidth)
                            {
                                case "0":
                                    // Code "0" lights butIF2k6SSB and code "1" lights butIF1k8SSB.
                                    butIF2k6SSB.BackColor = System.Drawing.Color.Yellow;
                                    butIF1k8SSB.BackColor = System.Drawing.Color.Empty;
                                    butIF1k8SSB.UseVisualStyleBackColor = true;
                                    break;
                                case "1":
                                    butIF1k8SSB.BackColor = System.Drawing.Color.Yellow;
                                    butIF2k6SSB.BackColor = System.Drawing.Color.Empty;
                                    butIF2k6SSB.UseVisualStyleBackColor = true;
                                    break;
                                default:
                                    butIF2k6SSB.BackColor = System.Drawing.Color.Empty;
                                    butIF2k6SSB.UseVisualStyleBackColor = true;
                                    butIF1k8SSB.BackColor = System.Drawing.Color.Empty;
                                    butIF1k8SSB.UseVisualStyleBackColor = true;
                                    break; ;
                            }
                            grpIFAM.Visible = false;
                            grpIFCW.Visible = false;
                            grpIFFM.Visible = false;
                            grpIFSAL.Visible = false;
                        }
                        // CW uses grpIFCW with two widths: code "0" lights butIF500Hz and code "1"
                        // lights butIF200Hz.
                        if (butCW.BackColor == System.Drawing.Color.Yellow)
                        {
                            butWFM.BackColor = System.Drawing.Color.Empty;
                            butWFM.UseVisualStyleBackColor = true;
                            booIF = true;
                            grpIFCW.Visible = true;
                            switch (ifBandwidth)
                            {
                                case "0":
                                    butIF500Hz.BackColor = System.Drawing.Color.Yellow;
                                    butIF200Hz.BackColor = System.Drawing.Color.Empty;
                                    butIF200Hz.UseVisualStyleBackColor = true;
                                    break;
                                case "1":
                                    butIF200Hz.BackColor = System.Drawing.Color.Yellow;
                                    butIF500Hz.BackColor = System.Drawing.Color.Empty;
                                    butIF500Hz.UseVisualStyleBackColor = true;
                                    break;
                                default:
                                    butIF500Hz.BackColor = System.Drawing.Color.Empty;
                                    butIF500Hz.UseVisualStyleBackColor = true;
                                    butIF200Hz.BackColor = System.Drawing.Color.Empty;
                                    butIF200Hz.UseVisualStyleBackColor = true;
                                    break; ;
                            }
                            grpIFAM.Visible = false;
                            grpIFFM.Visible = false;
                            grpIFSAL.Visible = false;
                            grpIFSSB.Visible = false;
                        }
                        // If no mode button is highlighted, all IF groups are hidden.
                        if (booIF == false)
                        {
                            // For example, when only a digital mode button is yellow, no block
                            // above runs and every width group is hidden.
                            grpIFAM.Visible = false;
                            grpIFCW.Visible = false;
                            grpIFFM.Visible = false;
                            grpIFSAL.Visible = false;
                            grpIFSSB.Visible = false;
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 4)
                {
                    // Main receive-status reply. It carries the frequency after RF, the level
                    // after LM, the mode after MD, and the title after TT.
                    if (strCmdRx.Substring(0, 5) == "20RX " || strCmdRx.Substring(0, 5) == "10RX ")
                    {
                        // booScannerOn is set by every status reply and is never cleared in this
                        // method.
                        booScannerOn = true;
                        // booLogChanMode is decided below from the search flags. It gates the
                        // activity log at the end of this branch.
                        bool booLogChanMode = false;
                        if (strCmdRx.Length >= 4)
                        {
                            if (strCmdRx.IndexOf("10RX") != -1 || strCmdRx.IndexOf("20RX") != -1)
                            {
                                if (StringExt.IsNumeric(strCmdRx.Substring(strCmdRx.IndexOf("RF") + 2, 10)))
                                {
                                    // The display takes the ten characters as they stand,
                                    // including leading zeros.
                                    freqDisplay.Text = strCmdRx.Substring(strCmdRx.IndexOf("RF") + 2, 10);
                                    // A frequency lookup is done when lookups are enabled and
                                    // either no scan or search is running, or a signal is present.
                                    if (!booNoFreqLookup && ((!booProgSearchRunning && !booMemSearchRunning) || (busyflag || digitalflag)))
                                    {
                                        // busyflag and digitalflag still hold the values from the
                                        // previous status reply here, because this reply's squelch
                                        // digit is read further down.
                                        frmFreqInfo1.funcFreq(freqDisplay.Text);
                                    }
                                }
                                else
                                {
                                    // A malformed frequency drops the whole reply, so none of the
                                    // mode or level fields are applied.
                                    if (retcommands.Count > 0)
                                    {
                                        if (booDebugOn)frmDebugWindow1.funcAddRxData(retcommands[0]);
                                        // The whole reply goes to the debug window's error log
                                        // with a timestamp.
                                        frmDebugWindow1.funcErrorLog("Non Num: " + retcommands[0] + " " + System.DateTime.Now.ToString("dd MMMM yy H:mm:ss"));
                                        // The reply is removed here because this return bypasses
                                        // the normal removal at the end.
                                        retcommands.RemoveAt(0);
                                    }
                                    booInProcessList = false ;
                                    return;
                                }
                            }
                        }
                        // Either search flag turns logging on for this reply. The status parts
                        // below may clear booMemSearchRunning, but booLogChanMode has already been
                        // taken from it.
                        if (booProgSearchRunning) { booLogChanMode = true; }
                        if (booMemSearchRunning) { booLogChanMode = true; }

                        if (strCmdRx.IndexOf(" ST") != -1)
                        {
                            // The six characters after "ST" must match a combo entry exactly. If
                            // they do not, FindStringExact returns -1 and nothing is selected.
                            string step = strCmdRx.Substring(strCmdRx.IndexOf("ST") + 2, 6);
                            // The six characters are compared exactly, including spaces and
                            // leading zeros, so the combo entries must use the same text as the
                            // reply.
                            comboStep.SelectedIndex =  comboStep.FindStringExact(step);
                        }
                        if (strCmdRx.IndexOf("RX VF") != -1)
                        {
                            // The single character after "RX VF" is shown as the VFO identifier.
                            labCurmode.Text = "VFO: " + strCmdRx.Substring(strCmdRx.IndexOf("RX VF") + 5, 1);
                            // booRxStable is set only after more than 10 VFO status replies.
                            if (intStableCount > 10)
                            {
                                // Once set, booRxStable stays true in this method, and
                                // intStableCount stops growing.
                                booRxStable = true;
                            }
                            else
                            {
                                // With a starting count of 0, replies one to eleven only raise the
                                // count, and the twelfth VFO reply is the first to set
                                // booRxStable.
                                intStableCount++;
                            }
                            // VFO, search, or memory-recall status means bank scanning has
                            // stopped, so the Scan Bank button text is reset.
                            if (booMemSearchRunning)
                            {
                                booMemSearchRunning = false;
                                butScanBank.Text = "Scan Bank";
                            }
                            // In VFO mode neither link caption applies, so both labels are
                            // cleared.
                            labSearchBankLinks.Text = "";
                            labScanBankLinks.Text = "";
                        }
                        if (strCmdRx.IndexOf("RX SR") != -1)
                        {
                            // The search bank is the two digits after "RX SR", and the title is
                            // the 12 characters after "TT", trimmed.
                            labCurmode.Text = "Search (" + strCmdRx.Substring(strCmdRx.IndexOf("RX SR") + 5, 2) + ") " + strCmdRx.Substring(strCmdRx.IndexOf("TT") + 2, 12).Trim();
                            // The caption comes from the last "20BK" reply. It is empty if none
                            // arrived or if that reply was "99".
                            labSearchBankLinks.Text = strLinkedBanks;
                            // Once set, strCurSearchBank is left unchanged in this method by later
                            // search replies, even for another bank.
                            if (strCurSearchBank == "")
                            {
                                // strCurSearchBank is set only once, when it is still empty.
                                strCurSearchBank = strCmdRx.Substring(strCmdRx.IndexOf("RX SR") + 5, 2);
                            }
                            // A search status means bank scanning has stopped, so the scan button
                            // text is reset.
                            if (booMemSearchRunning)
                            {
                                booMemSearchRunning = false;
                                butScanBank.Text = "Scan Bank";
                            }
                        }
                        if (strCmdRx.IndexOf("RX MR") != -1)
                        {
                            // strCurScan joins the two-digit bank and the two-digit channel. For
                            // example, bank 03 channel 12 gives "0312".
                            strCurScan = strCmdRx.Substring(strCmdRx.IndexOf("RX MR") + 5, 2) + strCmdRx.Substring(strCmdRx.IndexOf("RX MR") + 7, 2);
                            // Unlike the search label, the 12-character title here is not trimmed,
                            // and the bank and channel are joined by a colon, as in "Mem (03:12)
                            // ".
                            labCurmode.Text = "Mem (" + strCmdRx.Substring(strCmdRx.IndexOf("RX MR") + 5, 2) + ":" + strCmdRx.Substring(strCmdRx.IndexOf("RX MR") + 7, 2) + ") " + strCmdRx.Substring(strCmdRx.IndexOf("TT") + 2, 12);
                            // A memory status names no search bank, so the bank is left for a
                            // search status to set.
                            if (strCurSearchBank == "" && strCmdRx.IndexOf("RX SR") != -1)
                            {
                                // This runs only if the same line also contains "RX SR". The two
                                // digits after it then become the search bank.
                                strCurSearchBank = strCmdRx.Substring(strCmdRx.IndexOf("RX SR") + 5, 2);
                            }
                            if (booMemSearchRunning)
                            {
                                booMemSearchRunning = false;
                                butScanBank.Text = "Scan Bank";
                            }
                            labSearchBankLinks.Text = "";
                            labScanBankLinks.Text = "";
                        }
                        if (strCmdRx.IndexOf("RX MS") != -1)
                        {
                            // The scan label shows the same linked-bank caption that "20BK" built.
                            labScanBankLinks.Text = strLinkedBanks;
                            // strCurScan is built as for memory replies: two bank digits followed
                            // by two channel digits.
                            strCurScan = strCmdRx.Substring(strCmdRx.IndexOf("RX MS") + 5, 2) + strCmdRx.Substring(strCmdRx.IndexOf("RX MS") + 7, 2);
                            // The scan label shows only the bank and the first seven characters of
                            // the title.
                            labCurmode.Text = "Scan (" + strCmdRx.Substring(strCmdRx.IndexOf("RX MS") + 5, 2) + ") " + strCmdRx.Substring(strCmdRx.IndexOf("TT") + 2, 7);
                            if (strCurSearchBank == "" && strCmdRx.IndexOf("RX SR") != -1)
                            {
                                strCurSearchBank = strCmdRx.Substring(strCmdRx.IndexOf("RX SR") + 5, 2);
                            }
                            // Only the search link label is cleared, because the scan link label
                            // was just filled.
                            labSearchBankLinks.Text = "";
                        }
                        if (strCmdRx.IndexOf("ST") != -1)
                        {
                            string curstep = strCmdRx.Substring(strCmdRx.IndexOf("ST") + 2, 7);
                        }
                        if (strCmdRx.IndexOf("LM") != -1)
                        {
                            // A non-numeric level drops the reply before the meter is touched.
                            if (!StringExt.IsNumeric(strCmdRx.Substring(strCmdRx.IndexOf("LM") + 2, 3)))
                            {
                                // The three non-numeric characters are written to the error log
                                // with a timestamp before the reply is dropped.
                                frmDebugWindow1.funcErrorLog("LM Not Num " + strCmdRx.Substring(strCmdRx.IndexOf("LM") + 2, 3) + " " + System.DateTime.Now.ToString("dd MMMM yy H:mm:ss"));
                                booInProcessList = false ;
                                retcommands.RemoveAt(0);
                                return;
                            }
                            // "045" gives 45, and the meter then receives funcgetRSSI(-45),
                            // clamped below.
                            LM = Convert.ToDecimal(strCmdRx.Substring(strCmdRx.IndexOf("LM") + 2, 3), CultureInfo.GetCultureInfo("en"));
                            // The meter is clamped to 140. Its value divided by 10 and rounded (to
                            // even on a .5) gives S-units. For example, 85 gives "S8" and 120
                            // gives "S9 +30".
                            int sig = Convert.ToInt32(funcgetRSSI( -LM));
                            // After the clamp, the largest reading is 140, which is shown as "S9
                            // +50".
                            if (sig > 140) { sig = 140; }
                            sigstrength.Value = sig;
                            if (Math.Round((decimal)sigstrength.Value / 10) < 10)
                            {
                                // Values 0 to 94 land here. 94 gives 9.4, which rounds to 9 and
                                // shows "S9".
                                labSig.Text = "S" + Math.Round((decimal)sigstrength.Value / 10).ToString();
                            }
                            else
                            {
                                // 95 gives 9.5, which rounds to the even value 10 and shows "S9
                                // +10". 130 gives 13 and shows "S9 +40".
                                labSig.Text = "S9 +" + ((Math.Round((decimal)sigstrength.Value / 10) - 9) * 10).ToString();
                            }
                            // DoEvents repaints the meter at once. It can re-enter this handler,
                            // which the guard flag blocks.
                            Application.DoEvents();
                            if (booDebugOn)
                            {
                                frmDebugWindow1.sigtxt.Text = LM.ToString();
                                // "LM" plus 5 is the character just after the three level digits.
                                // The tests below use " LM" plus 6, which points at the same
                                // character because " LM" starts one position earlier.
                                frmDebugWindow1.busyflagtext.Text = strCmdRx.Substring(strCmdRx.IndexOf("LM") + 5, 1);
                            }
                            // The digit 6 characters after " LM" gives squelch status: 0 means
                            // idle, 1 or 2 means busy analogue, and 3 means busy digital.
                            if (strCmdRx.Substring(strCmdRx.IndexOf(" LM") + 6, 1) == "0")
                            {
                                // Digit 0 clears both busyflag and digitalflag and hides the busy,
                                // digital and colour-code labels.
                                busyflag = false;
                                busytext.Visible = false;
                                labDIGITAL.Visible = false;
                                digitalflag = false;
                                labRXCC.Visible = false;
                                // Clearing strLogFreq on idle restarts the 2-second activity timer
                                // below the next time the channel opens.
                                strLogFreq = "";
                            }
                            else if (strCmdRx.Substring(strCmdRx.IndexOf(" LM") + 6, 1) == "1" || strCmdRx.Substring(strCmdRx.IndexOf(" LM") + 6, 1) == "2")
                            {
                                // Digits 1 and 2 both count as busy analogue. The colour-code
                                // label is left as it was.
                                labDIGITAL.Visible = false;
                                digitalflag = false;
                                busyflag = true;
                                busytext.Visible = true;
                            }
                            else if (strCmdRx.Substring(strCmdRx.IndexOf(" LM") + 6, 1)== "3")
                            {
                                // Digit 3 shows the colour-code label with whatever text the last
                                // "20CC" reply gave it.
                                labDIGITAL.Visible = true;
                                digitalflag = true;
                                labRXCC.Visible = true;
                                busyflag = true;
                                busytext.Visible = true;
                            }
                            else
                            {
                                // Any other digit counts as idle. Unlike digit 0, it leaves
                                // strLogFreq and the colour-code label unchanged.
                                labDIGITAL.Visible = false;
                                digitalflag = false;
                                busyflag = false;
                                busytext.Visible = false;
                            }
                        }
                        // syncModestring stays empty when the reply has no MD field, and it is
                        // then passed as an empty string to the activity log.
                        string syncModestring = "";
                        if (strCmdRx.IndexOf("MD") != -1)
                        {
                            // booDigital is set by the first switch and decides labDIGITAL and
                            // digitalflag after it.
                            bool booDigital = false;
                            // booTetra is set only in two cases of the second switch and raises
                            // tetraflag after that switch.
                            bool booTetra = false;
                            // MD has three characters. If the second is "F", the reply is analogue
                            // and the third character gives FM/AM/SAH/SAL/USB/LSB/CW. Otherwise
                            // the first character is the digital system that was detected, and the
                            // second is the decode mode that was selected.
                            syncModestring = strCmdRx.Substring(strCmdRx.IndexOf("MD") + 2, 3);
                            // labMode shows the raw three characters of the MD field.
                            labMode.Text = syncModestring;
                            // The first switch runs only when the second character is not "F",
                            // that is, when a digital decode mode or Auto is selected.
                            if (syncModestring.Substring(1,1) != "F")
                            {
                                butWFM.BackColor = System.Drawing.Color.Empty;
                                butWFM.UseVisualStyleBackColor = true;
                                // Red text marks the digital system that was detected. The yellow
                                // background set further down marks the decode mode that was
                                // selected.
                                switch (syncModestring.Substring(0, 1))
                                {
                                    // In each case one of the nine digital buttons gets red text,
                                    // the other eight get black, and strDigitalmode receives the
                                    // name used in the activity log.
                                    case "1":
                                        strDigitalmode = "D-Star";
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Red;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        booDigital = true;
                                        break;
                                    case "2":
                                        strDigitalmode = "Yaesu";
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Red;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        booDigital = true;
                                        break;
                                    case "3":
                                        strDigitalmode = "Alinco";
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Red;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        booDigital = true;
                                        break;
                                    case "4":
                                        strDigitalmode = "NXDN";
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Red;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        booDigital = true;
                                        break;
                                    case "5":
                                        strDigitalmode = "P25";
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Red;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        booDigital = true;
                                        break;
                                    case "6":
                                        strDigitalmode = "DPmr";
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Red;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        booDigital = true;
                                        break;
                                    case "7":
                                        // When DMR is detected, the colour code is requested. The
                                        // reply is a "20CC" line, handled on a later tick.
                                        string sendcommand = "CC\r";
                                        // This request is queued on every status reply whose first
                                        // mode character is 7. Repeated status replies during one
                                        // signal therefore each queue another colour-code request.
                                        AddSendCommand(sendcommand, false, 0, false);
                                        strDigitalmode = "DMR";
                                        butDMR.ForeColor = System.Drawing.Color.Red;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        booDigital = true;
                                        break;
                                    // Cases "9" and "8" each mark one of the two buttons whose
                                    // names begin with butTetra. The order of cases does not
                                    // matter in a switch.
                                    case "9":
                                        strDigitalmode = "Tetra-TC";
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Red;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        booDigital = true;
                                        break;
                                    case "8":
                                        strDigitalmode = "Tetra-DM";
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Red;
                                        booDigital = true;
                                        break;
                                    // Any other first character, such as "0" while nothing is
                                    // detected, leaves all nine buttons black and booDigital
                                    // false.
                                    default:
                                        butDMR.ForeColor = System.Drawing.Color.Black;
                                        butYAESU.ForeColor = System.Drawing.Color.Black;
                                        butDstar.ForeColor = System.Drawing.Color.Black;
                                        butAlinco.ForeColor = System.Drawing.Color.Black;
                                        butP25.ForeColor = System.Drawing.Color.Black;
                                        butDpmr.ForeColor = System.Drawing.Color.Black;
                                        butNxdn.ForeColor = System.Drawing.Color.Black;
                                        butTetratc.ForeColor = System.Drawing.Color.Black;
                                        butTetradc.ForeColor = System.Drawing.Color.Black;
                                        break; ;
                                }
                                // This overrides the digitalflag set from the squelch digit above.
                                // For a non-analogue MD field, the first mode character decides
                                // the final digital state.
                                if (booDigital)
                                {
                                    labDIGITAL.Visible = true;
                                    digitalflag = true;
                                }
                                else
                                {
                                    // A reply whose squelch digit is 3 but whose first mode
                                    // character has no case therefore ends with digitalflag false.
                                    labDIGITAL.Visible = false;
                                    digitalflag = false;
                                }
                                if (booTetra)
                                {
                                    // booTetra is only set by the switch below, so it is still
                                    // false here. tetraflag is never cleared in this method.
                                    tetraflag = true;
                                }
                            }
                            else
                            {
                                // For an analogue MD field the first character names no detected
                                // system, so all digital buttons get black text.
                                butDMR.ForeColor = System.Drawing.Color.Black;
                                butYAESU.ForeColor = System.Drawing.Color.Black;
                                butDstar.ForeColor = System.Drawing.Color.Black;
                                butAlinco.ForeColor = System.Drawing.Color.Black;
                                butP25.ForeColor = System.Drawing.Color.Black;
                                butDpmr.ForeColor = System.Drawing.Color.Black;
                                butNxdn.ForeColor = System.Drawing.Color.Black;
                                butTetratc.ForeColor = System.Drawing.Color.Black;
                                butTetradc.ForeColor = System.Drawing.Color.Black;
                            }
                            // The second switch runs for every MD field and lights the background
                            // of the selected decode mode. "0" lights butAuto, and "1" to "9" each
                            // light one digital button.
                            switch (syncModestring.Substring(1, 1))
                            {
                                // "F" clears every digital and analogue highlight, and the
                                // analogue switch below then sets the correct one.
                                case "F":
                                    // Each case sets all seventeen mode buttons, so exactly one is
                                    // yellow afterwards, or none for "F".
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                // Auto is lit yellow, and every other mode button returns to its
                                // default look.
                                case "0":
                                    butAuto.BackColor = System.Drawing.Color.Yellow;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                // Cases "1" to "9" follow the same pattern and differ only in
                                // which digital button is lit.
                                case "1":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Yellow;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                case "2":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Yellow;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                case "3":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Yellow;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                case "4":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Yellow;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                case "5":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Yellow;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                case "6":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    // Case "6" sets the same buttons as the other cases, only in a
                                    // different order.
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Yellow;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                case "7":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Yellow;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                case "9":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetratc.BackColor = System.Drawing.Color.Yellow;
                                    butTetradc.BackColor = System.Drawing.Color.Empty;
                                    butTetradc.UseVisualStyleBackColor = true;
                                    // This case and case "8" are the only places that set
                                    // booTetra.
                                    booTetra = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                                case "8":
                                    butAuto.BackColor = System.Drawing.Color.Empty;
                                    butAuto.UseVisualStyleBackColor = true;
                                    butDstar.BackColor = System.Drawing.Color.Empty;
                                    butDstar.UseVisualStyleBackColor = true;
                                    butYAESU.BackColor = System.Drawing.Color.Empty;
                                    butYAESU.UseVisualStyleBackColor = true;
                                    butDMR.BackColor = System.Drawing.Color.Empty;
                                    butDMR.UseVisualStyleBackColor = true;
                                    butAlinco.BackColor = System.Drawing.Color.Empty;
                                    butAlinco.UseVisualStyleBackColor = true;
                                    butP25.BackColor = System.Drawing.Color.Empty;
                                    butP25.UseVisualStyleBackColor = true;
                                    butDpmr.BackColor = System.Drawing.Color.Empty;
                                    butDpmr.UseVisualStyleBackColor = true;
                                    butNxdn.BackColor = System.Drawing.Color.Empty;
                                    butNxdn.UseVisualStyleBackColor = true;
                                    butTetradc.BackColor = System.Drawing.Color.Yellow;
                                    butTetratc.BackColor = System.Drawing.Color.Empty;
                                    butTetratc.UseVisualStyleBackColor = true;
                                    booTetra = true;
                                    butFM.BackColor = System.Drawing.Color.Empty;
                                    butFM.UseVisualStyleBackColor = true;
                                    butAM.BackColor = System.Drawing.Color.Empty;
                                    butAM.UseVisualStyleBackColor = true;
                                    butSAH.BackColor = System.Drawing.Color.Empty;
                                    butSAH.UseVisualStyleBackColor = true;
                                    butSAL.BackColor = System.Drawing.Color.Empty;
                                    butSAL.UseVisualStyleBackColor = true;
                                    butUSB.BackColor = System.Drawing.Color.Empty;
                                    butUSB.UseVisualStyleBackColor = true;
                                    butLSB.BackColor = System.Drawing.Color.Empty;
                                    butLSB.UseVisualStyleBackColor = true;
                                    butCW.BackColor = System.Drawing.Color.Empty;
                                    butCW.UseVisualStyleBackColor = true;
                                    break;
                            }
                            // Only selected-mode characters "8" and "9" reach this assignment.
                            if (booTetra)
                            {
                                tetraflag = true;
                            }
                            // For analogue fields the third character picks the analogue button.
                            // For example, an MD field ending in "F1" lights AM and names the mode
                            // "AM" for the log.
                            if (syncModestring.Substring(1,1) == "F")
                            {
                                switch (syncModestring.Substring(2, 1))
                                {
                                    // Each case lights one analogue button and restores the other
                                    // six. Only FM and AM set strDigitalmode, so the other
                                    // analogue modes are logged with an empty mode name.
                                    case "0":
                                        strDigitalmode = "FM";
                                        butFM.BackColor = System.Drawing.Color.Yellow;
                                        butAM.BackColor = System.Drawing.Color.Empty;
                                        butAM.UseVisualStyleBackColor = true;
                                        butSAH.BackColor = System.Drawing.Color.Empty;
                                        butSAH.UseVisualStyleBackColor = true;
                                        butSAL.BackColor = System.Drawing.Color.Empty;
                                        butSAL.UseVisualStyleBackColor = true;
                                        butUSB.BackColor = System.Drawing.Color.Empty;
                                        butUSB.UseVisualStyleBackColor = true;
                                        butLSB.BackColor = System.Drawing.Color.Empty;
                                        butLSB.UseVisualStyleBackColor = true;
                                        butCW.BackColor = System.Drawing.Color.Empty;
                                        butCW.UseVisualStyleBackColor = true;
                                        break;
                                    case "1":
                                        butFM.BackColor = System.Drawing.Color.Empty;
                                        butFM.UseVisualStyleBackColor = true;
                                        butAM.BackColor = System.Drawing.Color.Yellow;
                                        strDigitalmode = "AM";
                                        butSAH.BackColor = System.Drawing.Color.Empty;
                                        butSAH.UseVisualStyleBackColor = true;
                                        butSAL.BackColor = System.Drawing.Color.Empty;
                                        butSAL.UseVisualStyleBackColor = true;
                                        butUSB.BackColor = System.Drawing.Color.Empty;
                                        butUSB.UseVisualStyleBackColor = true;
                                        butLSB.BackColor = System.Drawing.Color.Empty;
                                        butLSB.UseVisualStyleBackColor = true;
                                        butCW.BackColor = System.Drawing.Color.Empty;
                                        butCW.UseVisualStyleBackColor = true;
                                        break;
                                    case "2":
                                        butFM.BackColor = System.Drawing.Color.Empty;
                                        butFM.UseVisualStyleBackColor = true;
                                        butAM.BackColor = System.Drawing.Color.Empty;
                                        butAM.UseVisualStyleBackColor = true;
                                        butSAH.BackColor = System.Drawing.Color.Yellow;
                                        butSAL.BackColor = System.Drawing.Color.Empty;
                                        butSAL.UseVisualStyleBackColor = true;
                                        butUSB.BackColor = System.Drawing.Color.Empty;
                                        butUSB.UseVisualStyleBackColor = true;
                                        butLSB.BackColor = System.Drawing.Color.Empty;
                                        butLSB.UseVisualStyleBackColor = true;
                                        butCW.BackColor = System.Drawing.Color.Empty;
                                        butCW.UseVisualStyleBackColor = true;
                                        break;
                                    case "3":
                                        butFM.BackColor = System.Drawing.Color.Empty;
                                        butFM.UseVisualStyleBackColor = true;
                                        butAM.BackColor = System.Drawing.Color.Empty;
                                        butAM.UseVisualStyleBackColor = true;
                                        butSAH.BackColor = System.Drawing.Color.Empty;
                                        butSAH.UseVisualStyleBackColor = true;
                                        butSAL.BackColor = System.Drawing.Color.Yellow;
                                        butUSB.BackColor = System.Drawing.Color.Empty;
                                        butUSB.UseVisualStyleBackColor = true;
                                        butLSB.BackColor = System.Drawing.Color.Empty;
                                        butLSB.UseVisualStyleBackColor = true;
                                        butCW.BackColor = System.Drawing.Color.Empty;
                                        butCW.UseVisualStyleBackColor = true;
                                        break;
                                    case "4":
                                        butFM.BackColor = System.Drawing.Color.Empty;
                                        butFM.UseVisualStyleBackColor = true;
                                        butAM.BackColor = System.Drawing.Color.Empty;
                                        butAM.UseVisualStyleBackColor = true;
                                        butSAH.BackColor = System.Drawing.Color.Empty;
                                        butSAH.UseVisualStyleBackColor = true;
                                        butSAL.BackColor = System.Drawing.Color.Empty;
                                        butSAL.UseVisualStyleBackColor = true;
                                        butUSB.BackColor = System.Drawing.Color.Yellow;
                                        butLSB.BackColor = System.Drawing.Color.Empty;
                                        butLSB.UseVisualStyleBackColor = true;
                                        butCW.BackColor = System.Drawing.Color.Empty;
                                        butCW.UseVisualStyleBackColor = true;
                                        break;
                                    case "5":
                                        butFM.BackColor = System.Drawing.Color.Empty;
                                        butFM.UseVisualStyleBackColor = true;
                                        butAM.BackColor = System.Drawing.Color.Empty;
                                        butAM.UseVisualStyleBackColor = true;
                                        butSAH.BackColor = System.Drawing.Color.Empty;
                                        butSAH.UseVisualStyleBackColor = true;
                                        butSAL.BackColor = System.Drawing.Color.Empty;
                                        butSAL.UseVisualStyleBackColor = true;
                                        butUSB.BackColor = System.Drawing.Color.Empty;
                                        butUSB.UseVisualStyleBackColor = true;
                                        butLSB.BackColor = System.Drawing.Color.Yellow;
                                        butCW.BackColor = System.Drawing.Color.Empty;
                                        butCW.UseVisualStyleBackColor = true;
                                        break;
                                    case "6":
                                        butFM.BackColor = System.Drawing.Color.Empty;
                                        butFM.UseVisualStyleBackColor = true;
                                        butAM.BackColor = System.Drawing.Color.Empty;
                                        butAM.UseVisualStyleBackColor = true;
                                        butSAH.BackColor = System.Drawing.Color.Empty;
                                        butSAH.UseVisualStyleBackColor = true;
                                        butSAL.BackColor = System.Drawing.Color.Empty;
                                        butSAL.UseVisualStyleBackColor = true;
                                        butUSB.BackColor = System.Drawing.Color.Empty;
                                        butUSB.UseVisualStyleBackColor = true;
                                        butLSB.BackColor = System.Drawing.Color.Empty;
                                        butLSB.UseVisualStyleBackColor = true;
                                        butCW.BackColor = System.Drawing.Color.Yellow;
                                        break;
                                }
                            }
                            else if (syncModestring.Substring(1, 1) == "0" && syncModestring.Substring(0, 1) == "0" && busytext.Visible == true)
                            {
                                // Reached when Auto is selected, no system is detected, and the
                                // busy label was just shown by this reply's squelch digit. The
                                // signal is then treated as FM for logging, and FM gets red text.
                                strDigitalmode = "FM";
                                // FM's red text is reset to black only in the final branch below.
                                // The analogue branch above never changes text colours.
                                butFM.ForeColor = System.Drawing.Color.Red;
                                butAM.ForeColor = System.Drawing.Color.Black;
                                butSAH.ForeColor = System.Drawing.Color.Black;
                                butSAL.ForeColor = System.Drawing.Color.Black;
                                butUSB.ForeColor = System.Drawing.Color.Black;
                                butLSB.ForeColor = System.Drawing.Color.Black;
                                butCW.ForeColor = System.Drawing.Color.Black;
                            }
                            else
                            {
                                // Every other digital or idle Auto reply returns all analogue
                                // buttons to their default look, with black FM text.
                                butFM.ForeColor = System.Drawing.Color.Black;
                                butFM.BackColor = System.Drawing.Color.Empty;
                                butFM.UseVisualStyleBackColor = true;
                                butAM.BackColor = System.Drawing.Color.Empty;
                                butAM.UseVisualStyleBackColor = true;
                                butSAH.BackColor = System.Drawing.Color.Empty;
                                butSAH.UseVisualStyleBackColor = true;
                                butSAL.BackColor = System.Drawing.Color.Empty;
                                butSAL.UseVisualStyleBackColor = true;
                                butUSB.BackColor = System.Drawing.Color.Empty;
                                butUSB.UseVisualStyleBackColor = true;
                                butLSB.BackColor = System.Drawing.Color.Empty;
                                butLSB.UseVisualStyleBackColor = true;
                                butCW.BackColor = System.Drawing.Color.Empty;
                                butCW.UseVisualStyleBackColor = true;
                            }
                        }
                        // Active-frequency logging applies only while a search or memory scan is
                        // running and the channel is busy.
                        if (booLogChanMode && busyflag)
                        {
                            // A changed frequency restarts the 2-second timer and records the new
                            // frequency.
                            if (strLogFreq.Trim() != freqDisplay.Text.Trim())
                            {
                                // intLastfreqchange is in milliseconds since midnight and comes
                                // from the same clock as the comparison below.
                                intLastfreqchange = System.DateTime.Now.TimeOfDay.TotalMilliseconds;
                                strLogFreq = freqDisplay.Text.Trim();
                            }
                            if (strLogFreq.Trim() == freqDisplay.Text.Trim())
                            {
                                // A frequency is logged only once it has stayed busy on the same
                                // frequency for more than 2000 ms. After that, every further
                                // status reply adds a new log entry.
                                if ((System.DateTime.Now.TimeOfDay.TotalMilliseconds - intLastfreqchange) > 2000)
                                {
                                    // For example, with a channel busy on one frequency from time
                                    // 0, status replies at 1000 and 2000 ms log nothing, and the
                                    // reply at 2100 ms adds the first entry. The meter value
                                    // passed is the clamped one set above.
                                    frmActiveLog.funcAddToLog(freqDisplay.Text, strDigitalmode, sigstrength.Value, syncModestring);
                                }
                            }
                        }
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    // Unlike the prefix tests above, this test and the three squelch tests after
                    // it search anywhere in the line, so a code also matches when other text comes
                    // before it.
                    if (strCmdRx.IndexOf("20AG") != -1)
                    {
                        // The volume is the two digits after "20AG". A value outside the trackbar
                        // range throws, and the reply is dropped by the catch.
                        voltrack.Value = (Convert.ToInt32(strCmdRx.Substring(strCmdRx.IndexOf("20AG") + 4, 2)));
                        // The label shows the value the trackbar accepted.
                        labVolLevel.Text = voltrack.Value.ToString();
                        // DoEvents repaints the trackbar at once, and the guard flag blocks any
                        // re-entry.
                        Application.DoEvents();
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    if (strCmdRx.IndexOf("20SQ") != -1)
                    {
                        // Any other digit leaves the buttons and strSqlMode unchanged.
                        switch (strCmdRx.Substring(strCmdRx.IndexOf("20SQ") + 4, 1))
                        {
                            case "0":
                                // Code 0 lights the auto button, 1 the noise button and 2 the
                                // level button.
                                butAutoSQL.BackColor = System.Drawing.Color.Yellow;
                                butNoiseSql.BackColor = System.Drawing.Color.Empty;
                                butNoiseSql.UseVisualStyleBackColor = true;
                                butLevelSql.BackColor = System.Drawing.Color.Empty;
                                butLevelSql.UseVisualStyleBackColor = true;
                                // strSqlMode records which squelch level ("L" or "N") the
                                // following replies may load into the shared slider.
                                strSqlMode = "A";
                                // Mode "A" matches neither "L" nor "N", so while this mode is set,
                                // incoming squelch-level replies leave the slider alone. The
                                // auto-squelch step at the end still sends level commands in this
                                // mode.
                                break;
                            case "1":
                                butNoiseSql.BackColor = System.Drawing.Color.Yellow;
                                butLevelSql.BackColor = System.Drawing.Color.Empty;
                                butLevelSql.UseVisualStyleBackColor = true;
                                butAutoSQL.BackColor = System.Drawing.Color.Empty;
                                butAutoSQL.UseVisualStyleBackColor = true;
                                strSqlMode = "N";
                                break;
                            case "2":
                                butLevelSql.BackColor = System.Drawing.Color.Yellow;
                                butNoiseSql.BackColor = System.Drawing.Color.Empty;
                                butNoiseSql.UseVisualStyleBackColor = true;
                                butAutoSQL.BackColor = System.Drawing.Color.Empty;
                                butAutoSQL.UseVisualStyleBackColor = true;
                                strSqlMode = "L";
                                break;
                        }
                        // DoEvents repaints the three buttons at once, and the guard flag blocks
                        // any re-entry.
                        Application.DoEvents();
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    if (strCmdRx.IndexOf("20LQ") != -1)
                    {
                        // sqltrack is shared by noise and level squelch, so a value is applied
                        // only when it matches the current squelch mode.
                        if (strSqlMode == "L")
                        {
                            // The two digits are converted and assigned directly. A value outside
                            // the trackbar's range throws, and the reply is dropped.
                            sqltrack.Value = (Convert.ToInt32(strCmdRx.Substring(strCmdRx.IndexOf("20LQ") + 4, 2)));
                            labSqlLevel.Text = sqltrack.Value.ToString();
                            Application.DoEvents();
                        }
                    }
                }
                if (strCmdRx.Length >= 4)
                {
                    if (strCmdRx.IndexOf("20NQ") != -1)
                    {
                        if (strSqlMode == "N")
                        {
                            // This works like the level reply, but only while noise squelch is
                            // selected.
                            sqltrack.Value = (Convert.ToInt32(strCmdRx.Substring(strCmdRx.IndexOf("20NQ") + 4, 2)));
                            labSqlLevel.Text = sqltrack.Value.ToString();
                            Application.DoEvents();
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 3)
                {
                    // A memory-bank description reply. Without " TT" nothing is stored.
                    if (strCmdRx.Substring(0, 4) == "20MW")
                    {
                        if (strCmdRx.IndexOf(" TT") != -1)
                        {
                            // The name is always 12 characters including any padding, and bankname
                            // stores it untrimmed.
                            string name = strCmdRx.Substring(strCmdRx.IndexOf(" TT") + 3, 12);
                            // num keeps the two digits as text, for example "03".
                            string num = strCmdRx.Substring(4, 2);
                            // The digits are placed into the filter expression as they stand, so
                            // "03" filters on bank = 03.
                            DataRow r = dtaMembanks.Select("bank = " + num).FirstOrDefault();
                            // "20MW" fills one memory bank row. Select must find the bank, or the
                            // indexer throws and the reply is dropped.
                            r["memempty"] = true;
                            r["bankname"] = name;
                            // The combo text is the two-digit bank, then ": ", then the
                            // 12-character name.
                            r["banknamecombo"] = num.ToString().PadLeft(2, '0') + ": " + name;
                            ListViewItem item1 = new ListViewItem();
                            // The list text trims the name. For example, bank "03" with a padded
                            // name shows "[03] " followed by the name without its padding.
                            item1.Text = "[" + num + "] " + name.Trim().ToString();
                            // The Tag keeps the two-digit bank string.
                            item1.Tag = num;
                            listbanksscan.ItemChecked -= new System.Windows.Forms.ItemCheckedEventHandler(Listbanksscan_ItemChecked);
                            // Each reply appends an item, so receiving the same bank twice gives
                            // two list entries.
                            listbanksscan.Items.Add(item1);
                            listbanksscan.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(Listbanksscan_ItemChecked);
                            // The bank combo is left with no selection after each bank reply.
                            comboMemBank.SelectedIndex = -1;
                        }
                    }
                }
                if (strCmdRx.Trim().Length > 3)
                {
                    if (strCmdRx.Substring(0, 4) == "20SE")
                    {
                        // Bank digits are read from just after the prefix. The lower and upper
                        // limits, step, mode and name follow their space-prefixed markers at fixed
                        // widths of 10, 10, 6, 2 and 8.
                        string num = strCmdRx.Substring(strCmdRx.IndexOf("20SE") + 4, 2);
                        string freq1 = strCmdRx.Substring(strCmdRx.IndexOf(" SL") + 3, 10);
                        string freq2 = strCmdRx.Substring(strCmdRx.IndexOf(" SU") + 3, 10);
                        string step = strCmdRx.Substring(strCmdRx.IndexOf(" ST") + 3, 6);
                        // The offset of 4 skips the space, the two marker letters and one more
                        // character. mode therefore keeps the two characters the switch below
                        // matches, such as "F0" or "70".
                        string mode = strCmdRx.Substring(strCmdRx.IndexOf(" MD") + 4, 2);
                        string name = strCmdRx.Substring(strCmdRx.IndexOf(" TT") + 3, 8);
                        // If a second "20SE" appears inside the same line, two replies have run
                        // together. The line is only written to the console and not parsed.
                        if (strCmdRx.Substring(5, strCmdRx.Length - 5).IndexOf("20SE") >= 0)
                        {
                            // Nothing from this line is applied, and focus still moves to
                            // dummyCombo afterwards.
                            Console.WriteLine(strCmdRx);
                        }
                        else
                        {
                            // The list text shows the name and both limits. "0145.50000" becomes
                            // "145.5" because the "####.#####" format drops leading and trailing
                            // zeros.
                            ListViewItem item1 = new ListViewItem();
                            // A frequency such as "0145.50000" is formatted as "145.5" in the list
                            // text.
                            item1.Text = "[" + num + "] " + name.Trim().ToString() + " (" + Convert.ToDecimal(freq1, CultureInfo.GetCultureInfo("en")).ToString("####.#####").Trim() + "Mhz to " + Convert.ToDecimal(freq2, CultureInfo.GetCultureInfo("en")).ToString("####.#####").Trim() + "Mhz)";
                            // The Tag holds the two-digit bank string. "20SG" ticks items by
                            // position, so positions match banks only when these replies arrive in
                            // order from 00.
                            item1.Tag = num;
                            listBanks.ItemChecked -= new System.Windows.Forms.ItemCheckedEventHandler(listBanks_ItemChecked);
                            // Appending with the handler detached keeps the new item from firing
                            // listBanks_ItemChecked.
                            listBanks.Items.Add(item1);
                            listBanks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(listBanks_ItemChecked);
                            // The bank number is used directly as a row index into cmbBankPass and
                            // gridSeachbank, so those must already hold enough rows.
                            cmbBankPass.Items[Convert.ToInt32(num)] = num + " " + name.Trim() + "   (" + freq1 + " > " + freq2 + ")";
                            // For example, bank "07" fills row 7 of gridSeachbank and item 7 of
                            // cmbBankPass. A number beyond their counts throws, and the outer
                            // catch drops the reply.
                            gridSeachbank.Rows[Convert.ToInt32(num)].HeaderCell.Value = num;
                            gridSeachbank.Rows[Convert.ToInt32(num)].Cells[1].Value = freq1;
                            gridSeachbank.Rows[Convert.ToInt32(num)].Cells[2].Value = freq2;
                            gridSeachbank.Rows[Convert.ToInt32(num)].Cells[3].Value = step;
                            // Cell 0 holds the trimmed name, cells 1 and 2 the raw ten-character
                            // limits, and cell 3 the raw step.
                            gridSeachbank.Rows[Convert.ToInt32(num)].Cells[0].Value = name.Trim();
                            // A mode code with no case here leaves that grid cell as it was, and
                            // that old value is also copied into the scope row.
                            switch (mode)
                            {
                                // Both "00" and "01" are shown as "Auto".
                                case "00":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "Auto";
                                    break;
                                case "01":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "Auto";
                                    break;
                                case "10":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "D-Star";
                                    break;
                                case "20":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "Yaesu";
                                    break;
                                case "30":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value ="Alinco";
                                    break;
                                case "40":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "NXDN";
                                    break;
                                case "50":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "P-25";
                                    break;
                                case "60":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "dPMR";
                                    break;
                                case "70":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "DMR";
                                    break;
                                case "90":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "Tetra-TC";
                                    break;
                                case "80":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "Tetra-DM";
                                    break;
                                case "F0":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "FM";
                                    break;
                                case "F1":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "AM";
                                    break;
                                case "F2":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "SAH";
                                    break;
                                case "F3":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "SAL";
                                    break;
                                case "F4":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "USB";
                                    break;
                                case "F5":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "LSB";
                                    break;
                                case "F6":
                                    gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value = "CW";
                                    break;
                            }

                            // A new row is added for every "20SE" reply, with no check for an
                            // existing row of the same bank.
                            DataRow drNew = frmFreqScope.dtSearch.NewRow();

                            drNew["Tag"] = name.Trim();
                            // The "#.#####" format drops leading and trailing zeros, so
                            // "0145.50000" gives "145.5Mhz".
                            drNew["From"] = Convert.ToDecimal(freq1, CultureInfo.GetCultureInfo("en")).ToString("#.#####") + "Mhz";
                            drNew["To"] = Convert.ToDecimal(freq2, CultureInfo.GetCultureInfo("en")).ToString("#.#####") + "Mhz";
                            // The scope row therefore shows the same mode text as the grid.
                            drNew["Mode"] = gridSeachbank.Rows[Convert.ToInt32(num)].Cells[4].Value;
                            // For example, a step of "012.50" gives "12.5Khz". The raw text is
                            // kept in Stepnum.
                            drNew["Step"] = Convert.ToDecimal(step, CultureInfo.GetCultureInfo("en")).ToString("#.##") + "Khz";
                            // Fromnum and Tonum hold the same numbers as From and To, but without
                            // the unit text.
                            drNew["Fromnum"] = Convert.ToDecimal(freq1, CultureInfo.GetCultureInfo("en")).ToString("#.#####");
                            drNew["Tonum"] = Convert.ToDecimal(freq2, CultureInfo.GetCultureInfo("en")).ToString("#.#####");
                            drNew["Stepnum"] = step;

                            // The row becomes part of frmFreqScope.dtSearch as soon as it is added
                            // here.
                            frmFreqScope.dtSearch.Rows.Add(drNew);
                        }
                        // Focus is moved off the edited controls, onto dummyCombo.
                        dummyCombo.Focus();
                    }
                }
                if (strCmdRx.Length > 3)
                {
                    // Both the "21" lines of a listing and the closing "20" line update the memory
                    // table and the progress bar.
                    if (strCmdRx.Substring(0, 4) == "21MX" || strCmdRx.Substring(0, 4) == "20MX")
                    {
                        // The progress bar counts banks from 1. Bank 39 is the last one, and once
                        // it arrives the memory controls are enabled.
                        progbarLoadingMem.Value = Convert.ToInt16(strCmdRx.Substring(4, 2)) + 1;
                        // A line without " RF" only advances the progress bar and, for bank 39,
                        // finishes loading.
                        if (strCmdRx.IndexOf(" RF") != -1)
                        {
                            // Exactly one row must match the bank and channel. Zero matches or
                            // duplicates show a message, and nothing is updated.
                            var rows = dtaMemchans.Select("bank = " + Convert.ToInt16(strCmdRx.Substring(4, 2)).ToString() + " AND mem = " + Convert.ToInt16(strCmdRx.Substring(6, 2)).ToString());
                            // Convert.ToInt16 drops leading zeros, so the filter reads, for
                            // example, "bank = 3 AND mem = 12".
                            if (rows.Count() == 1)
                            {
                                // The name runs from after " TT" to the end of the line and is
                                // trimmed, unlike the fixed 12-character names of "20MW".
                                rows[0]["name"] = strCmdRx.Substring(strCmdRx.IndexOf(" TT") + 3).Trim();
                                // freq stores the ten characters as text, leading zeros included.
                                rows[0]["freq"] = strCmdRx.Substring(strCmdRx.IndexOf(" RF") + 3, 10);
                                // The same offset rule as "20SE" applies: the character directly
                                // after " MD" is skipped and the next two are stored.
                                rows[0]["mode"] = strCmdRx.Substring(strCmdRx.IndexOf(" MD") + 4, 2);
                                // pass is true only when the character after " MP" is "1".
                                rows[0]["pass"] = strCmdRx.Substring(strCmdRx.IndexOf(" MP") + 3, 1) == "1";
                                // The step is left-padded to 6 characters. For example, "12.5"
                                // becomes "0012.5".
                                rows[0]["step"] = strCmdRx.Substring(strCmdRx.IndexOf(" ST") + 3, 6).Trim().PadLeft(6,'0');
                                // Rows loaded from the receiver are marked not dirty, so they are
                                // not written back as edits.
                                rows[0]["rowdirty"] = false;
                            } else
                            {
                                // MessageBox.Show runs a message loop while it is open. Unlike
                                // during the firmware dialog, the timers keep running here, and
                                // their ticks return at once because the guard flag is still set.
                                MessageBox.Show("Problem with Memories");
                            }
                        }
                        // This runs whether or not the line carried a channel, so the closing line
                        // for bank 39 also completes loading.
                        if (Convert.ToInt16(strCmdRx.Substring(4, 2)) == 39)
                        {
                            // Loading is finished: the progress controls are hidden and the memory
                            // controls become usable.
                            progbarLoadingMem.Visible = false;
                            toolLoadingLabel.Visible = false;
                            labCursortuning.Visible = true;
                            butMemMan.Enabled = true;
                            // booMemValid marks the memory table as fully loaded.
                            booMemValid = true;
                            butTSCTCSS.Visible = true;
                        }
                    }
                }

                // This is the normal exit path, reached when no branch returned early and nothing
                // threw.
                if (retcommands.Count > 0)
                {
                    if (booDebugOn) frmDebugWindow1.funcAddRxData(retcommands[0]);
                    // A blank line skips the prefix check but is still removed.
                    if (strCmdRx.Trim() != "")
                    {
                        // Replies that do not start with 10, 20 or 21 are logged for diagnosis but
                        // still removed.
                        if (strCmdRx.Substring(0, 2) != "10" && strCmdRx.Substring(0, 2) != "20" && strCmdRx.Substring(0, 2) != "21")
                        {
                            // The prefix check reads two characters, so a one-character line
                            // throws here and is removed by the catch instead.
                            frmDebugWindow1.funcErrorLog("Command not 10 or 20/1: " + retcommands[0] + " " + System.DateTime.Now.ToString("dd MMMM yy H:mm:ss"));
                            SharedFuncs.AddToLog("Command not 10 or 20 / 1: " + strCmdRx);
                        }
                    }
                    // At most one reply is removed per tick on any path, so a queue of n replies
                    // needs at least n ticks.
                    retcommands.RemoveAt(0);
                }
            }
            catch (System.Exception ex)
            {
                // The log entry includes the text of the reply that failed.
                SharedFuncs.AddToLog(ex.Message + " - Ox73429873  Main Loop command: " + strCmdRx);
                // A reply that throws while being parsed is removed, so it cannot stall the queue.
                // Anything already applied before the exception stays.
                retcommands.RemoveAt(0);
            }
            // Auto squelch runs while butSqlHard is hidden. Every 100 ms, if the channel is busy,
            // the squelch goes up by one, to a maximum of 99. The first quiet check shows
            // butSqlHard, which stops the stepping.
            if (!butSqlHard.Visible)
            {
                // dtLastAutoSql is in milliseconds since midnight and is reset after each check,
                // so checks happen at most once per 100 ms however often the timer ticks.
                if (((DateTime.Now.TimeOfDay.TotalMilliseconds - dtLastAutoSql) > 100))
                {
                    // busytext reflects the squelch digit of the last status reply, so the squelch
                    // is raised only while that reply reported a busy channel.
                    if (busytext.Visible)
                    {
                        // At 99 the value stops rising, but the check keeps running until a quiet
                        // check shows butSqlHard.
                        if (sqltrack.Value < 99)
                        {
                            // For example, in level or auto mode, a value of 41 becomes 42 and
                            // "LQ42\r" is queued. Values below 10 are sent with a single digit,
                            // such as "LQ7\r".
                            sqltrack.Value++;
                            // If strSqlMode is none of "L", "A" or "N", sendCommand stays empty,
                            // and an empty command is passed to AddSendCommand.
                            string sendCommand = "";
                            // Auto mode is stepped with the level-squelch command. Noise mode uses
                            // NQ.
                            if (strSqlMode == "L" || strSqlMode == "A")
                            {
                                sendCommand = "LQ" + sqltrack.Value + "\r";
                            }
                            if (strSqlMode == "N")
                            {
                                sendCommand = "NQ" + sqltrack.Value + "\r";
                            }
                            // The label is updated before the command is queued, and DoEvents
                            // repaints the slider and label at once.
                            labSqlLevel.Text = sqltrack.Value.ToString();
                            Application.DoEvents();
                            AddSendCommand(sendCommand, false, 0, false);
                        }
                    }
                    else
                    {
                        // The first check without a busy signal ends the stepping, and the last
                        // value sent stays in effect.
                        butSqlHard.Visible = true;
                    }
                    // The 100 ms interval is reset even when nothing was sent.
                    dtLastAutoSql = (DateTime.Now.TimeOfDay.TotalMilliseconds);
                }
            }
            // The flag is cleared only after the auto-squelch step, so that step is also protected
            // against re-entry through its DoEvents call.
            booInProcessList = false;
        }
    }
}
