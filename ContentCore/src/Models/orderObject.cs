namespace ContentCore.Models
{
    /// <summary>
    /// One queued order: the command, the text sent for it, its kind, its state and how often it
    /// has been sent.
    /// </summary>
    public class orderObject
    {
        public Cmd ordercmd { get; set; }

        public orderStatus orderstatus { get; set; }

        public string SentText { get; set; }

        public orderType ordertype { get; set; }

        public int SentNum { get; set; }
    }
}
