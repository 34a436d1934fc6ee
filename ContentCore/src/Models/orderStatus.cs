/*
 * Tracks the state of a device command, from not yet run through waiting, timeout, error replies
 * and final success or failure.
 */
using System;







namespace ContentCore.Models

{
    [Flags]

    public enum orderStatus

    {

        /// <summary>
        /// Zero, so a status that was never assigned reads as not executed.
        /// </summary>
        osUnExcuted = 0,

        osFailure = 1,

        osSuccess =  2,

        osWaitResult = 3,
        /// <summary>
        /// 请求超时，只能继续查询结果
        /// </summary>
        osRequestTimeout = 4,
        /// <summary>
        /// 命令没有超时，但是结果是ERR0,还是应该继续查询结果，需要和结果是ERR2加以区分
        /// </summary>
        osERR0 = 5,
        /// <summary>
        /// 返回ERR2，命令不正确，停止继续查询
        /// </summary>
        osERR2 = 6,
        osOther = 7
    }
}
