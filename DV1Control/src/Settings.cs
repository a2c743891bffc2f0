using System;
using System.Windows.Forms;
using CSCore.CoreAudioAPI;

namespace DV1_Control
{
    public partial class Settings : Form
    {
        /// <summary>
        /// Owning main form, assigned by Form1 before the dialog is shown.
        /// </summary>
        public Form1 frm1Handle;

        public Settings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the tab the window opens on. Tab 1 holds Lat/Long, which frequency info needs.
        /// </summary>
        public void SetTab(int iTab)
        {
            tabSettings.SelectedIndex = iTab;
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            cmbAutoStart.SelectedIndex = Math.Max(0, cmbAutoStart.Items.IndexOf(SharedF.SharedFuncs.regRead("Settings", "AutoStart")));
            txtDataFilePath.Text = SharedF.SharedFuncs.regRead("Settings", "DataFilePath");
            // Empty values keep the designer defaults (the map window's own zoom is 9).
            if (SharedF.SharedFuncs.regRead("Settings", "MapZoom").Trim().Length > 0)
            {
                numMapZoom.Value = Convert.ToInt32(SharedF.SharedFuncs.regRead("Settings", "MapZoom").Trim());
            }
            if (SharedF.SharedFuncs.regRead("Settings", "MouseSpeed").Trim().Length > 0)
            {
                numMouseSpeed.Value = Convert.ToInt32(SharedF.SharedFuncs.regRead("Settings", "MouseSpeed").Trim());
            }
            txtLat.Text = SharedF.SharedFuncs.regRead("Settings", "Lat");
            txtLong.Text = SharedF.SharedFuncs.regRead("Settings", "Long");
            txtNGR.Text = SharedF.SharedFuncs.regRead("Settings", "NGR");
            chkNGRRestrict.Checked = SharedF.SharedFuncs.regRead("Settings", "NGRRestrict") == "1";
            cmbWaveIn.Text = SharedF.SharedFuncs.regRead("Settings", "RecordWaveIn");
            cmbWaveOut.Text = SharedF.SharedFuncs.regRead("Settings", "RecordWaveOut");

            // The devices are listed by the FriendlyName that SharedFuncs matches the saved names
            // against. A saved device that is not active now still shows as typed text.
            try
            {
                foreach (var device in new MMDeviceEnumerator().EnumAudioEndpoints(DataFlow.Capture, DeviceState.Active))
                {
                    cmbWaveIn.Items.Add(device.FriendlyName);
                }
                foreach (var device in new MMDeviceEnumerator().EnumAudioEndpoints(DataFlow.Render, DeviceState.Active))
                {
                    cmbWaveOut.Items.Add(device.FriendlyName);
                }
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - Settings_Load");
            }
        }

        private void butBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
            dlgFolder.SelectedPath = txtDataFilePath.Text.Trim();
            if (dlgFolder.ShowDialog() == DialogResult.OK)
            {
                txtDataFilePath.Text = dlgFolder.SelectedPath;
            }
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // AutoStart is compared as "Server" or "Client" when the program starts; "None" is
            // neither.
            SharedF.SharedFuncs.regWrite("Settings", "AutoStart", cmbAutoStart.Text);
            SharedF.SharedFuncs.regWrite("Settings", "DataFilePath", txtDataFilePath.Text.Trim());
            SharedF.SharedFuncs.regWrite("Settings", "MapZoom", numMapZoom.Value.ToString("0"));
            SharedF.SharedFuncs.regWrite("Settings", "MouseSpeed", numMouseSpeed.Value.ToString("0"));
            SharedF.SharedFuncs.regWrite("Settings", "Lat", txtLat.Text.Trim());
            SharedF.SharedFuncs.regWrite("Settings", "Long", txtLong.Text.Trim());
            SharedF.SharedFuncs.regWrite("Settings", "NGR", txtNGR.Text.Trim());
            SharedF.SharedFuncs.regWrite("Settings", "NGRRestrict", chkNGRRestrict.Checked ? "1" : "0");
            SharedF.SharedFuncs.regWrite("Settings", "RecordWaveIn", cmbWaveIn.Text.Trim());
            SharedF.SharedFuncs.regWrite("Settings", "RecordWaveOut", cmbWaveOut.Text.Trim());
            Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
