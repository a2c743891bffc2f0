using GMap.NET;
using GMap.NET.WindowsForms;
using System.Drawing;

namespace DV1_Control
{
    /// <summary>
    /// An aircraft image centred on its position, with its caption on a white box to its right.
    /// funcAddAircraft has already turned the image to the heading, so it is drawn as given. The
    /// map window and overlay are taken as funcAddAircraft passes them; drawing needs neither.
    /// </summary>
    public class GmapMarkerWithLabelAir : GmapMarkerWithLabel
    {
        public GmapMarkerWithLabelAir(PointLatLng p, string strcaption, Bitmap bmpAircraft, MapWindow frmMap, GMapOverlay overlay)
            : base(p, strcaption, bmpAircraft)
        {
            Offset = new Point(-Size.Width / 2, -Size.Height / 2);
        }
    }
}
