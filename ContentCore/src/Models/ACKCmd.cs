using Newtonsoft.Json;

namespace ContentCore.Models
{
    /// <summary>
    /// The device's answer to a file transfer command; Err 0 means accepted, Len is the size of
    /// the file it will send.
    /// </summary>
    public class ACKCmd
    {
        [JsonProperty("ERR")]
        public int Err { get; set; }

        [JsonProperty("LEN")]
        public int Len { get; set; }
    }
}
