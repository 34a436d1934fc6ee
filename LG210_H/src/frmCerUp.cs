/*
 * Pushes certificate and key files from this host to a networked device. Clicking the upload
 * button runs SetCertFilesToLora, which asks the device through the device manager to delete its
 * certificates. It then binds local UDP sockets on ports 69 and 40300 and hands each chosen file
 * in turn to RRQFileTransfer, stopping at the first failure. The SSL mode given to the constructor
 * decides which file pickers are shown, and so which files are sent. The form also holds a
 * TFTP-style sender: udpReceived polls both sockets on the UI thread, answers a read request by
 * sending cerData in 512-byte DATA blocks through CertSendData, and the timer resends the last
 * block when no ACK arrives.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Localization;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Newtonsoft.Json;
using Timer = System.Windows.Forms.Timer;

namespace LG210_H
{
    public class frmCerUp : Form
    {
        /// <summary>
        /// Raw bytes served by CertSendData; block n covers bytes (n-1)*512 onward, so a 1300-byte
        /// array yields blocks of 512, 512 and 276 bytes.
        /// </summary>
        private byte[] cerData;  // 证书数据 
        /// <summary>
        /// Static, so the value is shared by every instance and outlives this form; set from the
        /// current device on load and used by SelectAllIp4 to preselect a local address.
        /// </summary>
        public static string DevIP = "";
        /// <summary>
        /// Resends made by the timeout timer; reset to 0 only when a read request arrives, so the
        /// nine-resend budget covers the whole transfer, not each block.
        /// </summary>
        private int Recount;
        /// <summary>
        /// Last block number passed to CertSendData, which the timer resends on timeout.
        /// </summary>
        private int NowNum;
        /// <summary>
        /// Set once a block shorter than 512 bytes has gone out; the next ACK then counts as
        /// success instead of asking for another block.
        /// </summary>
        private bool UpgradeIsEnd;  // 是否证书包已经全部发送完毕
        private Thread udpCertReciveThread;
        /// <summary>
        /// Overwritten by UdpClient.Receive with the sender of each datagram; its port and address
        /// decide whether a packet is handled.
        /// </summary>
        private IPEndPoint ipEndPointReceive;
        /// <summary>
        /// The only address DATA blocks are sent to and whose ACKs are accepted on the 40300
        /// socket.
        /// </summary>
        private string ReIP;   // 接收入最新数据的IP
        private string ReMac;  // 接收入最新数据的MAC
        private string ReSvrIP;   // 接收入最新数据的服务器端IP

        /// <summary>
        /// Standard TFTP server port; the receive socket is bound to it so the device's read
        /// request reaches this host.
        /// </summary>
        private const int tftpPort = 69;
        /// <summary>
        /// The file name a read request must carry, after zero bytes are removed, before any block
        /// is sent.
        /// </summary>
        private string SourceFlie = "ssl.cer";
        /// <summary>
        /// The only TFTP transfer mode accepted; compared with the last six bytes of a read
        /// request.
        /// </summary>
        private const string octet = "octet";
        private ISimpleLogger logger;
        private int sslmode;
        /// <summary>
        /// Sends commands and waits for replies in SendEdgeCmd, and is passed on to
        /// RRQFileTransfer.
        /// </summary>
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
        /// <summary>
        /// Send-side sockets bound to local port 40300; each successful CreateUdpSocket appends
        /// one, and index 0 carries the DATA and ACK traffic.
        /// </summary>
        private readonly System.Collections.Generic.List<UdpClient> udpClients = new System.Collections.Generic.List<UdpClient>();
        /// <summary>
        /// Holds at most one socket bound to local port 69, because CreateUdpSocket adds one only
        /// while the list is empty.
        /// </summary>
        private readonly System.Collections.Generic.List<UdpClient> udpRcvClients = new System.Collections.Generic.List<UdpClient>();

        private System.ComponentModel.IContainer components;
        private TextBox txtDesMACAddr;
        private Label label1;
        private ProgressBar progressCertUp;
        private Button btnExit;
        private Button btnCertUp;
        private GroupBox grpCA;
        private Button btnCertFileSelect;
        private TextBox txtCert;
        private GroupBox gpGoalChoice;
        private ComboBox cmbLocalIPAddr;
        private Label lblLocalIPAddr;
        private Label lblDesMACAddr;
        private TextBox txtDesIPAddr;
        private Label lblDesIPAddr;
        private Timer tmr_TmrOut;
        private Label lblCertDescript;
        private GroupBox grpClient;
        private Button btnClient;
        private TextBox txtClient;
        private GroupBox grpKey;
        private Button btnKey;
        private TextBox txtKey;

        /// <summary>
        /// Stores the dependencies and the SSL mode; the mode takes effect only in frmCerUp_Load,
        /// where it decides which file pickers are shown.
        /// </summary>
        public frmCerUp(ISimpleLogger logger, IUdpSocketDeviceManager udpSocketDeviceManager, int sslMode)
        {
            // 初始化组件
            this.InitializeComponent();

            // 注入依赖
            this.logger = logger;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            this.sslmode = sslMode;
        }

        /// <summary>
        /// Lets the user pick the CA certificate; the dialog opens on the current path, and
        /// cancelling leaves the text box unchanged.
        /// </summary>
        private void btnCertFileSelect_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Multiselect = false,
                    Filter = "crt files (*.crt)|*.crt",
                    FileName = this.txtCert.Text
                };
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;
                    this.txtCert.Text = filePath;
                }
            }
            catch (Exception ex)
            {
                // Any error from showing the dialog is reported with its message appended to the
                // localized text.
                MessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("lang_msg_selectERR") + ex.Message);
            }
        }

        /// <summary>
        /// Copies the current device's IP and MAC into the form, then fills the local address list.
        /// DevIP must be set first, because SelectAllIp4 uses it to choose the preselected entry.
        /// </summary>
        private void frmCerUp_Load(object sender, EventArgs e)
        {
            if (NetConnectForm.currentDev != null)
            {
                this.txtDesIPAddr.Text = NetConnectForm.currentDev.IP;
                this.txtDesMACAddr.Text = NetConnectForm.currentDev.MAC;
                DevIP = NetConnectForm.currentDev.IP;
            }
            this.SelectAllIp4();

            // Any address with port 0 is only a starting value; each Receive replaces it with the
            // actual sender.
            this.ipEndPointReceive = new IPEndPoint(IPAddress.Any, 0);

            // Mode 0 shows no picker, so an upload sends nothing; any positive mode shows the CA
            // picker, and mode 3 adds the client certificate and key pickers.
            grpCA.Visible = sslmode > 0;
            grpClient.Visible = sslmode == 3; //2-way ssl
            grpKey.Visible = sslmode == 3;
        }

        /// <summary>
        /// Rebuilds the combo box from this host's IPv4 addresses in host order. The selection
        /// falls on the last address that publicFun.judge2IP pairs with DevIP, or on the first
        /// entry when none matches.
        /// </summary>
        private void SelectAllIp4()
        {
            this.cmbLocalIPAddr.Items.Clear();
            // 获取主机名，获取IPv4地址列表
            IPAddress[] ipList = Dns.GetHostAddresses(Dns.GetHostName());

            // 判断列表是否为空，避免程序奔溃
            if (ipList.Length == 0)
            {
                // No addresses: the list stays empty and nothing is selected.
                return;
            }

            // 获取IPv4地址的位置
            int tmpindex = 0;
            foreach (IPAddress ip in ipList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    this.cmbLocalIPAddr.Items.Add(ip.ToString());
                    // FindString returns the index of the first item that starts with the given
                    // text.
                    if (publicFun.judge2IP(DevIP, ip.ToString()))
                    {
                        // 获取设备IP和本机IP同一网段的本地IP的位置
                        tmpindex = this.cmbLocalIPAddr.FindString(ip.ToString());
                    }
                }
            }

            // Selects only when at least one IPv4 address was added; tmpindex stays 0 if none
            // matched.
            if (this.cmbLocalIPAddr.Items.Count > 0)
            {
                this.cmbLocalIPAddr.SelectedIndex = tmpindex;
            }
        }

        /// <summary>
        /// Binds the receive socket to localIp port 69 and a send socket to localIp port 40300.
        /// Returns false after logging if either bind throws a SocketException. Address text that
        /// IPAddress.Parse rejects throws a FormatException, which is not caught here and reaches
        /// the caller's catch.
        /// </summary>
        private bool CreateUdpSocket(string localIp)
        {
            // 绑定想要接受的主机地址，只接收这个地址的UDP包
            try
            {
                // Reuses an existing receive socket, so repeated calls never bind port 69 twice.
                if (this.udpRcvClients.Count == 0)
                {
                    UdpClient rcvClient = new UdpClient();
                    rcvClient.Client.Bind(new IPEndPoint(IPAddress.Parse(localIp), tftpPort));
                    this.udpRcvClients.Add(rcvClient);
                }
            }
            catch (SocketException ex)
            {
                logger.Error(ex, $"创建UDP接收客户端失败 - 本地IP: {localIp}, 端口: {tftpPort}, 错误: {ex.Message}");
                return false;
            }

            try
            {
                UdpClient tmpClient = new UdpClient();
                // Port 40300 is the same ServerPort that SendEdgeCmd announces to the device.
                tmpClient.Client.Bind(new IPEndPoint(IPAddress.Parse(localIp), 40300));
                this.udpClients.Add(tmpClient);
            }
            catch (SocketException ex)
            {
                logger.Error(ex, $"创建UDP发送客户端失败 - 本地IP: {localIp}, 端口: {40300}, 错误: {ex.Message}");
                // The receive socket created above stays in its list until CleanUdpSocket closes
                // it.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes every socket in both lists, logging and skipping any close that throws. It
        /// empties the lists so the next CreateUdpSocket starts fresh.
        /// </summary>
        private void CleanUdpSocket()
        {
            if (this.udpRcvClients.Count > 0)
            {
                // 从后往前遍历，安全地移除元素
                for (int i = this.udpRcvClients.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (this.udpRcvClients[i] != null)
                        {
                            this.udpRcvClients[i].Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, $"关闭UDP接收客户端 {i} 失败: {ex.Message}");
                    }
                }
                this.udpRcvClients.Clear();
            }

            if (this.udpClients.Count > 0)
            {
                for (int i = this.udpClients.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (this.udpClients[i] != null)
                        {
                            this.udpClients[i].Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, $"关闭UDP发送客户端 {i} 失败: {ex.Message}");
                    }
                }
                this.udpClients.Clear();
            }
        }

        /// <summary>
        /// Runs one upload: collect the paths of the visible pickers, ask the device to delete its
        /// certificates, bind sockets, then transfer each file in order. As async void it is not
        /// awaited by the click handler, and its exceptions are handled inside.
        /// </summary>
        private async void SetCertFilesToLora()
        {
            try
            {
                var CerfileLists = new System.Collections.Generic.List<string>();

                // Order is fixed: CA, then client certificate, then key; each path is taken as
                // typed, including empty text.
                if (grpCA.Visible == true) { CerfileLists.Add(this.txtCert.Text); }

                if (grpClient.Visible == true) { CerfileLists.Add(this.txtClient.Text); }

                if (grpKey.Visible == true) { CerfileLists.Add(this.txtKey.Text); }

                // Returning here still runs the finally block, which cleans the sockets and
                // enables the buttons.
                if (CerfileLists.Count == 0) { return; }

                // Buttons stay disabled until the finally block, so a second upload cannot start
                // while one is running.
                this.btnExit.Enabled = false;
                this.btnCertUp.Enabled = false;
                this.UpgradeIsEnd = false;

                // 提交删除指令
                if (!await this.SendEdgeCmd("TFTP-DEL-CER", "upload"))
                {
                    // A missing reply and a nonzero Err from SendEdgeCmd both end here, before any
                    // socket is bound.
                    logger.Trace("设备拒绝了删除文件请求！", TraceType.Error);
                    return;
                }

                string deviceIp = this.txtDesIPAddr.Text;
                string deviceMac = this.txtDesMACAddr.Text;
                // The combo box's text is used, so an address typed by hand is taken as is.
                string localIp = this.cmbLocalIPAddr.Text;
                // 1. 检查UDP Socket
                if (!CreateUdpSocket(localIp))
                {
                    logger.Trace("UDP Socket创建失败，流程结束", TraceType.Error);
                    return;
                }

                // 创建文件传输客户端
                var fileTransfer = new RRQFileTransfer(logger, this.udpSocketDeviceManager,
                    this.udpRcvClients, this.udpClients);

                // 订阅进度事件
                fileTransfer.ProgressChanged += (sender, e) =>
                {
                    logger.Trace($"文件传输进度: {e.ProgressPercentage}%, {e.StatusMessage}", TraceType.Info);
                };

                // 订阅完成事件处理
                fileTransfer.TransferCompleted += (sender, e) =>
                {
                    logger.Trace($"文件传输完成: {e.Message}", TraceType.Info);
                };

                // Every file is sent under the same command name; only the index passed with it
                // differs.
                var cerName = "TFTP-CER";
                // IndexOf returns the first match, so if two pickers hold the same path, both
                // transfers get the same index.
                foreach (var cerfile in CerfileLists)
                {
                    logger.Trace("开始传输文件: " + cerfile, TraceType.Info);

                    // 执行升级
                    bool success = await fileTransfer.TransferFileAsync(deviceIp, deviceMac, localIp, cerfile, cerName, CerfileLists.IndexOf(cerfile));

                    if (success)
                    {
                        logger.Trace( cerfile + " 文件传输完成", TraceType.Info);
                    }
                    else
                    {
                        logger.Trace(cerfile + " 文件传输失败, 终止。" , TraceType.Error);

                        // A failed file ends the loop; files after it are not sent.
                        return; // 没有成功传输，不继续传输后续的文件。
                    }
                }
                logger.Trace("证书文件全部下发完成"  , TraceType.Info);
            }
            catch (Exception)
            {
                // Shows the failure text; the finally block runs after this catch, so the sockets
                // are cleaned again and both buttons end enabled.
                this.lblCertDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Cer_UP_Fail");
                this.CleanUdpSocket();
                this.btnExit.Enabled = false;
                this.btnCertUp.Enabled = false;
            }
            finally
            {
                // Runs on every exit, including the early returns, so sockets never outlive a run.
                this.CleanUdpSocket();
                this.btnExit.Enabled = true;
                this.btnCertUp.Enabled = true;
            }
        }

        /// <summary>
        /// Starts the upload without awaiting it; the handler returns at the first await inside.
        /// </summary>
        private void btnCertUp_Click(object sender, EventArgs e)
        {
            this.SetCertFilesToLora();
            return;
        }

        /// <summary>
        /// Sends one SETPARA command with the given type and file name and returns true only if the
        /// device replies with Err 0. The device is told to reach this host at
        /// NetConnectForm.currentDev.LocalIP, port 40300; the target MAC comes from the text box.
        /// </summary>
        private async Task<bool> SendEdgeCmd(string cmdtype, string filename)
        {
            UpdateCmd upgradeCmd = new UpdateCmd()
            {
                Ver = "1.0",
                SetMsg = "SETPARA",
                ParamType = "JSON",
                CmdUpdate = new CMDupdate
                {
                    CmdType = cmdtype,
                    ServerIp = NetConnectForm.currentDev.LocalIP,
                    ServerPort = 40300,
                    FileName = filename
                },
                User = "admin",
                Pwd = "admin",
                Mac = this.txtDesMACAddr.Text
            };

            // 将对象转换为JSON字符串
            string json = JsonConvert.SerializeObject(upgradeCmd);
            // The same marker goes before and after the JSON; it is stripped from the reply before
            // parsing.
            string sendStr = "FENRINIX1566" + json + "FENRINIX1566";

            // 发送指令并等待响应（使用带重试的方法）
            byte[] response = await this.udpSocketDeviceManager.SendWaitRecv(
                Encoding.UTF8.GetBytes(sendStr),
                TimeSpan.FromSeconds(3),
                3);

            // SendWaitRecv gets a 3-second timeout and a count of 3; a null result means no reply
            // came and is reported as failure.
            if (response == null)
            {
                return false;
            }

            // 处理响应
            string res = Encoding.UTF8.GetString(response, 0, response.Length);
            logger.Trace(res, TraceType.RX);

            // A reply that does not deserialize throws out of this method to the caller's catch.
            ACKCmd update = JsonConvert.DeserializeObject<ACKCmd>(res.Replace("FENRINIX1566", ""));

            if (update.Err == 0)
            {
                logger.Trace($"{cmdtype} 指令执行成功", TraceType.Info);
                return true;
            }
            else
            {
                // A failure is logged at Info level, not Error.
                logger.Trace($"{cmdtype} 指令执行失败", TraceType.Info);
            }
            return false;
        }

        /// <summary>
        /// 数据发送处理
        /// </summary>
        /// <param name="num"></param>
        private void CertSendData(int num)
        {
            // Builds and sends one TFTP DATA packet for the 1-based block num: opcode bytes 00 03,
            // two block-number bytes, then up to 512 bytes of cerData. A block shorter than 512
            // bytes, possibly empty, marks the end, as TFTP requires. After sending, the timer is
            // armed so tmr_TmrOut_Tick can resend.
            try
            {
                bool isEnd = false;

                // Remembered so the timer resends this same block.
                this.NowNum = num;

                byte[] opType = new byte[2];           // 操作类型
                opType[0] = 0x00;
                opType[1] = 0x03;

                byte[] blockNo = new byte[2];          // 块ID
                // The block number is big-endian: for num 300, 300/256 = 1 and 300%256 = 44 give
                // bytes 0x01 0x2C. On a little-endian host, element 0 of BitConverter.GetBytes is
                // the int's low byte.
                byte[] b1 = BitConverter.GetBytes(num / 256);
                byte[] b2 = BitConverter.GetBytes(num % 256);
                blockNo[0] = b1[0];
                blockNo[1] = b2[0];
                int lengthForNextData;
                // For 1300 bytes, block 1 starts at 0 and block 3 at 1024; 1024+512 exceeds 1300,
                // so only the last 276 bytes go out.
                int startPosition = (num - 1) * 512;
                // When the length is an exact multiple of 512, e.g. 1024, block 3 starts at 1024
                // and this branch gives length 0, so a header-only 4-byte packet ends the
                // transfer.
                if (startPosition + 512 > this.cerData.Length)
                {
                    lengthForNextData = (this.cerData.Length - startPosition);
                }
                else if (startPosition >= this.cerData.Length)
                {
                    lengthForNextData = 0;
                    isEnd = true;
                }
                else
                {
                    lengthForNextData = 512;
                }
                // 将字节连接成0003开头的字符串
                byte[] tempSendData = new byte[lengthForNextData + 4];
                opType.CopyTo(tempSendData, 0);
                blockNo.CopyTo(tempSendData, 2);

                if (!isEnd)
                {
                    publicFun.subBytes(this.cerData, startPosition, lengthForNextData).CopyTo(tempSendData, 4);
                }

                // Any block under 512 bytes is the last one; UpgradeIsEnd makes the following ACK
                // count as success.
                if (lengthForNextData < 512)
                {
                    this.UpgradeIsEnd = true;
                    this.lblCertDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Cer_Up_End") + "100%";
                    this.progressCertUp.Value = 100;
                }
                else
                {
                    // The length is divided as an integer, so with 1300 bytes the divisor is 2:
                    // block 1 shows 50% and block 2 shows 100%. A full block means the data is at
                    // least 512 bytes, so the divisor is never 0 here.
                    double pro = ((double)num / (double)(this.cerData.Length / 512)) * 100;
                    this.progressCertUp.Value = (int)pro;
                    // The percentage text keeps only the part before the decimal point.
                    this.lblCertDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Cer_Uping") + pro.ToString().Split('.')[0] + "%";
                }
                // DATA goes out from the 40300 socket to port 13633 on ReIP; ACKs are expected
                // back on the same socket.
                this.udpClients[0].Send(tempSendData, tempSendData.Length, new IPEndPoint(IPAddress.Parse(this.ReIP), 13633));
                // Each send sets a fresh 5-second interval, replacing the designer's 10 seconds.
                this.tmr_TmrOut.Interval = 5000;
                this.tmr_TmrOut.Enabled = true;
            }
            catch (Exception)
            {
                // Any error here aborts the transfer: buttons enabled, timer stopped, progress
                // reset.
                this.btnExit.Enabled = true;
                this.btnCertUp.Enabled = true;
                this.tmr_TmrOut.Enabled = false;

                this.lblCertDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Cer_UP_Fail");
                this.progressCertUp.Value = 0;

            }
        }

        /// <summary>
        /// 数据receive
        /// </summary>
        private void udpReceived()
        {
            // Never returns. Every millisecond, once the form has a handle, it posts a check to
            // the UI thread with BeginInvoke, so all socket reads and control updates happen
            // there. In each check the port 69 socket is read first, and the 40300 socket only
            // when the first has nothing waiting.
            byte[] receive69Data = null;
            byte[] receive40300Data = null;
            while (true)
            {
                Thread.Sleep(1);
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            // Checking only udpClients covers index 0 of udpRcvClients, because
                            // CreateUdpSocket adds a send socket only after the receive socket
                            // exists, and both lists are cleared together.
                            if (this.udpClients.Count > 0)
                            {
                                if (this.udpRcvClients[0].Available > 0)
                                {
                                    receive69Data = this.udpRcvClients[0].Receive(ref this.ipEndPointReceive);

                                    int dataLength = receive69Data.Length;
                                    // Only packets from port 13633 are handled; anything else
                                    // arriving on port 69 is read and dropped.
                                    if (this.ipEndPointReceive.Port == 13633)
                                    {
                                        // Must be a TFTP read request, opcode 00 01; anything else
                                        // shows an error and is dropped.
                                        if (receive69Data[0] != 0x00 || receive69Data[1] != 0x01)
                                        {
                                            MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_startWithErr"), "Read Request", "01"));
                                            return;
                                        }
                                        // len 包长 8    UDPTFTP 包长
                                        //整个文件名
                                        var receiveFileName = publicFun.ConvertHexToString(publicFun.ByteToHexStr(publicFun.subBytes(receive69Data, 2, dataLength - 8)), null).Replace("\0", "");
                                        // A request is opcode, file name, zero byte, mode, zero
                                        // byte, so the name plus its zero byte spans the total
                                        // minus 8. For ssl.cer the packet is 16 bytes, and bytes 2
                                        // to 9 hold the name and its zero byte.
                                        if (this.SourceFlie != receiveFileName)
                                        {
                                            MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_FileName"), this.SourceFlie, receiveFileName));
                                            return;
                                        }
                                        // The last six bytes hold the mode and its zero byte.
                                        var tmpocte = publicFun.ConvertHexToString(publicFun.ByteToHexStr(publicFun.subBytes(receive69Data, dataLength - 6, 6)), null).Replace("\0", "");
                                        if (octet != tmpocte)
                                        {
                                            MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_octetNo"), tmpocte, octet));
                                            return;
                                        }
                                        // A valid request resets the resend budget and starts with
                                        // block 1.
                                        this.tmr_TmrOut.Enabled = false;
                                        this.Recount = 0;
                                        this.CertSendData(1);
                                    }
                                }
                                else if (this.udpClients[0].Available > 0)
                                {
                                    receive40300Data = this.udpClients[0].Receive(ref this.ipEndPointReceive);
                                    // Only a 4-byte packet from port 13633 on ReIP is handled,
                                    // matching the TFTP ACK size of opcode plus block number; any
                                    // such packet stops the timer, even one that is not an ACK.
                                    if (receive40300Data.Length == 4 && this.ipEndPointReceive.Port == 13633 && this.ipEndPointReceive.Address.ToString() == this.ReIP)
                                    {
                                        this.tmr_TmrOut.Enabled = false;
                                        if (receive40300Data[0] == 0x00 && receive40300Data[1] == 0x04)
                                        {
                                            // Once the last block has gone out, the next ACK is
                                            // taken as success.
                                            if (this.UpgradeIsEnd)
                                            {
                                                this.lblCertDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Cer_Up_Success");
                                                this.btnCertUp.Enabled = true;
                                                this.btnExit.Enabled = true;
                                            }
                                            else
                                            {
                                                // The block number is read big-endian: bytes 0x01
                                                // 0x2C give 300, so block 301 is sent next.
                                                int num = receive40300Data[2] * 256 + receive40300Data[3];
                                                this.CertSendData(num + 1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // An error in one check aborts the transfer and resets the UI; the
                            // polling loop keeps running.
                            this.btnExit.Enabled = true;
                            this.btnCertUp.Enabled = true;
                            this.tmr_TmrOut.Enabled = false;
                            this.progressCertUp.Value = 0;
                            this.lblCertDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Cer_UP_Fail");
                            return;
                        }
                    }));
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fires when no ACK arrived within the interval. While Recount is 0 to 8 it resends
        /// NowNum, so at most nine resends happen between read requests; the tenth tick stops the
        /// timer and shows the timeout text.
        /// </summary>
        private void tmr_TmrOut_Tick(object sender, EventArgs e)
        {
            if (this.Recount >= 0 && this.Recount < 9)
            {
                this.Recount++;
                this.CertSendData(this.NowNum);
            }
            else
            {
                this.btnExit.Enabled = true;
                this.btnCertUp.Enabled = true;
                this.tmr_TmrOut.Enabled = false;
                this.progressCertUp.Value = 0;
                this.lblCertDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Cer_Up_Timeout");
                return;
            }
        }

        /// <summary>
        /// Rebuilds the address list each time the drop-down opens, which also resets the
        /// selection.
        /// </summary>
        private void cmbLocalIPAddr_DropDown(object sender, EventArgs e)
        {
            this.SelectAllIp4();
        }

        /// <summary>
        /// Closes and empties both socket lists when the form closes.
        /// </summary>
        private void frmCerUp_FormClosed(object sender, FormClosedEventArgs e)
        {
            for (int i = 0; i < udpRcvClients.Count; i++)
            {
                this.udpRcvClients[i].Close();
            }
            this.udpRcvClients.Clear();
            for (int j = 0; j < udpClients.Count; j++)
            {
                this.udpClients[j].Close();
            }
            this.udpClients.Clear();

        }

        /// <summary>
        /// Same as the CA picker, but fills the client certificate path.
        /// </summary>
        private void btnClient_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Multiselect = false,
                    Filter = "crt files (*.crt)|*.crt",
                    FileName = this.txtClient.Text
                };
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;
                    this.txtClient.Text = filePath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("lang_msg_selectERR") + ex.Message);
            }
        }

        /// <summary>
        /// Key picker; its filter lists only .key files.
        /// </summary>
        private void btnKey_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Multiselect = false,
                    Filter = "key files (*.key)|*.key",
                    FileName = this.txtKey.Text
                };
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;
                    this.txtKey.Text = filePath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("lang_msg_selectERR") + ex.Message);
            }
        }

        /// <summary>
        /// Disposing the components container also disposes the timer created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and positions come from the form's resources. Besides layout, this wires the
        /// button, drop-down, timer Tick, Load and FormClosed handlers; the timer starts disabled
        /// with a 10-second interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCerUp));
            this.txtDesMACAddr = new TextBox();
            this.label1 = new Label();
            this.progressCertUp = new ProgressBar();
            this.btnExit = new Button();
            this.btnCertUp = new Button();
            this.grpCA = new GroupBox();
            this.btnCertFileSelect = new Button();
            this.txtCert = new TextBox();
            this.gpGoalChoice = new GroupBox();
            this.cmbLocalIPAddr = new ComboBox();
            this.lblLocalIPAddr = new Label();
            this.lblDesMACAddr = new Label();
            this.txtDesIPAddr = new TextBox();
            this.lblDesIPAddr = new Label();
            this.tmr_TmrOut = new Timer(this.components);
            this.lblCertDescript = new Label();
            this.grpClient = new GroupBox();
            this.btnClient = new Button();
            this.txtClient = new TextBox();
            this.grpKey = new GroupBox();
            this.btnKey = new Button();
            this.txtKey = new TextBox();
            this.grpCA.SuspendLayout();
            this.gpGoalChoice.SuspendLayout();
            this.grpClient.SuspendLayout();
            this.grpKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDesMACAddr
            // 
            resources.ApplyResources(this.txtDesMACAddr, "txtDesMACAddr");
            this.txtDesMACAddr.Name = "txtDesMACAddr";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Name = "label1";
            // 
            // progressCertUp
            // 
            resources.ApplyResources(this.progressCertUp, "progressCertUp");
            this.progressCertUp.Name = "progressCertUp";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnCertUp
            // 
            resources.ApplyResources(this.btnCertUp, "btnCertUp");
            this.btnCertUp.Name = "btnCertUp";
            this.btnCertUp.UseVisualStyleBackColor = true;
            this.btnCertUp.Click += new EventHandler(this.btnCertUp_Click);
            // 
            // grpCA
            // 
            resources.ApplyResources(this.grpCA, "grpCA");
            this.grpCA.Controls.Add(this.btnCertFileSelect);
            this.grpCA.Controls.Add(this.txtCert);
            this.grpCA.Name = "grpCA";
            this.grpCA.TabStop = false;
            // 
            // btnCertFileSelect
            // 
            resources.ApplyResources(this.btnCertFileSelect, "btnCertFileSelect");
            this.btnCertFileSelect.Name = "btnCertFileSelect";
            this.btnCertFileSelect.UseVisualStyleBackColor = true;
            this.btnCertFileSelect.Click += new EventHandler(this.btnCertFileSelect_Click);
            // 
            // txtCert
            // 
            resources.ApplyResources(this.txtCert, "txtCert");
            this.txtCert.Name = "txtCert";
            // 
            // gpGoalChoice
            // 
            resources.ApplyResources(this.gpGoalChoice, "gpGoalChoice");
            this.gpGoalChoice.Controls.Add(this.cmbLocalIPAddr);
            this.gpGoalChoice.Controls.Add(this.lblLocalIPAddr);
            this.gpGoalChoice.Controls.Add(this.txtDesMACAddr);
            this.gpGoalChoice.Controls.Add(this.lblDesMACAddr);
            this.gpGoalChoice.Controls.Add(this.txtDesIPAddr);
            this.gpGoalChoice.Controls.Add(this.lblDesIPAddr);
            this.gpGoalChoice.Name = "gpGoalChoice";
            this.gpGoalChoice.TabStop = false;
            // 
            // cmbLocalIPAddr
            // 
            resources.ApplyResources(this.cmbLocalIPAddr, "cmbLocalIPAddr");
            this.cmbLocalIPAddr.FormattingEnabled = true;
            this.cmbLocalIPAddr.Name = "cmbLocalIPAddr";
            this.cmbLocalIPAddr.DropDown += new EventHandler(this.cmbLocalIPAddr_DropDown);
            // 
            // lblLocalIPAddr
            // 
            resources.ApplyResources(this.lblLocalIPAddr, "lblLocalIPAddr");
            this.lblLocalIPAddr.Name = "lblLocalIPAddr";
            // 
            // lblDesMACAddr
            // 
            resources.ApplyResources(this.lblDesMACAddr, "lblDesMACAddr");
            this.lblDesMACAddr.Name = "lblDesMACAddr";
            // 
            // txtDesIPAddr
            // 
            resources.ApplyResources(this.txtDesIPAddr, "txtDesIPAddr");
            this.txtDesIPAddr.Name = "txtDesIPAddr";
            // 
            // lblDesIPAddr
            // 
            resources.ApplyResources(this.lblDesIPAddr, "lblDesIPAddr");
            this.lblDesIPAddr.Name = "lblDesIPAddr";
            // 
            // tmr_TmrOut
            // 
            this.tmr_TmrOut.Interval = 10000;
            this.tmr_TmrOut.Tick += new EventHandler(this.tmr_TmrOut_Tick);
            // 
            // lblCertDescript
            // 
            resources.ApplyResources(this.lblCertDescript, "lblCertDescript");
            this.lblCertDescript.Name = "lblCertDescript";
            // 
            // grpClient
            // 
            resources.ApplyResources(this.grpClient, "grpClient");
            this.grpClient.Controls.Add(this.btnClient);
            this.grpClient.Controls.Add(this.txtClient);
            this.grpClient.Name = "grpClient";
            this.grpClient.TabStop = false;
            // 
            // btnClient
            // 
            resources.ApplyResources(this.btnClient, "btnClient");
            this.btnClient.Name = "btnClient";
            this.btnClient.UseVisualStyleBackColor = true;
            this.btnClient.Click += new EventHandler(this.btnClient_Click);
            // 
            // txtClient
            // 
            resources.ApplyResources(this.txtClient, "txtClient");
            this.txtClient.Name = "txtClient";
            // 
            // grpKey
            // 
            resources.ApplyResources(this.grpKey, "grpKey");
            this.grpKey.Controls.Add(this.btnKey);
            this.grpKey.Controls.Add(this.txtKey);
            this.grpKey.Name = "grpKey";
            this.grpKey.TabStop = false;
            // 
            // btnKey
            // 
            resources.ApplyResources(this.btnKey, "btnKey");
            this.btnKey.Name = "btnKey";
            this.btnKey.UseVisualStyleBackColor = true;
            this.btnKey.Click += new EventHandler(this.btnKey_Click);
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.Name = "txtKey";
            // 
            // frmCerUp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.grpKey);
            this.Controls.Add(this.grpClient);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressCertUp);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCertUp);
            this.Controls.Add(this.grpCA);
            this.Controls.Add(this.gpGoalChoice);
            this.Controls.Add(this.lblCertDescript);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCerUp";
            this.FormClosed += new FormClosedEventHandler(this.frmCerUp_FormClosed);
            this.Load += new EventHandler(this.frmCerUp_Load);
            this.grpCA.ResumeLayout(false);
            this.grpCA.PerformLayout();
            this.gpGoalChoice.ResumeLayout(false);
            this.gpGoalChoice.PerformLayout();
            this.grpClient.ResumeLayout(false);
            this.grpClient.PerformLayout();
            this.grpKey.ResumeLayout(false);
            this.grpKey.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
