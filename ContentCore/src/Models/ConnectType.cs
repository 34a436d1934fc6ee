/*
 * Names how a device is reached: no link, UART serial, or socket byte stream.
 */
using System;
namespace ContentCore.Models
{
    [Flags]
    public enum ConnectType
    {
        OTHER = 0,   // 无效值
        UART =  1,   // UART
        Socket =  2   // 普通字节流
    };
}
