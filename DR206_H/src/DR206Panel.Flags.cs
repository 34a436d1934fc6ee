/*
 * Declares three static members shared by every DR206Panel instance: a manual-reset event that
 * starts unsignaled, and two flags that start false.
 */
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using UserControls;

namespace DR206_H
{
    public partial class DR206Panel : BaseContent
    {
        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);
        public static bool queryFlag = false;
        public static bool setFlag = false;
    }
}
