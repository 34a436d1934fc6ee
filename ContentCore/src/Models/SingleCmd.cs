using Newtonsoft.Json;

namespace ContentCore.Models
{
    /// <summary>
    /// json command
    /// </summary>
    public class SingleCmd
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
        public string Msg { get; set; }

        /// <summary>
        /// JSON表示传输JSON格式报文，如果要用字符串传输改为STR
        /// </summary>
        [JsonProperty("TYPE")]
        public string ParamType { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        [JsonProperty("CMD")]
        public CmdType Cmd { get; set; }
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
    /// Serialised as a nested object, giving "CMD":{"CMDTYPE":"..."}, not a bare string.
    /// </summary>
    public class CmdType
    {
        /// <summary>
        /// LOGIN表示登录
        /// LGCHECK表示登录验证
        /// CMDSET命令设置
        /// </summary>
        [JsonProperty("CMDTYPE")]
        public string CMDType { get; set; }
    }
}
