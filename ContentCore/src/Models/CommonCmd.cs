using Newtonsoft.Json;

namespace ContentCore.Models
{
    /// <summary>
    /// json command carrying an AT command text in CMD, in the same envelope as SingleCmd.
    /// </summary>
    public class CommonCmd
    {
        [JsonProperty("VER")]
        public string Ver { get; set; }

        /// <summary>
        /// GETPARA / SETPARA on the way out; OK / ERR in the device's answer
        /// </summary>
        [JsonProperty("MSG")]
        public string Msg { get; set; }

        [JsonProperty("TYPE")]
        public string ParamType { get; set; }

        [JsonProperty("CMD")]
        public string Cmd { get; set; }

        [JsonProperty("USER")]
        public string User { get; set; }

        [JsonProperty("PSW")]
        public string Pwd { get; set; }

        [JsonProperty("MAC")]
        public string Mac { get; set; }
    }
}
