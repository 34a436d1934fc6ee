namespace ContentCore.Communication
{
    /// <summary>
    /// A device that answered a search: its address and MAC, the local adapter address it was
    /// found through, and the port it takes commands on.
    /// </summary>
    public class DiscoveredDevice
    {
        public string MAC { get; set; }
        public string IP { get; set; }
        public string LocalIP { get; set; }
        public int DevPort { get; set; }
    }
}
