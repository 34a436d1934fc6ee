using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace ContentCore.Communication
{
    /// <summary>
    /// A SerialPort that raises DataReceived itself: Mono never raises the event, so while the
    /// port is open a background thread polls BytesToRead and raises it when bytes are waiting.
    /// </summary>
    public class SerialPortAP : SerialPort
    {
        public new event SerialDataReceivedEventHandler DataReceived;

        public new void Open()
        {
            base.Open();
            new Thread(PollReceive) { IsBackground = true }.Start();
        }

        private void PollReceive()
        {
            // SerialDataReceivedEventArgs has no public constructor.
            var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { SerialData.Chars }, null);
            try
            {
                while (IsOpen)
                {
                    if (BytesToRead > 0)
                        DataReceived?.Invoke(this, args);
                    else
                        Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
                // The port was closed or lost between the check and the read: polling ends.
            }
        }
    }
}
