namespace ContentCore.Communication
{
    /// <summary>
    /// One row of the gateway's node list.
    /// </summary>
    public class NodeListInfo
    {
        public string NodeIndex { get; set; }
        public string NodeID { get; set; }
        public string Remarks { get; set; }
        public string Channel { get; set; }
        public string OnlineStatus { get; set; }
        public string CommuTime { get; set; }
        public string RcvNum { get; set; }
        public string Rssi { get; set; }
        public string Snr { get; set; }
        public string OnlineTime { get; set; }
        public string OfflineTime { get; set; }
        public string OfflineNum { get; set; }
    }
}
