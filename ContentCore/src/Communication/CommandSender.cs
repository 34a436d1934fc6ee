/*
 * Wraps one serial port for sending AT-style text or hex commands and for passing received data to
 * subscribers. Bytes arriving on the port are read in the DataReceived handler after a delay that
 * depends on the baud rate, hex-encoded, and queued under DataRecDatasLock. A background thread
 * drains the queue, joins the chunks and hands the string to each ReceiveHandel subscriber
 * asynchronously. WriteWait builds request and reply on top of this by subscribing its own
 * callback, writing, and waiting on AutoResetEvents, one caller at a time. The configuration
 * helpers act on the static Instance rather than on the object they are called on.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using ContentCore.Models;
using System.Text;
using ContentCore.Util;
using ContentCore.Abstracts;
using ContentCore.Events;
using System.Linq;
using Localization;

namespace ContentCore.Communication
{
    public class CommandSender
    {

        /// <summary>
        /// Assigned only by the parameterized constructor; it stays null when the parameterless one
        /// is used.
        /// </summary>
        private readonly SerialPortAP sp;
        private readonly Thread thReceive;
        public static CommandSender Instance;
        private readonly ISimpleLogger logger;

        /// <summary>
        /// 数据接收并解析处理
        /// </summary>
        public event Action<string> ReceiveHandel;

        /// <summary>
        /// 是否发送的配置命令
        /// </summary>
        public bool IsConfigCmd { get; set; }

        /// <summary>
        /// 接收的数据队列
        /// </summary>
        private readonly Queue<string> DataRecDatas = new Queue<string>();
        /// <summary>
        /// 数据接收处理 锁
        /// </summary>
        private readonly object DataRecDatasLock = new object();

        /// <summary>
        /// 串口正在关闭标识；用于防止关闭后数据会继续回调导致崩溃
        /// </summary>
        public bool Closeing = true;

        /// <summary>
        /// Collects the queued hex chunks for one pass of ProcessReceive and is reset to empty
        /// after each pass.
        /// </summary>
        private string StrRecData = string.Empty;


        /// <summary>
        /// 数据接收延时时间，根据波特率设置
        /// </summary>
        private int RcvDalayTime = 100;

        /// <summary>
        ///  获取读取间隔设置时间
        /// </summary>
        /// <param name="baudrate"></param>
        /// <returns></returns>
        private int GetReadIntervalTimeout(int baudrate)
        {
            // Above 20000 baud the delay is a flat 100 ms, and at or below 2400 it is 400 ms.
            // Between these it falls linearly and is rounded up: 9600 gives 400 − 117.408 =
            // 282.592, so 283 ms, and 19200 gives 165.184, so 166 ms.
            if (baudrate > 20000)
            {
                return 100;
            }
            else if (baudrate <= 2400)
            {
                return 400;
            }
            else
                return Convert.ToInt32(Math.Ceiling(400 - (baudrate * 0.01223)));
        }

        #region  外部回调函数
        //处理底层串口错误信息
        void sp_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        void CommandSender_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            lock (DataRecDatasLock)
            {
                try
                {
                    // Sleeping while holding the lock lets more bytes of the same reply arrive, so
                    // one read captures them together; ProcessReceive's Dequeue waits on this lock
                    // for that time.
                    Thread.Sleep(RcvDalayTime);
                    var bytess2 = new byte[sp.BytesToRead];
                    // Reads only what BytesToRead reported after the wait; bytes that arrive later
                    // raise another event and become a separate queue entry.
                    sp.Read(bytess2, 0, bytess2.Length);
                    // Each chunk is queued as a hex string, so subscribers and WriteWait receive
                    // hex, not raw text.
                    DataRecDatas.Enqueue(publicFun.byteToHexStr(bytess2));
                }
                catch
                {//有可能串口已经关闭，导致上面的代码出错；此处返回不处理，防止异常导致程序闪退
                    return;
                }
            }
        }
        #endregion


        public CommandSender()
        {
        }

        /// <summary>
        /// Configures the port with RTS and DTR off and UTF-8 text but does not open it, so Open
        /// must be called before writes are sent.
        /// </summary>
        public CommandSender(string comName, int baudrate, Parity parity, int dataBits, StopBits stopBits, ISimpleLogger logger)
        {
            if (thReceive != null)
            {
                sp.ErrorReceived -= new System.IO.Ports.SerialErrorReceivedEventHandler(sp_ErrorReceived);
                sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(CommandSender_DataReceived);
                thReceive.Abort();
            }

            sp = new SerialPortAP
            {
                PortName = comName,
                BaudRate = baudrate,
                Parity = parity,
                DataBits = dataBits,
                StopBits = stopBits,
                RtsEnable = false,
                DtrEnable = false,
                Encoding = Encoding.UTF8
            };

            // The read delay is fixed here from the constructor's baud rate.
            RcvDalayTime = GetReadIntervalTimeout(baudrate);

            this.logger = logger;
            sp.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(sp_ErrorReceived);
            sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(CommandSender_DataReceived);

            // The receive loop never exits; as a background thread it does not keep the process
            // alive.
            thReceive = new Thread(ProcessReceive) { IsBackground = true };
            thReceive.Start();
        }

        public bool IsOpen
        {
            get
            {
                return sp.IsOpen;
            }
        }

        /// <summary>
        /// Opens only when the port is not already open, and any exception is logged rather than
        /// thrown.
        /// </summary>
        public void Open()
        {
            try
            {
                if (sp.IsOpen == false)
                {
                    sp.Open();
                    logger.Trace($"{sp.PortName}{LanguageManager.Instance.getLocaltionStr("OpenedSerial")}", TraceType.Info);
                }
            }
            catch (Exception err)
            {
                logger.Error(err, "Open SerialPort ERROR:" + err.Message.ToString());
            }
        }

        /// <summary>
        /// Closeing is set before the attempt, so it is true even if closing fails; errors are
        /// logged, not thrown.
        /// </summary>
        public void Close()
        {
            Closeing = true;
            try
            {
                sp.Close();
                logger.Trace($"{sp.PortName}{LanguageManager.Instance.getLocaltionStr("CloseSeriport")}", TraceType.Info);
            }
            catch (Exception err)
            {
                logger.Error(err, "Close SerialPort ERROR:" + err.Message.ToString());
            }
        }

        /// <summary>
        /// These helpers use the static Instance, not this object, and return silently when it is
        /// unset; a closed port is only reported through the logger.
        /// </summary>
        public void EnterConfig()
        {
            if (Instance == null) return;
            if (!Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }

            // Sent as plain text with isConfigCmd true, so IsConfigCmd stays true until the next
            // Write.
            Instance.Write("+++", false, true);
        }
        public void ExitConfig()
        {
            if (Instance == null) return;
            if (!Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (Instance.IsOpen == true)
                Instance.Write("AT+ENTM" + "\r\n", false, false);      //退出配置模式
        }
        public void ReFactory()
        {
            if (Instance == null) return;
            if (!Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (Instance.IsOpen == true)
                Instance.Write("AT+RELD" + "\r\n", false, false);       //恢复出厂
        }

        public void ReStart()
        {
            if (Instance == null) return;

            if (!Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }

            if (Instance.IsOpen == true)
                Instance.Write("AT+Z" + "\r\n", false, false);          //重启
        }

        /// <summary>
        /// Changes port name and baud rate on the existing port object; RcvDalayTime keeps the
        /// value derived from the constructor's baud rate.
        /// </summary>
        public void ReFresh(string comName, int comRate)
        {
            sp.PortName = comName;
            sp.BaudRate = comRate;//波特率
        }

        private void ProcessReceive()
        {
            while (true)
            {
                // Drains everything queued so far, taking the lock for each single Dequeue so the
                // DataReceived handler can enqueue between them.
                while (DataRecDatas.Count > 0)
                {
                    lock (DataRecDatasLock)
                    {
                        StrRecData += DataRecDatas.Dequeue();
                    }
                }
                if (!string.IsNullOrEmpty(StrRecData))
                {
                    if (ReceiveHandel != null)
                    {
                        foreach (Action<string> item in ReceiveHandel.GetInvocationList())
                        {
                            try
                            {
                                // BeginInvoke runs each subscriber on a thread-pool thread and
                                // returns at once, so a slow handler does not stall the loop. Only
                                // exceptions from starting the call are caught here, not ones
                                // thrown inside a handler.
                                item.BeginInvoke(StrRecData, null, null);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex, ex.Message.ToString());
                            }
                        }
                    }
                }
                // Handlers already hold the string, and strings are immutable, so clearing it does
                // not change what they see.
                StrRecData = string.Empty;
                // Join on the current thread with a 2 ms timeout works as a short sleep between
                // polls.
                Thread.CurrentThread.Join(2);
            }
        }

        #region 写数据

        /// <summary>
        /// Raw write with none of Write's open check, tracing or exception handling; errors reach
        /// the caller.
        /// </summary>
        public void WriteBytes(byte[] bytes)
        {
            sp.Write(bytes, 0, bytes.Length);
        }
        /// <summary>
        /// 写串口事件，只写入，不关心是否有返回值
        /// </summary>
        /// <param name="text">要写入串口的字符串</param>
        /// <param name="hex">是否是hex的格式</param>
        public void Write(string text, bool hex = false, bool isConfigCmd = false)
        {
            // IsConfigCmd is recorded before the open check, so it changes even when nothing is
            // sent.
            IsConfigCmd = isConfigCmd;
            try
            {
                if (!sp.IsOpen)
                    return;

                if (hex)
                {
                    var hexBytes = publicFun.strToToHexByte(text);
                    sp.Write(hexBytes, 0, hexBytes.Length);
                }
                else
                {
                    sp.Write(text);
                }

                // Transmitted text is traced only when BaseContent.IsConfigStatus is false.
                if (!BaseContent.IsConfigStatus)
                    logger.Trace(text, TraceType.TX);
            }
            catch (Exception exp)
            {
                // A failed hex write is reported as a trace asking for hex input, while a failed
                // text write opens a message box.
                if (hex)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("InputHex"), TraceType.Error);
                }
                else
                {
                    MyMessageBox.Show("write:" + exp.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Same unguarded write as WriteBytes.
        /// </summary>
        public void WriteByte(byte[] text)
        {
            sp.Write(text, 0, text.Length);
        }
        #endregion


        /// <summary>
        /// Gate for WriteWait, created signaled so the first caller passes at once; as an
        /// AutoResetEvent it admits one caller, then stays reset until the finally block sets it.
        /// </summary>
        private readonly AutoResetEvent writeWaitCe = new AutoResetEvent(true);
        /// <summary>
        /// Set by WriteWaitCallback for each delivered chunk; created unsignaled, and each WaitOne
        /// consumes one signal.
        /// </summary>
        private readonly AutoResetEvent writeWaitCallbackCe = new AutoResetEvent(false);
        /// <summary>
        /// Holds the latest hex string given to WriteWaitCallback; each later chunk overwrites it.
        /// </summary>
        private string writeWaitResult = string.Empty;

        /// <summary>
        /// 写入数据并等待结果返回，密码不正确将显示登录窗体
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="hex"></param>
        /// <param name="showLogin"></param>
        /// <returns></returns>
        public string WriteWait(Control owner, string text, bool hex = false, bool showLogin = true)
        {
            // Returns null after 3 s, leaving the gate to the call that holds it.
            if (!writeWaitCe.WaitOne(3 * 1000))
            {
                return null;
            }
            try
            {
                // Subscribing adds this callback to ReceiveHandel, so ProcessReceive also passes
                // it every received chunk while the call lasts.
                ReceiveHandel += WriteWaitCallback;

                string resText;
                do
                {
                    // Write is called with isConfigCmd false, so each WriteWait request resets
                    // IsConfigCmd.
                    Write(text, hex);
                    if (!writeWaitCallbackCe.WaitOne(3 * 1000))
                    {
                        return null;
                    }
                    // Received data arrives hex-encoded, so it is converted back to text before
                    // checking for error markers.
                    resText = publicFun.ConvertHexToString(writeWaitResult, null);

                    if (resText.Contains("ERR0") || resText.Contains("ERR:0") || resText.Contains("ERR-0") || resText.Contains("ERROR:0"))
                    {
                        if (showLogin && MyMessageBox.ShowPasswordDialog(owner, out var pwdInput))
                        {
                            Write(string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwdInput));
                            // In a do-while, continue jumps to the condition: it waits up to 3 s
                            // for the reply to the login, then loops to resend the original text.
                            // For example, ERR0 leads to the dialog, the login is sent, the reply
                            // signal arrives, and the text is sent again and checked; if no reply
                            // comes, null is returned.
                            continue;
                        }
                        // When the dialog is cancelled or showLogin is false, an error reply gives
                        // null.
                        return null;
                    }
                    return resText;//no error
                }
                while (writeWaitCallbackCe.WaitOne(3 * 1000));
                return null;
            }
            finally
            {
                // Once the gate is held, always unsubscribes and releases it, on every return path
                // and on exceptions.
                ReceiveHandel -= WriteWaitCallback;
                writeWaitCe.Set();
            }
        }

        /// <summary>
        /// Called on a thread-pool thread through BeginInvoke in ProcessReceive, so the store and
        /// Set happen away from the waiting caller's thread.
        /// </summary>
        private void WriteWaitCallback(string result)
        {
            writeWaitResult = result;
            writeWaitCallbackCe.Set();
        }
    }
}
