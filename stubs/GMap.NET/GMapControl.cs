// Stand-in for the GMap.NET map library (GMap.NET.WindowsForms: the map control, overlays and
// markers), which NuGet does not serve here. Only the members DV1 Control calls. No tiles are
// drawn: the control fills itself with EmptyTileColor and draws every overlay's markers where a
// plain Web-Mercator projection puts them for Position and Zoom, with the tooltip of the marker
// under the mouse. Dragging with DragButton and the mouse wheel move and zoom the view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.ToolTips;

namespace GMap.NET.WindowsForms
{
    public enum MarkerTooltipMode { OnMouseOver }

    public enum HelperLineOptions { DontShow }

    public enum ScaleModes { Integer }

    public enum MapScaleInfoPosition { Top }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; set; }

        /// <summary>Top-left corner on the control, set by the control before each OnRender.</summary>
        public Point LocalPosition { get; set; }

        public Size Size { get; set; }

        /// <summary>From the marker's position to its top-left corner, in pixels.</summary>
        public Point Offset { get; set; }

        public GMapRoundedToolTip ToolTip { get; set; }
        public MarkerTooltipMode ToolTipMode { get; set; }
        public string ToolTipText { get; set; }

        public abstract void OnRender(Graphics g);
    }

    public class GMapOverlay
    {
        internal GMapControl Control;

        public GMapOverlay(string id)
        {
            Id = id;
            Markers.CollectionChanged += (s, e) => Control?.Invalidate();
        }

        public string Id { get; }
        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();
    }

    public class GMapControl : UserControl
    {
        private PointLatLng position;
        private double zoom;
        private Point mouse = new Point(-1, -1);
        private bool dragging;
        private Point dragStart;
        private PointLatLng dragFrom;

        public GMapControl()
        {
            DoubleBuffered = true;
            Overlays.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                    foreach (GMapOverlay o in e.NewItems) o.Control = this;
                Invalidate();
            };
        }

        public ObservableCollection<GMapOverlay> Overlays { get; } = new ObservableCollection<GMapOverlay>();

        public PointLatLng Position { get { return position; } set { position = value; Invalidate(); } }

        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }

        /// <summary>Kept within MinZoom..MaxZoom.</summary>
        public double Zoom
        {
            get { return zoom; }
            set { zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        public bool CanDragMap { get; set; }
        public MouseButtons DragButton { get; set; }
        public bool MouseWheelZoomEnabled { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public Color EmptyTileColor { get; set; }

        // Kept only: they concern tiles, shapes and decorations that this stand-in does not draw.
        public GMapProvider MapProvider { get; set; }
        public float Bearing { get; set; }
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemory { get; set; }
        public bool MarkersEnabled { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool ShowTileGridLines { get; set; }
        public bool MapScaleInfoEnabled { get; set; }
        public MapScaleInfoPosition MapScaleInfoPosition { get; set; }
        public bool ShowCenter { get; set; }

        /// <summary>
        /// Centres the view on the markers of every overlay with this Id and takes the highest zoom,
        /// down to MinZoom, at which they all fit. Returns false when there are no such markers.
        /// </summary>
        public bool ZoomAndCenterMarkers(string overlayId)
        {
            List<PointLatLng> points = Overlays.Where(o => o.Id == overlayId).SelectMany(o => o.Markers).Select(m => m.Position).ToList();
            if (points.Count == 0) return false;
            PointLatLng nw = new PointLatLng(points.Max(p => p.Lat), points.Min(p => p.Lng));
            PointLatLng se = new PointLatLng(points.Min(p => p.Lat), points.Max(p => p.Lng));
            Position = new PointLatLng((nw.Lat + se.Lat) / 2, (nw.Lng + se.Lng) / 2);
            Zoom = MaxZoom;
            // A margin of 40 pixels keeps the pins and their labels near the edges in view.
            while (Zoom > MinZoom && (World(se)[0] - World(nw)[0] > Width - 40 || World(se)[1] - World(nw)[1] > Height - 40))
                Zoom = Zoom - 1;
            return true;
        }

        /// <summary>Pixel position on the whole-world Web-Mercator image at the current zoom.</summary>
        private double[] World(PointLatLng p)
        {
            double size = 256 * Math.Pow(2, Zoom), sin = Math.Sin(p.Lat * Math.PI / 180);
            return new[] { (p.Lng + 180) / 360 * size, (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * size };
        }

        private PointLatLng FromWorld(double x, double y)
        {
            double size = 256 * Math.Pow(2, Zoom);
            return new PointLatLng(Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / size))) * 180 / Math.PI, x / size * 360 - 180);
        }

        private Point FromLatLngToLocal(PointLatLng p)
        {
            double[] w = World(p), c = World(Position);
            return new Point((int)Math.Round(w[0] - c[0] + Width / 2.0), (int)Math.Round(w[1] - c[1] + Height / 2.0));
        }

        private PointLatLng FromLocalToLatLng(Point p)
        {
            double[] c = World(Position);
            return FromWorld(c[0] + p.X - Width / 2.0, c[1] + p.Y - Height / 2.0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(EmptyTileColor);
            List<GMapMarker> all = Overlays.ToList().SelectMany(o => o.Markers).ToList();
            foreach (GMapMarker m in all)
            {
                Point p = FromLatLngToLocal(m.Position);
                m.LocalPosition = new Point(p.X + m.Offset.X, p.Y + m.Offset.Y);
                m.OnRender(e.Graphics);
            }
            // Tooltips go on top of all markers (OnMouseOver is the only mode there is).
            foreach (GMapMarker m in all)
            {
                if (m.ToolTip != null && !string.IsNullOrEmpty(m.ToolTipText) && new Rectangle(m.LocalPosition, m.Size).Contains(mouse))
                    m.ToolTip.OnRender(e.Graphics);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanDragMap && e.Button == DragButton)
            {
                dragging = true;
                dragStart = e.Location;
                dragFrom = Position;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            if (dragging)
            {
                double[] c = World(dragFrom);
                Position = FromWorld(c[0] - (e.X - dragStart.X), c[1] - (e.Y - dragStart.Y));
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouse = new Point(-1, -1);
            Invalidate();
        }

        /// <summary>The point under the mouse becomes the centre, then the zoom steps by one.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!MouseWheelZoomEnabled) return;
            Position = FromLocalToLatLng(e.Location);
            Zoom = Zoom + Math.Sign(e.Delta);
        }
    }
}
