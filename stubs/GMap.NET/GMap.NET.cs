// Stand-in for the GMap.NET map library (core: GMap.NET and GMap.NET.MapProviders), which NuGet
// does not serve here. Only the members DV1 Control calls. No tiles are fetched or cached: the
// providers and the access mode are only kept.
namespace GMap.NET
{
    /// <summary>A point on the map in degrees.</summary>
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public enum AccessMode { ServerAndCache }

    public enum MouseWheelZoomType { MousePositionAndCenter }

    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();
        public AccessMode Mode { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
    }

    public class BingMapProvider : GMapProvider
    {
        public static readonly BingMapProvider Instance = new BingMapProvider();
        public string ClientKey { get; set; }
    }

    public class BingOSMapProvider : GMapProvider
    {
        public static readonly BingOSMapProvider Instance = new BingOSMapProvider();
        public string ClientKey { get; set; }
    }

    public class OpenStreetMapProvider : GMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();
    }
}
