// Stand-in for the GMap.NET map library (GMap.NET.WindowsForms.Markers and .ToolTips: the pin
// marker and the rounded tooltip), which NuGet does not serve here. Only the members DV1 Control
// calls.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType { red_small }

    /// <summary>A pin whose tip, or whose image's bottom centre, is at the position.</summary>
    public class GMarkerGoogle : GMapMarker
    {
        private readonly Bitmap bitmap;

        /// <summary>red_small: a small red pin drawn here.</summary>
        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
            Size = new Size(10, 16);
            Offset = new Point(-Size.Width / 2, -Size.Height);
        }

        public GMarkerGoogle(PointLatLng p, Bitmap bitmap) : base(p)
        {
            this.bitmap = bitmap;
            Size = bitmap.Size;
            Offset = new Point(-Size.Width / 2, -Size.Height);
        }

        public override void OnRender(Graphics g)
        {
            if (bitmap != null)
            {
                g.DrawImage(bitmap, new Rectangle(LocalPosition, Size));
                return;
            }
            int x = LocalPosition.X + Size.Width / 2;
            g.DrawLine(Pens.DarkRed, x, LocalPosition.Y + Size.Width / 2, x, LocalPosition.Y + Size.Height);
            g.FillEllipse(Brushes.Red, LocalPosition.X, LocalPosition.Y, Size.Width - 1, Size.Width - 1);
            g.DrawEllipse(Pens.DarkRed, LocalPosition.X, LocalPosition.Y, Size.Width - 1, Size.Width - 1);
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    /// <summary>The marker's ToolTipText in a rounded box below and right of the marker.</summary>
    public class GMapRoundedToolTip
    {
        private static readonly Font font = new Font(FontFamily.GenericSansSerif, 8.25F);
        private readonly GMapMarker marker;

        public GMapRoundedToolTip(GMapMarker marker)
        {
            this.marker = marker;
        }

        public Brush Fill { get; set; } = Brushes.White;
        public Brush Foreground { get; set; } = Brushes.Black;

        public void OnRender(Graphics g)
        {
            SizeF text = g.MeasureString(marker.ToolTipText, font);
            RectangleF r = new RectangleF(marker.LocalPosition.X + marker.Size.Width, marker.LocalPosition.Y + marker.Size.Height, text.Width + 10, text.Height + 6);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(r.X, r.Y, 10, 10, 180, 90);
                path.AddArc(r.Right - 10, r.Y, 10, 10, 270, 90);
                path.AddArc(r.Right - 10, r.Bottom - 10, 10, 10, 0, 90);
                path.AddArc(r.X, r.Bottom - 10, 10, 10, 90, 90);
                path.CloseFigure();
                g.FillPath(Fill, path);
            }
            g.DrawString(marker.ToolTipText, font, Foreground, r.X + 5, r.Y + 3);
        }
    }
}
