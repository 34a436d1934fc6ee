using Newtonsoft.Json;

namespace ContentCore.Models
{
    /// <summary>
    /// json command
    /// </summary>
    public class UpdateCmd
    {
        /// <summary>
        /// 协议版本当前版本号："1.0.0" 
        /// </summary>
        [JsonProperty("VER")]
        public string Ver { get; set; }
        /// <summary>
        /// OK :表示操作正确 ERR：表示操作错误
        /// </summary>
        [JsonProperty("MSG")]
        public string SetMsg { get; set; }

        /// <summary>
        /// JSON表示传输JSON格式报文，如果要用字符串传输改为STR
        /// </summary>
        [JsonProperty("TYPE")]
        public string ParamType { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        [JsonProperty("CMD")]
        public CMDupdate CmdUpdate { get; set; }
        /// <summary>
        /// 设备的用户名（不可修改）
        /// </summary>
        [JsonProperty("USER")]
        public string User { get; set; }
        /// <summary>
        /// MSG 字段为ERR时，产生PSW加密字段
        /// </summary>
        [JsonProperty("PSW")]
        public string Pwd { get; set; }
        /// <summary>
        /// 存储设备的MAC地址 WIFI模块为设备的MAC地址，IDU为将透传服务器的IP地址转换到MAC地址填入
        /// </summary>
        [JsonProperty("MAC")]
        public string Mac { get; set; }
    }
    /// <summary>
    /// Nested under "CMD" in an update command. The device builds the download URL from SVIP,
    /// SVPORT and FILENAME, so SVPORT goes out as a JSON number, not a string.
    /// </summary>
    public class CMDupdate
    {
        /// <summary>
        /// OTASET类型
        /// </summary>
        [JsonProperty("CMDTYPE")]
        public string CmdType { get; set; }
        /// <summary>
        /// 升级是URL组合路径： http://服务器ip:端口/文件路径
        /// </summary>
        [JsonProperty("SVIP")]
        public string ServerIp { get; set; }
        /// <summary>
        /// 升级是URL组合路径： http://服务器ip:端口/文件路径
        /// </summary>
        [JsonProperty("SVPORT")]
        public int ServerPort { get; set; }
        /// <summary>
        /// 升级时URL组合路径： http://服务器ip:端口/文件路径
        /// </summary>
        [JsonProperty("FILENAME")]
        public string FileName { get; set; }
    }
}
