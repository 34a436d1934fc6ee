using System.Threading.Tasks;
using System.Windows.Forms;
using ContentCore.Models;

namespace ContentCore
{
    /// <summary>
    /// Base of every device panel. The program calls the jobs below; each panel overrides the
    /// ones its device supports, the others do nothing.
    /// </summary>
    public class BaseContent : UserControl
    {
        /// <summary>
        /// When set, a lone "a" from the device is not echoed back (manual sending).
        /// </summary>
        public static bool SendManua;

        /// <summary>
        /// While set, commands written are not traced.
        /// </summary>
        public static bool IsConfigStatus;

        public BaseContent()
        {
        }

        public virtual void QueryParam()
        {
        }

        public virtual void SetParam()
        {
        }

        public virtual void OpenPort()
        {
        }

        public virtual void ClosePort()
        {
        }

        public virtual void SendFromUI(string msg, bool hex = false)
        {
        }

        public virtual void ImportParams(string path)
        {
        }

        public virtual void ExportParams(string path)
        {
        }

        public virtual void RemoteSet()
        {
        }

        /// <summary>
        /// Writes data and waits up to timeout ms for the device's reply to cmd (remote set).
        /// </summary>
        public virtual Task<string> SendDataAndReceive(Cmd cmd, string data, int timeout = 5000)
        {
            return Task.FromResult(string.Empty);
        }

        public virtual bool OnWriteCommand(Cmd cmd)
        {
            return false;
        }

        public virtual void ConnectNet()
        {
        }

        public virtual void CloseNet()
        {
        }

        public virtual void ReportOpen()
        {
        }
    }
}
