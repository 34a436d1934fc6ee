using System;

namespace ContentCore.Events
{
    /// <summary>
    /// Levels are plain numbers in sequence, from Off at 0 up to SPNotOpen at 10.
    /// </summary>
    [Flags]
    public enum TraceType
    {
        Off = 0, // 不启用

        Error = 1, // 错误

        Warning = 2, // 报警

        Info = 3, // 提示

        /// <summary>
        /// Verbose通讯
        /// </summary>
        Verbose = 4, // 设备通讯
        /// <summary>
        /// Verbose2 协议
        /// </summary>
        Verbose2 = 5, // 设备协议
        /// <summary>
        /// Verbose3 详细数据
        /// </summary>
        Verbose3 = 6, // 详细数据

        /// <summary>
        /// TX
        /// </summary>
        TX = 7, // 发送
        /// <summary>
        /// RX
        /// </summary>
        RX = 8, // 接收
        /// <summary>
        /// Focus marks entries that need special attention. It comes after the traffic kinds TX and
        /// RX.
        /// </summary>
        Focus = 9, // 特别注意

        /// <summary>
        /// 串口未打开
        /// </summary>
        SPNotOpen = 10, // 串口未打开

    }

}
