using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Drawing;

namespace DV1_Control
{
    /// <summary>
    /// An aircraft image centred on its position, with its caption on a white box to its right.
    /// funcAddAircraft has already turned the image to the heading, so it is drawn as given. The
    /// map window and overlay are taken as funcAddAircraft passes them; drawing needs neither.
    /// </summary>
    public class GmapMarkerWithLabelAir : GMarkerGoogle
    {
        private static readonly Font fntCaption = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Bold);
        private string strCaption;

        public GmapMarkerWithLabelAir(PointLatLng p, string strcaption, Bitmap bmpAircraft, MapWindow frmMap, GMapOverlay overlay)
            : base(p, bmpAircraft)
        {
            strCaption = strcaption;
            Offset = new Point(-Size.Width / 2, -Size.Height / 2);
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
