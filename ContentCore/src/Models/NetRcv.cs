namespace ContentCore.Models
{
    /// <summary>
    /// A parsed network reply: its status and the value it carries.
    /// </summary>
    public class NetRcv
    {
        public string paramData { get; set; } = "";

        public orderStatus orderStatus { get; set; }

        /// <summary>
        /// Gives whether the reply succeeded and the first character of its value ('\0' if none).
        /// </summary>
        public void Deconstruct(out bool orderStatus, out char addr)
        {
            orderStatus = this.orderStatus == Models.orderStatus.osSuccess;
            addr = string.IsNullOrEmpty(paramData) ? '\0' : paramData[0];
        }
    }
}
