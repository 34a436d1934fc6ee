/*
 * Lets the user pick a firmware binary and a serial port, then sends the binary to a device over
 * XMODEM-1K. Choosing a port replaces the shared CommandSender.Instance with a 9600-baud
 * connection. The start button opens and closes that connection as a port check. StartUpload then
 * opens its own 115200-baud SerialPort on a worker thread, waits for the device's text prompts,
 * answers 'f' and 'y', and hands the port to Xmodem1K. Progress and status reach the UI through
 * InvokeNoNot, and closing the form cancels the transfer and rebuilds CommandSender.Instance from
 * ConnectConfig settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using ContentCore.Views;
using Localization;
using System.IO.Compatible;
using System.IO.Compatible.Files;
using System.IO.Compatible.SerialPorts;
using System.IO.Ports;
using System.Threading;
using CommonPkgs.Protocol.Xmodem;

namespace DR124
{
    public partial class frmFwUp : Form
    {
        ISimpleLogger logger;
        /// <summary>
        /// Set true only after the port check opens and closes the connection without an exception;
        /// the upload runs only while it is true.
        /// </summary>
        bool CommIsUsed;
        /// <summary>
        /// Created anew by each StartUpload run, so a non-null value means an upload has begun;
        /// OnClosing cancels it.
        /// </summary>
        private CancellationTokenSource? cancellationTokenSource=null;
        /// <summary>
        /// Holds the transfer object of the latest upload so OnClosing can detach the progress
        /// handler from it.
        /// </summary>
        Xmodem1K<FileWrapper, SerialPortWrapper> xm;

        public frmFwUp(ISimpleLogger logger)
        {
            InitializeComponent();
            this.logger = logger;
        }

        /// <summary>
        /// 选择固件文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBinSelet_Click(object sender, EventArgs e)
        {
            // A null instance means no port has been selected yet; the click then does nothing and
            // shows no message.
            if (CommandSender.Instance == null)
            {
                return;
            }
            try
            {
                OpenFileDialog OpenData = new OpenFileDialog()
                {
                    Multiselect = false,
                    Title = LanguageManager.Instance.getLocaltionStr("FileSelectHint"),
                    Filter = LanguageManager.Instance.getLocaltionStr("FileSelectFilterBin")
                };
                // The chosen path is written to the ini file under BasicSet/FwPath, which
                // frmFwUp_Load reads back on the next open.
                if (OpenData.ShowDialog() == DialogResult.OK)
                {
                    //保存路径到ini
                    OperateIniFile.WriteIniPara("BasicSet", "FwPath", OpenData.FileName);
                    string strFile = OpenData.FileName;
                    txtBinPath.Text = strFile;
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(this, "打开文件出错！" + ex.Message);
            }
        }

        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="strLog"></param>
        private void AddLog(string strLog)
        {
            richTxtLog.AppendText(strLog + "\r\n");
        }

        private void SetStatus(string strStatus)
        {
            toStatusLblFu.Text = strStatus;
        }

        /// <summary>
        /// Returns localized status text and, as a side effect, sets the status label colour, so it
        /// must run on the UI thread. NoStart or any unlisted value falls to default, which keeps
        /// the STATUS_NoStart text and leaves the colour unchanged.
        /// </summary>
        private string desStatus(FwUpStatus fwUpStatus, string detial = null)
        {
            var status = LanguageManager.Instance.getLocaltionStr("STATUS_NoStart");
            switch (fwUpStatus)
            {
                case FwUpStatus.Wait:
                    toStatusLblFu.ForeColor = Color.Black;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_Wait");
                    break;
                case FwUpStatus.CommErr:
                    toStatusLblFu.ForeColor = Color.Red;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_CommErr");
                    break;
                case FwUpStatus.Retry:
                    toStatusLblFu.ForeColor = Color.Black;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_Retry");
                    break;
                case FwUpStatus.Successed:
                    toStatusLblFu.ForeColor = Color.Green;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_Success");
                    break;
                case FwUpStatus.Fail:
                    toStatusLblFu.ForeColor = Color.Red;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_Fail");
                    break;
                default:
                    break;
            }

            // A null or empty detail returns the bare text; otherwise it is appended after a
            // space, e.g. the Wait text plus " 42.50%".
            if (string.IsNullOrEmpty(detial))
                return status;
            else
            {
                return status+" "+detial;
            }
        }

        private async void btnStartFwUp_Click(object sender, EventArgs e)
        {
            //异常判断
            if (txtBinPath.Text == "" || cmb_Port.SelectedItem == null)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("SerialCloseOrFile"), "DR124");
                return;
            }
            try
            {
                // Opening and then closing the shared 9600-baud connection checks that the port
                // can be opened and releases it, so StartUpload can open the same port at 115200.
                // The 100 ms pause blocks the UI thread before that reopen.
                if (!CommandSender.Instance.IsOpen)
                    CommandSender.Instance.Open();
                CommIsUsed = true;
                CommandSender.Instance.Close();
                Thread.Sleep(100);
            }
            catch(Exception V)
            {
                // On failure the message is logged to the text box, the status turns red as
                // CommErr, and no upload starts.
                AddLog(V.Message);
                SetStatus(desStatus(FwUpStatus.CommErr));
                CommIsUsed = false;
                return;
            }
            
            if(CommIsUsed)
            {
                try
                {
                    // Controls stay disabled for the whole transfer, so neither the port nor the
                    // file can change mid-upload.
                    groupBox1.Enabled = false;
                    richTxtLog.Enabled = false;

                    // ConfigureAwait(false) resumes on a pool thread, which is why every UI update
                    // after this line goes through InvokeNoNot.
                    await StartUpload().ConfigureAwait(false);

                    InvokeExtensions.InvokeNoNot(this, () =>
                    {
                        SetStatus(desStatus(FwUpStatus.Successed));
                    });

                }
                catch (Exception ex)
                {
                    // Any exception from StartUpload ends here, including a timeout or
                    // cancellation caused by closing the form, and is reported as Fail.
                    logger.Error(ex);

                    InvokeExtensions.InvokeNoNot(this, () =>
                    {
                        SetStatus(desStatus(FwUpStatus.Fail));
                    });
                }
                finally
                {
                    //更新UI（界面在异步操作过程中可能已经关闭）
                    InvokeExtensions.InvokeNoNot(this, () =>
                    {
                        groupBox1.Enabled = true;
                        richTxtLog.Enabled = true;
                    });
                }
            }
           
        }

        private void cmb_Port_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt on every drop-down, so ports plugged in after the form loaded
            // appear.
            cmb_Port.Items.Clear();
            //获取可用串口
            string[] ArryPort = SerialPort.GetPortNames();                     //获取可用的串口名称
            Array.Sort(ArryPort);                                           //对数组进行排序
            // Sorting first keeps the result ordered, because duplicates are removed keeping
            // first-occurrence order; e.g. {"COM3","COM1","COM3"} sorts to {"COM1","COM3","COM3"}
            // and becomes {"COM1","COM3"}.
            ArryPort = DelRepeatData(ArryPort);                             //去掉重复的数据
            cmb_Port.Items.AddRange(ArryPort);
        }

        /// <summary>
        /// //去掉重复的数据
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static string[] DelRepeatData(string[] array)
        {
            // GroupBy keeps keys in first-occurrence order and compares with default string
            // equality, so "com1" and "COM1" are both kept.
            var tmp = array.GroupBy(p => p).Select(p => p.Key).ToArray();
            return tmp;
        }

        /// <summary>
        /// The old connection is closed before the new one is created, so the port is released
        /// before a new instance is built for it.
        /// </summary>
        private void cmb_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果通讯已经创建，则先断开并释放
            if (ContentCore.Communication.CommandSender.Instance != null)
            {
                ContentCore.Communication.CommandSender.Instance.Close();
               
            }
            ContentCore.Communication.CommandSender.Instance = null;

            //创建指令发送者
            ContentCore.Communication.CommandSender.Instance = new ContentCore.Communication.CommandSender(cmb_Port.SelectedItem.ToString(),
                       int.Parse("9600"), Parity.None, 8, StopBits.One, logger);

        }
        /// <summary>
        /// 关闭窗体时要释放串口连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFwUp_FormClosing(object sender, FormClosingEventArgs e)
        {

            //如果通讯已经创建，则先断开并释放
            if (ContentCore.Communication.CommandSender.Instance != null)
            {
                ContentCore.Communication.CommandSender.Instance.Close();

            }
            ContentCore.Communication.CommandSender.Instance = null;

            // An empty port name or zero baud rate means there are no saved settings, so the
            // shared instance is left null.
            if (ConnectConfig.Instance.SerialPort == "" || ConnectConfig.Instance.BaduRate == 0)
            {

                return;
            }
            ContentCore.Communication.CommandSender.Instance = new ContentCore.Communication.CommandSender(
                    ConnectConfig.Instance.SerialPort, ConnectConfig.Instance.BaduRate,
                    ConnectConfig.Instance.Parity, ConnectConfig.Instance.BbyteBits,
                    ConnectConfig.Instance.StopBits, logger);
        }

        private void frmFwUp_Load(object sender, EventArgs e)
        {
            //加载图标
            var iconFile = System.IO.Path.Combine(Application.StartupPath, "logo.ico");
            if (System.IO.File.Exists(iconFile))
            {
                this.Icon = new Icon(iconFile);
            }

            // Cleared without closing, so the first selection below does not close an instance
            // taken over from outside this form.
            ContentCore.Communication.CommandSender.Instance = null;

            //载入上次路径
            txtBinPath.Text = OperateIniFile.ReadInIPara("BasicSet", "FwPath");

            cmb_Port.Items.Clear();
            //获取可用串口
            string[] ArryPort = SerialPort.GetPortNames();                     //获取可用的串口名称
            if (ArryPort.Length != 0)
            {
                Array.Sort(ArryPort);                                           //对数组进行排序
                ArryPort = DelRepeatData(ArryPort);                             //去掉重复的数据
                cmb_Port.Items.AddRange(ArryPort);
                // Setting SelectedIndex raises SelectedIndexChanged, which creates
                // CommandSender.Instance for the first port; with no ports the instance stays null
                // and file selection does nothing.
                cmb_Port.SelectedIndex = 0;  //改成默认选择第1个
            }
        }

        private Task StartUpload()
        {
            // Runs on the thread pool; control values are read through InvokeNoNot because this
            // thread may not touch them directly.
            return Task.Run(async () =>
            {
                using var fs = File.OpenRead(this.InvokeNoNot(() => txtBinPath.Text));

                var xmFile = new FileWrapper(fs);

                // ReadTimeout starts at -1, meaning no timeout, and is set again before the
                // handshake and before the transfer.
                using var sp = new System.IO.Ports.SerialPort(this.InvokeNoNot(() => cmb_Port.SelectedItem.ToString()),
        115200, System.IO.Ports.Parity.None,
        8, System.IO.Ports.StopBits.One) { ReadTimeout = -1 };

                sp.Open();
                var spr = new SerialPortWrapper(sp);



                xm = new Xmodem1K<FileWrapper, SerialPortWrapper>(xmFile, spr, 1024, 3, true, 3000, 1000, 1000, 1000, 1000, 1000);
                // The handler is attached before the handshake, so OnClosing can detach it from xm
                // once the token source exists.
                xm.OnProgressChanged += UploadProgress;

                //更新UI（界面在异步操作过程中可能已经关闭）
                this.InvokeNoNot(() =>
                {
                    SetStatus(desStatus(FwUpStatus.Wait));
                });


                cancellationTokenSource = new CancellationTokenSource();
                // One 128-byte buffer is used both to collect prompt text and to hold the one-byte
                // replies.
                using (var data = MemoryOwnerBuffer.Create(128))
                {
                    // The 30-second value sets the port read timeout and also the timeout token of
                    // each prompt wait.
                    sp.ReadTimeout = 30_000;
                    //读取直到开始提示信息
                    using (var timeoutCts = new CancellationTokenSource(sp.ReadTimeout))
                    using (var _cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationTokenSource.Token, timeoutCts.Token))
                    {
                        int read = 0;
                        do
                        {
                            // Bytes accumulate at offset read, and the whole received prefix is
                            // decoded again after each read, so a prompt split across two reads
                            // still matches.
                            read += await spr.ReadAsync(data.Slice(read, data.Length - read), _cts.Token);
                        } while (!Encoding.UTF8.GetString(data.ArraySegment.Array, data.ArraySegment.Offset, read).Contains("\'F\': update firmware"));
                    }

                    // Leftover menu output is dropped so the next prompt search sees only the
                    // reply to 'f'.
                    sp.DiscardInBuffer();
                    var cmd = data.Slice(0, 1);
                    cmd[0] = (byte)'f';
                    await spr.WriteAsync(cmd, cancellationTokenSource.Token);

                    //读取直到发送提示
                    using (var timeoutCts2 = new CancellationTokenSource(sp.ReadTimeout))
                    using (var _cts2 = CancellationTokenSource.CreateLinkedTokenSource(cancellationTokenSource.Token, timeoutCts2.Token))
                    {
                        int read = 0;
                        do
                        {
                            read += await spr.ReadAsync(data.Slice(read, data.Length - read), _cts2.Token);
                        } while (!Encoding.UTF8.GetString(data.ArraySegment.Array, data.ArraySegment.Offset, read).Contains("Sure to update, \'Y\' or \'N\'"));
                    }

                    sp.DiscardInBuffer();
                    cmd = data.Slice(0, 1);
                    cmd[0] = (byte)'y';
                    await spr.WriteAsync(cmd, cancellationTokenSource.Token);
                    // Exactly three bytes following the 'y' reply are read and discarded without
                    // checking their content before the transfer starts.
                    await spr.ReadExactlyAsync(data.Slice(0, 3), cancellationTokenSource.Token);
                }

                // The transfer itself uses a 1000 ms read timeout.
                sp.ReadTimeout = 1000;

                // The same token is passed here, so cancelling it on close reaches the transfer as
                // well as the handshake.
                await xm.Start(cancellationTokenSource.Token).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// The fraction is formatted with "P", e.g. 0.425 becomes 42.50% in the en-US culture. Any
        /// exception from the UI update is swallowed, so it never returns to the caller of the
        /// progress event.
        /// </summary>
        private Task UploadProgress(double p)
        {
            try
            {
                this.InvokeNoNot(() =>
                {
                    SetStatus(desStatus(FwUpStatus.Wait, p.ToString("P")));
                });
            }
            catch(Exception)
            {

            }
          

            return Task.CompletedTask;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Runs only after an upload has begun, because xm is set just before
            // cancellationTokenSource is created.
            if (cancellationTokenSource != null)
            {
                xm.OnProgressChanged -= UploadProgress;

                // Cancels the token given to every awaited serial call and to xm.Start, so a
                // running upload ends through the catch in btnStartFwUp_Click.
                cancellationTokenSource.Cancel();
            }

            base.OnClosing(e);
        }
    }

    //发送升级流程状态
    public enum FwUpStatus
    {
        /// <summary>
        /// The enum default; desStatus has no case for it and returns the STATUS_NoStart text.
        /// </summary>
        NoStart = 0,
        Wait,
        CommErr,
        Retry,
        Successed,
        Fail
    }
}
