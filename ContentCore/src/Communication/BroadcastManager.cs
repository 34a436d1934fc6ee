/*
 * Finds every IPv4 unicast address whose duplicate-detection state is Preferred on each local
 * network interface, and builds one BroadcastClass per address with the caller's port, search
 * string, cancellation token and device callback. It then awaits Stop on all of them and clears
 * the list. StartSearch is the only public entry and always forwards its own searchPro, so
 * SendBroadcast's default value is not used from it.
 */
using ContentCore.Abstracts;
using ContentCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ContentCore.Communication
{
    public class BroadcastManager : IBroadcastManager
    {
        /// <summary>
        /// The list is static, so it is shared by every BroadcastManager instance, and concurrent
        /// searches add to and clear the same collection.
        /// </summary>
        private static IList<BroadcastClass> broadcastClasses = new List<BroadcastClass>();

        public Task StartSearch(CancellationToken token, Func<DiscoveredDevice, Task> func, string searchPro, int LocalPort)
        {
            return SendBroadcast(token, func, LocalPort, searchPro);
        }

        private async Task SendBroadcast(CancellationToken token, Func<DiscoveredDevice, Task> func, int LocalPort, string searchPro = "www.device-vendor.example:48899")
        {
            foreach ((var adapter, var ip) in BroadcastAllNetwork())
            {
                var newBC = new BroadcastClass(adapter.Name, ip.Address, LocalPort, searchPro, token, CreateDiscoveredFunc(func));
                broadcastClasses.Add(newBC);
            }

            // Stop is awaited on every object in the list, including any added by another search,
            // before the list is emptied.
            await Task.WhenAll(broadcastClasses.Select(i => i.Stop()));
            broadcastClasses.Clear();
        }

        /// <summary>
        /// Returns a new delegate that forwards each device to func and passes back func's task
        /// unchanged.
        /// </summary>
        private Func<DiscoveredDevice, Task> CreateDiscoveredFunc(Func<DiscoveredDevice, Task> func)
        {
            return (DiscoveredDevice d) =>
            {
                return func(d);
            };
        }

        private static IEnumerable<(NetworkInterface, UnicastIPAddressInformation)> BroadcastAllNetwork()
        {
            NetworkInterface[] fNetworkInterface = NetworkInterface.GetAllNetworkInterfaces();//本机所有的网络接口
            foreach (NetworkInterface adapter in fNetworkInterface)
            {
                IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
                foreach (UnicastIPAddressInformation ip in adapterProperties.UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork)//IPv4地址
                    {
                        if (IsPreferred(ip))//有效的ip地址
                        { 
                            yield return (adapter, ip);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only addresses reported as Preferred pass; Tentative, Duplicate, Deprecated or Invalid
        /// ones are skipped.
        /// </summary>
        private static bool IsPreferred(UnicastIPAddressInformation ip)
        {
            try
            {
                return ip.DuplicateAddressDetectionState == DuplicateAddressDetectionState.Preferred;
            }
            catch (NotImplementedException)
            {
                // Mono on Linux does not report the state; the addresses it lists are in use.
                return true;
            }
        }
    }
}
