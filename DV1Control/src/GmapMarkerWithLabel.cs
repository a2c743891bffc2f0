using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Drawing;

namespace DV1_Control
{
    /// <summary>
    /// A map pin with its caption drawn on a white box to its right. The caption may hold several
    /// lines, as in "callsign\nplace". The map window and overlay are taken as funcAddPoint passes
    /// them; drawing needs neither.
    /// </summary>
    public class GmapMarkerWithLabel : GMarkerGoogle
    {
        private static readonly Font fntCaption = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Bold);
        private string strCaption;

        public GmapMarkerWithLabel(PointLatLng p, string strcaption, GMarkerGoogleType type, MapWindow frmMap, GMapOverlay overlay)
            : base(p, type)
        {
            strCaption = strcaption;
        }

        /// <summary>
        /// A marker drawn as the given image, for the aircraft marker.
        /// </summary>
        protected GmapMarkerWithLabel(PointLatLng p, string strcaption, Bitmap bmpMarker)
            : base(p, bmpMarker)
        {
            strCaption = strcaption;
        }

        public override void OnRender(Graphics g)
        {
            base.OnRender(g);
            SizeF szCaption = g.MeasureString(strCaption, fntCaption);
            RectangleF rectCaption = new RectangleF(LocalPosition.X + Size.Width + 2, LocalPosition.Y, szCaption.Width, szCaption.Height);
            g.FillRectangle(Brushes.White, rectCaption);
            g.DrawString(strCaption, fntCaption, Brushes.Black, rectCaption.Location);
        }
    }
}
