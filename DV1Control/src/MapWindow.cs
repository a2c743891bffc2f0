/*
 * Shows a map built on GMap.NET with OpenStreetMap tiles, centred on a home position read from the
 * Settings registry values Lat and Long. Callers add a home pin and labelled points to the overlay
 * "markers" and heading-oriented aircraft icons to "airmarkers", and funcClearPoints swaps in a
 * fresh points overlay. While Auto Zoom is checked, each added point or pin refits the view to
 * "markers". The aircraft overlay is on the map only while the Aircraft box is checked, which also
 * runs a 5-second timer. Arrow and plus/minus keys pan and zoom, and the window's bounds are saved
 * to the registry when it closes.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using SharedF;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Timers;
using System.Windows.Forms;

namespace DV1_Control
{
    public partial class MapWindow : Form
    {
        public MapWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rotates about the top-left corner, not the centre, on a canvas the same size as the
        /// source, so any part of the turned image that lands outside that rectangle is cut off.
        /// The caller owns and must dispose the returned bitmap.
        /// </summary>
        public Bitmap RotateImage(System.Drawing.Image image, float angle)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            var rotatedImage = new Bitmap(image.Width, image.Height);
            rotatedImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (Graphics gfx = Graphics.FromImage(rotatedImage))
            {
                gfx.RotateTransform(angle);
                gfx.DrawImage(image, new PointF(0, 0));
            }

            return rotatedImage;
        }

        /// <summary>
        /// Picks one of eight icons from the heading, puts the marker at the given point with Ptext
        /// as its label and ttText as a black-and-white hover tooltip, and adds it to airmarkers.
        /// It does not zoom or refit the map. Any failure, such as a missing image file or a
        /// heading outside the Int16 range, is logged and no marker is added.
        /// </summary>
        public void funcAddAircraft(double nLat, double nLong, string Ptext, string ttText, string Heading)
        {
            try
            {
                Bitmap marker;

                // The if/else chain below has no final else, so marker needs a value here to be
                // definitely assigned where the label is built. This bitmap is disposed unused.
                marker = new Bitmap(@"HTML\aircraft.png");

                short val = 0;

                // Non-numeric headings leave val at 0 and get the north icon. Convert.ToInt16
                // rounds to the nearest whole number, with halves going to the even one, so "22.5"
                // becomes 22 and takes the 22–67 branch.
                if (Heading.IsNumeric()) { val = Convert.ToInt16(Convert.ToDouble(Heading)); }

                // Every heading takes one of the branches below, each loading its own image.
                marker.Dispose();

                // Each 45-degree sector is centred on a compass point. The rotations treat
                // aircraft.png as pointing at 90 and aircraft45.png at 45, with each clockwise
                // quarter turn adding 90. For example, 0 turns aircraft.png 270 degrees, and 200
                // turns it 90 degrees to give 180.
                if (val >= 337 || val < 22)
                {
                    marker = new Bitmap(@"HTML\aircraft.png");
                    marker.RotateFlip(RotateFlipType.Rotate270FlipNone);
                } else if (val >= 22 && val < 67)
                {
                    marker = new Bitmap(@"HTML\aircraft45.png");
                } else if (val >= 67 && val < 112)
                {
                    marker = new Bitmap(@"HTML\aircraft.png");
                } else if (val >= 112 && val < 157)
                {
                    marker = new Bitmap(@"HTML\aircraft45.png");
                    marker.RotateFlip(RotateFlipType.Rotate90FlipNone);
                } else if (val >= 157 && val < 202)
                {
                    marker = new Bitmap(@"HTML\aircraft.png");
                    marker.RotateFlip(RotateFlipType.Rotate90FlipNone);
                } else if (val >= 202 && val < 247)
                {
                    marker = new Bitmap(@"HTML\aircraft45.png");
                    marker.RotateFlip(RotateFlipType.Rotate180FlipNone);
                } else if (val >= 247 && val < 292)
                {
                    marker = new Bitmap(@"HTML\aircraft.png");
                    marker.RotateFlip(RotateFlipType.Rotate180FlipNone);
                } else if (val >= 292 && val < 337)
                {
                    marker = new Bitmap(@"HTML\aircraft45.png");
                    marker.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }

                // The constructor also receives this form and the points overlay markers, but the
                // marker itself is added to airmarkers below.
                GmapMarkerWithLabelAir label = new GmapMarkerWithLabelAir(new PointLatLng(nLat, nLong), Ptext, marker, this, markers);

                MarkerTooltipMode tooltipMode = MarkerTooltipMode.OnMouseOver;
                label.ToolTip = new GMap.NET.WindowsForms.ToolTips.GMapRoundedToolTip(label);

                label.ToolTipMode = tooltipMode;

                Brush ttBrush = new SolidBrush(Color.Black);
                label.ToolTip.Fill = ttBrush;

                Brush BoldFore = new SolidBrush(Color.White);
                label.ToolTip.Foreground = BoldFore;

                label.ToolTipText = ttText;


                airmarkers.Markers.Add(label);

            }
            catch (Exception ex)
            {
                SharedFuncs.AddToLog(ex.Message + " - 0x8374928");
              }


        }

        /// <summary>
        /// KeyPreview is on, so returning false for these keys lets MapWindow_KeyDown pan the map
        /// with them.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                //Something that should cancel our dialog
                case Keys.Escape:
                    return false;
                //Needed because otherwise we would move the focus to another control
                case Keys.Left:
                    return false;
                case Keys.Right:
                    return false;
                case Keys.Up:
                    return false;
                case Keys.Down:
                    return false;
                default:
                    //Always needed to keep standart behavior for TAB Beharvior and mnemonics 
                    //(like '&File' in the MainMenu)
                    return base.ProcessDialogKey(keyData);
            }
        }

        bool inAir = false;
        private void OnAirTimedEvent(Object source, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Elapsed is raised on a thread-pool thread, not the UI thread. The timer stays disabled
        /// until the Aircraft box is checked.
        /// </summary>
        System.Timers.Timer timerAir = new System.Timers.Timer();


        /// <summary>
        /// If a registry value is missing or will not parse, the exception is logged and the rest
        /// of the setup, including adding the markers overlay, is skipped.
        /// </summary>
        private void MapWindow_Load(object sender, EventArgs e)
        {
            

            timerAir.Interval = 5000;
            timerAir.Elapsed += new ElapsedEventHandler(OnAirTimedEvent);
            timerAir.AutoReset = true;
            timerAir.Enabled = false;
           

            try
            {

                // The "en" culture makes '.' the decimal separator whatever the system locale is,
                // so "51.5" reads as 51.5.
                double Latitude = Convert.ToDouble(SharedFuncs.regRead("Settings", "Lat"), CultureInfo.GetCultureInfo("en"));
                double Longitude = Convert.ToDouble(SharedFuncs.regRead("Settings", "Long"), CultureInfo.GetCultureInfo("en"));

                GMap.NET.MapProviders.BingMapProvider.Instance.ClientKey = "YOUR_BING_MAPS_KEY";
                GMap.NET.MapProviders.BingOSMapProvider.Instance.ClientKey = "YOUR_BING_MAPS_KEY";

                GMap.NET.GMaps.Instance.Mode = GMap.NET.AccessMode.ServerAndCache;
                gMapControl1.MapProvider = GMap.NET.MapProviders.OpenStreetMapProvider.Instance;
                gMapControl1.Position = new PointLatLng(Latitude, Longitude);
                // The designer left MinZoom and MaxZoom both at 2, so the range is widened first
                // so that the zoom of 9 set next falls inside it.
                gMapControl1.MinZoom = 2;
                gMapControl1.MaxZoom = 18;
                gMapControl1.Zoom = 9;
                gMapControl1.DragButton = System.Windows.Forms.MouseButtons.Left;
                gMapControl1.MapScaleInfoEnabled = true;
                gMapControl1.MapScaleInfoPosition = GMap.NET.WindowsForms.MapScaleInfoPosition.Top;
                gMapControl1.ShowCenter = false;

               


                gMapControl1.Overlays.Add(markers);

            }
            catch (Exception ex)
            {
                SharedFuncs.AddToLog(ex.Message + " - 0x8412060");
               }

        }

        /// <summary>
        /// Reads the home position again on every call and adds a new pin each time. Calling it
        /// twice without funcClearPoints leaves two pins.
        /// </summary>
        public void funcAddHomePin()
        {
            try
            {

                double Latitude = Convert.ToDouble(SharedFuncs.regRead("Settings", "Lat"), CultureInfo.GetCultureInfo("en"));
                double Longitude = Convert.ToDouble(SharedFuncs.regRead("Settings", "Long"), CultureInfo.GetCultureInfo("en"));

                string MapZoom = SharedFuncs.regRead("Settings", "MapZoom").Trim();

                // The image path is relative to the working directory.
                GMapMarker marker = new GMap.NET.WindowsForms.Markers.GMarkerGoogle(new PointLatLng(Latitude, Longitude), new Bitmap("HTML/homeicon.jpg"));

                markers.Markers.Add(marker);
                // The window's load and funcClearPoints have usually put the overlay on the map.
                if (!gMapControl1.Overlays.Contains(markers))
                {
                    gMapControl1.Overlays.Add(markers);
                }

                if (chkAutoZoom.Checked)
                {
                    // Fits the view to every marker in the overlay whose Id is "markers", so it
                    // includes the home pin and all points.
                    gMapControl1.ZoomAndCenterMarkers("markers");
                }

            }
            catch (Exception ex)
            {
                SharedFuncs.AddToLog(ex.Message + " - 0x8412060");
              }

        }

        /// <summary>
        /// Uses the same tooltip styling as funcAddAircraft but a stock red marker. It goes into
        /// the points overlay, so auto-fit and funcClearPoints both take it into account.
        /// </summary>
        public void funcAddPoint(double nLat, double nLong, string Ptext, string ttText)
        {
            try
            {

				GmapMarkerWithLabel label = new GmapMarkerWithLabel(new PointLatLng(nLat, nLong), Ptext, GMarkerGoogleType.red_small, this, markers);
                
				MarkerTooltipMode tooltipMode = MarkerTooltipMode.OnMouseOver;
                label.ToolTip = new GMap.NET.WindowsForms.ToolTips.GMapRoundedToolTip(label);

                label.ToolTipMode = tooltipMode;

                Brush ttBrush = new SolidBrush(Color.Black);
                label.ToolTip.Fill = ttBrush;

                Brush BoldFore = new SolidBrush(Color.White);
                label.ToolTip.Foreground = BoldFore;

                label.ToolTipText = ttText;


                markers.Markers.Add(label);

                if (chkAutoZoom.Checked)
                {
                    gMapControl1.ZoomAndCenterMarkers("markers");
                }

            }
            catch (Exception ex)
            {
                SharedFuncs.AddToLog(ex.Message + " - 0x8374928");
              }

        }

        /// <summary>
        /// Only the points overlay is replaced. Aircraft markers in airmarkers stay until the
        /// Aircraft box is unchecked.
        /// </summary>
        public void funcClearPoints()
        {
            try
            {
                
                markers.Markers.Clear();
                gMapControl1.Overlays.Remove(markers);
                markers = null;
				// The replacement overlay keeps the Id "markers" so the auto-fit calls can still
				// find it by name. It takes the old one's place on the map, so points added
				// before the next home pin show.
				markers = new GMapOverlay("markers");
                gMapControl1.Overlays.Add(markers);
			}
            catch (Exception ex)
            {
                SharedFuncs.AddToLog(ex.Message + " - 0x8302928");
              }

        }

        public void funcZoom()
        {
        }

        private void gMapControl1_Load(object sender, EventArgs e)
        {

        }

        private void gMapControl1_KeyDown(object sender, KeyEventArgs e)
        {


        }

        /// <summary>
        /// Pans by a step in degrees that shrinks as zoom grows. For example, at zoom 9 an arrow
        /// key moves 0.01 degrees, and at zoom 3 it moves 0.5. A zoom of 0 or below matches no band
        /// and keeps the 0.01 default.
        /// </summary>
        private void MapWindow_KeyDown(object sender, KeyEventArgs e)
        {
            double moveby = 0.01;

            if (gMapControl1.Zoom > 0 && gMapControl1.Zoom < 2)
            {
                moveby = 1;
            }
            else if (gMapControl1.Zoom >= 2 && gMapControl1.Zoom < 4)
            {
                moveby = 0.5;
            }
            else if (gMapControl1.Zoom >= 4 && gMapControl1.Zoom < 6)
            {
                moveby = 0.1;
            }
            else if (gMapControl1.Zoom >= 6 && gMapControl1.Zoom < 8)
            {
                moveby = 0.05;
            }
            else if (gMapControl1.Zoom >= 8 && gMapControl1.Zoom < 10)
            {
                moveby = 0.01;
            }
            else if (gMapControl1.Zoom >= 10 && gMapControl1.Zoom < 12)
            {
                moveby = 0.005;
            }
            else if (gMapControl1.Zoom >= 12 && gMapControl1.Zoom < 14)
            {
                moveby = 0.001;
            }
            else if (gMapControl1.Zoom >= 14 && gMapControl1.Zoom < 16)
            {
                moveby = 0.0005;
            }
            else if (gMapControl1.Zoom >= 16)
            {
                moveby = 0.0005;
            }


            // Key names are compared as upper-case strings, so Keys.Oemplus becomes "OEMPLUS" and
            // the Up arrow becomes "UP".
            if (e.KeyCode.ToString().ToUpper() == "OEMPLUS")
            {
                gMapControl1.Zoom = gMapControl1.Zoom + 1;
            }

            if (e.KeyCode.ToString().ToUpper() == "OEMMINUS")
            {
                gMapControl1.Zoom = gMapControl1.Zoom - 1;
            }


            if (e.KeyCode.ToString().ToUpper() == "UP")
            {

                PointLatLng thePoint = gMapControl1.Position;
                // Raising the latitude moves the view north. The left and right keys change the
                // longitude by the same step.
                thePoint.Lat = thePoint.Lat + moveby;

                gMapControl1.Position = thePoint;
            }

            if (e.KeyCode.ToString().ToUpper() == "DOWN")
            {


                PointLatLng thePoint = gMapControl1.Position;
                thePoint.Lat = thePoint.Lat - moveby;

                gMapControl1.Position = thePoint;
            }

            if (e.KeyCode.ToString().ToUpper() == "LEFT")
            {

                PointLatLng thePoint = gMapControl1.Position;
                thePoint.Lng = thePoint.Lng - moveby;

                gMapControl1.Position = thePoint;
            }

            if (e.KeyCode.ToString().ToUpper() == "RIGHT")
            {

                PointLatLng thePoint = gMapControl1.Position;
                thePoint.Lng = thePoint.Lng + moveby;

                gMapControl1.Position = thePoint;
            }

        }

        private void chkAutoZoom_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box refits to the current points at once, and points added later refit
            // as they arrive. Unchecking it returns to zoom 9 at the registry home position.
            if (chkAutoZoom.Checked)
            {
                 gMapControl1.ZoomAndCenterMarkers("markers");
            }
            else
            {
                gMapControl1.Zoom = 9;

                double Latitude = Convert.ToDouble(SharedFuncs.regRead("Settings", "Lat"), CultureInfo.GetCultureInfo("en"));
                double Longitude = Convert.ToDouble(SharedFuncs.regRead("Settings", "Long"), CultureInfo.GetCultureInfo("en"));

                gMapControl1.Position = new PointLatLng(Latitude, Longitude);

            }
        }

        private void MapWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is not reopened; the next map is a new window with its own timer.
            timerAir.Dispose();
            // Bounds are stored as plain integer strings under the Windows registry key.
            SharedFuncs.regWrite("Windows", "MapTop", this.Top.ToString());
            SharedFuncs.regWrite("Windows", "MapLeft", this.Left.ToString());
            SharedFuncs.regWrite("Windows", "MapWidth", this.Width.ToString());
            SharedFuncs.regWrite("Windows", "MapHeight", this.Height.ToString());
        }

        private void mapZoomIn_Click(object sender, EventArgs e)
        {
            // Each click changes the zoom by one whole level, the same as the plus and minus keys.
            gMapControl1.Zoom = gMapControl1.Zoom + 1;
        }

        private void mapZoomOut_Click(object sender, EventArgs e)
        {
            gMapControl1.Zoom = gMapControl1.Zoom - 1;
        }

        private void chkAir_CheckedChanged(object sender, EventArgs e)
        {
            

            // Adding the overlay shows the aircraft markers collected so far. Unchecking removes
            // the overlay, stops the timer and empties airmarkers, so the next check starts with
            // no aircraft.
            if (chkAir.Checked == true)
            {
                gMapControl1.Overlays.Add(airmarkers);

       

                timerAir.Enabled = true;

            }
            else
            {
                gMapControl1.Overlays.Remove(airmarkers);

          

                timerAir.Enabled = false;

                airmarkers.Markers.Clear();
           
            }


        }
    }
}
