namespace DV1_Control
{
    /// <summary>
    /// One entry of the update check's JSON list; the first entry is taken as the latest.
    /// </summary>
    public class SoftwareVersions
    {
        public string Version { get; set; }
    }
}
