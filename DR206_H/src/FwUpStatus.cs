/*
 * Declares a set of status values numbered upward from zero.
 */
namespace DR206_H
{
    /// <summary>
    /// 傳送韌體檔案封包的回傳結果代碼
    /// </summary>
    public enum FwUpStatus
    {
        NoStart = 0,

        /// <summary>
        /// Unassigned members count up by one, so Fail equals 5.
        /// </summary>
        Wait,

        CommErr,

        Retry,

        Successed,

        Fail,
    }
}
