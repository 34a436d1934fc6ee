using System;
using System.Threading;
using System.Threading.Tasks;
using ContentCore.Communication;

namespace ContentCore.Abstracts
{
    /// <summary>
    /// Searches the attached networks for devices.
    /// </summary>
    public interface IBroadcastManager
    {
        Task StartSearch(CancellationToken token, Func<DiscoveredDevice, Task> func, string searchPro, int LocalPort);
    }
}
