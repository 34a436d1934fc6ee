/*
 * Defines six named status values, ordered NoStart through Fail.
 */
using System.Windows.Forms;


namespace DR216
{
    public enum FwUpStatus
    {        
        NoStart,
        Wait,
        CommErr,
        Retry,
        Successed,
        Fail
    }
}
