/*
 * Runs a firmware upgrade in which this PC serves a file to a device over a TFTP-style exchange on
 * UDP. The upgrade button checks the inputs, reads the whole file into binData, binds a listener
 * on local port 69 and a sender on port 40300, then sends a JSON update command through the shared
 * device manager. If the reply's Err is zero, it starts a background loop. That loop queues polls
 * of both sockets onto the UI thread: a read request from the device starts block 1, and each ACK
 * sends the next block. The timer resends the last block or ends the run, and NowNum, Recount and
 * UpgradeIsEnd are shared by all these steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using Newtonsoft.Json;
using Timer = System.Windows.Forms.Timer;

#pragma warning disable 108
namespace LG210_H
{
    /// <summary>
    /// 设备固件升级页面，这里才实现了TFTP协议。
    /// </summary>
    public partial class FwUpForm : Form
    {
        // 下面两个变量是公开的，其它代码要用
        public static string FwIP = "";
        public static string FwMac = "";
        /// <summary>
        /// Whole firmware file as read by the upgrade button; FwSendData takes its blocks from
        /// offset 5 onward, so the first 5 bytes are never sent.
        /// </summary>
        private byte[] binData;
        // 记录目前已重发的次数
        private int Recount = 0;
        // 记录目前已下载的数据包数量
        private int NowNum;
        // 升级过程是否完成
        private bool UpgradeIsEnd;
        /// <summary>
        /// Holds the sender bound to local port 40300; only element 0 is used, and it both sends
        /// data blocks and receives the device's ACKs.
        /// </summary>
        private readonly List<UdpClient> udpClients = new List<UdpClient>();
        /// <summary>
        /// Holds the listener bound to local port 69 that gets the device's read request; it is
        /// closed and cleared before each run and when the form closes.
        /// </summary>
        private readonly List<UdpClient> udpRcvClients = new List<UdpClient>();
        private Thread udpFwReciveThread;
        /// <summary>
        /// Passed by ref to every Receive call, which overwrites it with the sender's endpoint; the
        /// port and address checks in udpReceived read it right after.
        /// </summary>
        private IPEndPoint ipEndPointReceive;
        private string ReIP; //收包的IP,即要操作的设备的IP地址
        private string ReMac; //收包的MAC,即设备的MAC地址
        private string ReSvrIP; //发送端的IP,即工具箱的IP
        /// <summary>
        /// File name expected in the device's read request; set to the chosen file's name on each
        /// upgrade and also sent to the device in the update command.
        /// </summary>
        private string SourceFlie = "firmware.bin";

        /// <summary>
        /// Upper bound on timer-driven resends; Recount counts them over the whole transfer, since
        /// it is only reset when the read request arrives.
        /// </summary>
        private const int discard = 9;
        private const int bootps = 67;
        private const int tftpPort = 69;
        private const string octet = "octet"; // 表示二进制模式数据传输模式
        private ISimpleLogger logger;
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;

        public FwUpForm(ISimpleLogger logger, IUdpSocketDeviceManager udpSocketDeviceManager)
        {
            this.InitializeComponent();
            this.logger = logger;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
        }
        // 选择固件
        private void btnFw_Click(object sender, EventArgs e)
        {
            try
            {
                var dlg = new OpenFileDialog
                {
                    Multiselect = true,
                    Filter = @"bin files (*.bin)|*.bin",
                    FileName = txtFw.Text
                };
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var infilename = dlg.FileName;
                    txtFw.Text = infilename;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("lang_msg_selectERR") + e1.Message);
            }
        }

        #region 程序接口

        // 升级界面加载
        private void FwUpForm_Load(object sender, EventArgs e)
        {
            // Prefills the target from the connected device, if any; FwIP must be set before
            // SelectAllIp4 runs so that it can pick a matching local address.
            if (NetConnectForm.currentDev != null)
            {
                this.txtDesIPAddr.Text = NetConnectForm.currentDev.IP;
                this.txtDesMACAddr.Text = NetConnectForm.currentDev.MAC;
                // 连全局的连接设备的IP地址赋给升级静态IP变量
                FwIP = NetConnectForm.currentDev.IP;
            }
            this.SelectAllIp4();
            // Starts as any address, port 0; it only serves as a holder for Receive to fill in.
            this.ipEndPointReceive = new IPEndPoint(IPAddress.Any, 0);
        }
        // 本机可选IP下拉列表
        private void SelectAllIp4()
        {
            this.cmbLocalIPAddr.Items.Clear();
            // Lists every address of this host; only the IPv4 ones are added below.
            IPAddress[] hosts = Dns.GetHostAddresses(Dns.GetHostName()); // 5.获取本机IP组
            if (hosts.Length == 0)
            {
                return;
            }
            // Stays 0 when no address passes judge2IP, so the first IPv4 entry is chosen; when
            // several pass, the last one wins.
            int index = 0;
            foreach (IPAddress host in hosts)
            {
                // 6.判断IP组是不是IPv4的地址，如果条件为真，就是IPv4
                if (host.AddressFamily == AddressFamily.InterNetwork) // if判断是ipv4的地址
                {
                    this.cmbLocalIPAddr.Items.Add(host.ToString()); // 返回IPv4地址
                    // 如果本地IP和设备IP是同一网段的，就显示为默认选项。
                    if (publicFun.judge2IP(FwIP, host.ToString()))
                    {
                        index = this.cmbLocalIPAddr.FindString(host.ToString());
                    }
                }
            }
            // Setting SelectedIndex on an empty list would throw; the list is empty when the host
            // has no IPv4 address.
            if (this.cmbLocalIPAddr.Items.Count > 0)
            {
                this.cmbLocalIPAddr.SelectedIndex = index;
            }
        }
        // 本机IP按钮下拉 刷新可选IP下拉列表
        private void cmbLocalIPAddr_DropDown(object sender, EventArgs e)
        {
            SelectAllIp4();
        }
        /// <summary>
        /// 点击执行升级按钮，启动TFTP协议
        /// </summary>
        private async void btnFwUp_Click(object sender, EventArgs e)
        {
            // Any exception during setup, such as a local address that fails to parse or a port
            // that cannot be bound, lands in the catch below, which re-enables the buttons and
            // stops the timer.
            try
            {
                // 对象初始化，防上次的残留影响本次
                foreach (var udpItem in this.udpClients)
                    udpItem.Close();

                // Closing the old sockets first frees ports 69 and 40300 for the new binds below;
                // binding an endpoint that is still open would fail.
                udpClients.Clear();

                foreach (var udpItem in this.udpRcvClients)
                {
                    udpItem.Close();
                }
                udpRcvClients.Clear();
                this.UpgradeIsEnd = false;
                // The socket steps use these copies rather than the text boxes.
                this.ReIP = this.txtDesIPAddr.Text;
                this.ReMac = this.txtDesMACAddr.Text;
                this.ReSvrIP = this.cmbLocalIPAddr.Text;

                // 各项是否为空的检查
                if ((this.ReIP == "") || (this.ReMac == "") || (this.ReSvrIP == ""))
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_nullIPorMAC"));
                    return;
                }
                if (txtFw.Text == "")
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_selectBin"));
                    return;
                }
                // The local address must pass publicFun.judge2IP against the device IP, the same
                // test SelectAllIp4 uses to choose its default.
                if (!publicFun.judge2IP(this.ReIP, this.ReSvrIP))
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_IPnoNET"));
                    return;
                }

                string strfilename = this.txtFw.Text;
                if (!File.Exists(strfilename))
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_UpFileNotExist"));
                    return;
                }

                // 创建升级专用收包对象
                // 创建一个UDP的客户端，专用于TFTP协议的（发送FW），监听在本机的69端口上
                if (udpRcvClients.Count == 0)
                    udpRcvClients.Add(new UdpClient(new IPEndPoint(IPAddress.Parse(this.ReSvrIP), tftpPort)));

                // 二进制读DATA固件
                FileStream fsForRead = new FileStream(strfilename, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fsForRead);
                // The whole file is held in memory; its length later sets both the size of the
                // last block and the progress scale.
                this.binData = br.ReadBytes((int)fsForRead.Length);

                // 界面初始化
                this.progressFwUp.Value = 0;
                this.btnExit.Enabled = false;
                this.btnFwUp.Enabled = false;
                this.UpgradeIsEnd = false; // 设备是否升级完成
                this.NowNum = 0; // 当前下载的第几个包
                // A value of −1 keeps tmr_TmrOut_Tick from resending before the device has asked
                // for the file, so a tick now goes straight to the timeout branch; the
                // read-request handler sets it to 0.
                this.Recount = -1;  //重发计数
                this.tmr_TmrOut.Interval = 10000;
                // These 10 s cover both the command reply and the wait for the read request; if no
                // request comes in time, the run ends as a timeout.
                this.tmr_TmrOut.Enabled = true; // 过10秒后计时结束

                // 在指定的本机IP地址和所定义的端口上创建UDP客户端，用于发送数据包和接收应答
                this.udpClients.Add(new UdpClient(new IPEndPoint(IPAddress.Parse(this.ReSvrIP), 40300)));

                // 通知设备启动下载fw固件模式
                this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_searchUpDe");

                // The same name goes into the command and is later compared with the name in the
                // device's read request, so the two must match for the transfer to start.
                this.SourceFlie = Path.GetFileName(txtFw.Text);
                var upCmd = new UpdateCmd
                {
                    Ver = "1.0",
                    SetMsg = "SETPARA",
                    ParamType = "JSON",
                    CmdUpdate = new CMDupdate() { CmdType = "TFTP", ServerIp = this.cmbLocalIPAddr.Text, ServerPort = 40300, FileName = Path.GetFileName(txtFw.Text) },
                    User = "admin",
                    Pwd = "admin",
                    Mac = this.txtDesMACAddr.Text
                };
                // The JSON body is framed by the same marker string on both ends; the reply's
                // markers are stripped with Replace before it is parsed.
                string updSend = "FENRINIX1566" + JsonConvert.SerializeObject(upCmd) + "FENRINIX1566";
                var msgBytes = Encoding.UTF8.GetBytes(updSend);
                var ret = await udpSocketDeviceManager.SendWaitRecv(msgBytes, TimeSpan.FromSeconds(3), 3);
                var retStr = Encoding.UTF8.GetString(ret, 0, ret.Length).Replace("FENRINIX1566", "");
                var ackCmd = JsonConvert.DeserializeObject<ACKCmd>(retStr);
                // Only Err 0 goes on; any other value restores the buttons and stops the timer, so
                // no receive loop is started.
                if (0 == ackCmd.Err)
                {
                    this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Up_Start");
                }
                else
                {
                    this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_UpFail");
                    this.btnExit.Enabled = true;
                    this.btnFwUp.Enabled = true;
                    this.tmr_TmrOut.Enabled = false;
                    return;
                }

                // 监听上面设置的UDP客户端的端口上接收到的消息
                if (this.udpFwReciveThread == null || !this.udpFwReciveThread.IsAlive)
                {//避免开启多个后台线程
                    // One background loop serves every run, because it reads the socket lists
                    // afresh on each pass; a live thread is reused rather than a second one
                    // started.
                    this.udpFwReciveThread = new Thread(this.udpReceived) { IsBackground = true };
                    this.udpFwReciveThread.Start();
                }
            }
            catch
            {
                this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_UpFail");
                this.btnExit.Enabled = true;
                this.btnFwUp.Enabled = true;
                this.tmr_TmrOut.Enabled = false;
            }
        }


        // 发送第num个固件数据包
        private void FwSendData(int num)
        {
            try
            {
                // 每次数据传输一次就记录下目前发送的包号，以备重发对不上
                this.NowNum = num;
                // Opcode 3 marks a TFTP data packet: bytes 0–1 are 0 and 3, bytes 2–3 hold the
                // block number high byte first, and up to 512 bytes of data follow.
                byte[] sendTemp = new byte[2];
                sendTemp[0] = 0;
                sendTemp[1] = 3;
                // BitConverter gives 4-byte arrays, and on a little-endian machine the wanted byte
                // comes first. Each copy below spills past its slot, and the later copies
                // overwrite the spill, so their order matters. For example, num 300 gives high
                // byte 1 and low byte 44.
                byte[] Hsend = BitConverter.GetBytes((num) / 256);
                byte[] temp = BitConverter.GetBytes((num) % 256);
                int Sendlen;
                // Block n takes file bytes from (n−1)*512+5. With a 1200-byte file, block 1 starts
                // at 5, block 2 at 517 and block 3 at 1029; since 1029+512 passes 1200, block 3
                // carries 171 bytes.
                int subindex = (num - 1) * 512 + 5; // +5表示是有效数据内容
                // 下面是计算出最后一个包的长度
                // 这里的512指的是有效数据长度，固定长度的，其它4个字节是TFTP包头长度
                if ((subindex + 512) > this.binData.Length)
                {
                    Sendlen = this.binData.Length - subindex;
                }
                else
                {
                    Sendlen = 512;
                }
                // 构造包头 两个字节的操作码 两个字节的块号（只支持2字节长度即65535*512=32M左右大小）
                byte[] sendtemp1 = new byte[Sendlen + 4];
                sendTemp.CopyTo(sendtemp1, 0);
                Hsend.CopyTo(sendtemp1, 2);
                temp.CopyTo(sendtemp1, 3);
                // 有可能最后一个包的长度会小于512，必须指定是从四字节指针开始，否则会多包头内容
                publicFun.subBytes(this.binData, subindex, Sendlen).CopyTo(sendtemp1, 4);

                // 为了显示进度条
                if (Sendlen < 512)
                {
                    // A block shorter than 512 bytes ends a TFTP transfer; this flag lets the ACK
                    // handler treat the ACK of this block as success.
                    this.UpgradeIsEnd = true;
                    this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_UpEnd") + "100%";
                    this.progressFwUp.Value = 100;
                }
                else
                {
                    // The scale is the file length over 512, using integer division. For the
                    // 1200-byte file that is 2, so block 1 shows 50% and block 2 shows 100%; the
                    // text keeps only the part before the decimal point.
                    double pos = ((double)num / (this.binData.Length / 512) * 100);
                    this.progressFwUp.Value = (int)pos;

                    this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Uping") + pos.ToString().Split('.')[0] + "%";
                }

                // 这里发出的数据其中包含了num序号，所以设备收到的数据包是顺序的
                this.udpClients[0].Send(sendtemp1, sendtemp1.Length, new IPEndPoint(IPAddress.Parse(this.ReIP), 13633));
                // 如果超时，这个计在超时函数中调用继续发送本包
                this.tmr_TmrOut.Interval = 5000;
                // Each send rearms the timer at 5 s. An ACK disables it; otherwise the tick
                // handler resends this same block, whose number NowNum records.
                this.tmr_TmrOut.Enabled = true;
            }
            catch
            {
                this.btnExit.Enabled = true;
                this.btnFwUp.Enabled = true;
                this.tmr_TmrOut.Enabled = false;
                this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_UpFail");
                this.progressFwUp.Value = 0;
            }
        }

        // 不断读取设备的TFTP请求和应答，进行升级传输数据
        private void udpReceived()
        {
            // 这两个变量记录接收到的数据
            byte[] receive69Data = null;
            byte[] receive40300Data = null;

            // 循环接收
            while (true)
            {
                // Polls every millisecond. The loop never exits, and once the form's handle is
                // gone it only sleeps.
                Thread.Sleep(1);
                if (this.IsHandleCreated)
                {
                    // The socket reads and every state change run inside this action on the UI
                    // thread via BeginInvoke, so they never race the timer tick or the buttons.
                    // Each pass reads at most one datagram, and the port 69 socket is checked
                    // first.
                    Action action = () =>
                    {
                        try
                        {
                            if (this.udpClients.Count <= 0)
                            {
                                return;
                            }
                            // The port 69 socket carries the device's read request; packets from a
                            // source port other than 13633 are read and dropped.
                            if (this.udpRcvClients[0].Available > 0)
                            {
                                receive69Data = this.udpRcvClients[0].Receive(ref this.ipEndPointReceive);
                                //  收到了TFTP请求包，包括了传输模式信息。
                                int length = receive69Data.Length;
                                if (this.ipEndPointReceive.Port == 13633)
                                {
                                    // Only the first opcode byte is tested here.
                                    if ((receive69Data[0] != 0) && (receive69Data[0] != 1))
                                    {
                                        // 头两个字节表示这是一个TFTP请求包)
                                        MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_startWithErr"), "Read Request", "01"));

                                    }
                                    else
                                    {//文件请求字符+ '\0' + 传输模式字符 + '\0';
                                     // 从第3个字节开始是文件名，据协议，-8则去掉前2位是头，后面是：1位'\0', 5位的模式串，1位'\0'共8位
                                        string ss = publicFun.ConvertHexToString(publicFun.ByteToHexStr(publicFun.subBytes(receive69Data, 2, length - 8)), null).Replace("\0", "");
                                        // The request's layout is two opcode bytes, then the name,
                                        // a 0 byte, the mode and a 0 byte. For firmware.bin with
                                        // octet the packet is 21 bytes; taking length−8 bytes from
                                        // offset 2 yields the 12-byte name plus its 0, which
                                        // Replace strips.
                                        if (SourceFlie != ss)
                                        {
                                            MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_FileName"), SourceFlie, ss));
                                        }
                                        else
                                        {
                                            // The last 6 bytes are the mode and its trailing 0, so
                                            // octet is read exactly; a mode of another length
                                            // would not compare equal.
                                            string mmmmmm = publicFun.ConvertHexToString(publicFun.ByteToHexStr(publicFun.subBytes(receive69Data, length - 6, 6)), null).Replace("\0", "");

                                            if (octet != mmmmmm)
                                            {
                                                MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_octetNo"), mmmmmm, octet));
                                            }
                                            else
                                            {
                                                // A valid request stops the 10 s wait, starts the
                                                // resend budget at 0 and sends block 1.
                                                this.tmr_TmrOut.Enabled = false;
                                                this.Recount = 0;
                                                // 从第1个包开始发送
                                                this.FwSendData(1);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this.udpClients[0].Available > 0)
                            {
                                // 应答包
                                // 04: op 头两个字节，表示指令
                                // index 下两个字节，表示包的顺序号
                                receive40300Data = this.udpClients[0].Receive(ref this.ipEndPointReceive);
                                // ACKs must be exactly 4 bytes from port 13633 at the target IP;
                                // anything else is dropped without touching the timer.
                                if (receive40300Data.Length != 4 || this.ipEndPointReceive.Port != 13633 || this.ipEndPointReceive.Address.ToString() != this.ReIP)
                                {
                                    return;
                                }
                                // 处理收到的TFTP包
                                this.tmr_TmrOut.Enabled = false;
                                // Opcode 4 marks an ACK; bytes 2–3 give the acknowledged block
                                // number, high byte first.
                                if ((receive40300Data[0] != 0) || (receive40300Data[1] != 4))
                                {
                                    return;
                                }

                                //传输完成，退出。
                                if (this.UpgradeIsEnd && ((receive40300Data[2] * 256) + receive40300Data[3]) == this.NowNum)
                                {
                                    // A valid ack of the short block's number after it was sent
                                    // counts as success.
                                    this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_UpSuccess");
                                    // Success needs both that the short last block was sent and
                                    // that the ACK carries its number; the timer stays off, so
                                    // nothing more is sent.
                                    this.btnFwUp.Enabled = true;
                                    this.btnExit.Enabled = true;
                                    return;
                                }
                                // Any other ACK sends the block after the acknowledged number. For
                                // example, bytes 0 4 1 44 acknowledge block 300, so block 301
                                // follows; an ACK of an older block restarts from there.
                                int Recvnum = (receive40300Data[2] * 256) + receive40300Data[3];
                                this.FwSendData(Recvnum + 1);
                            }
                        }
                        catch
                        {
                            this.btnExit.Enabled = true;
                            this.btnFwUp.Enabled = true;
                            this.tmr_TmrOut.Enabled = false;
                            this.progressFwUp.Value = 0;
                            this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_UpFail");
                        }
                    };
                    // 将代码交给UI线程执行
                    try
                    {
                        // BeginInvoke throws InvalidOperationException when the handle is gone,
                        // for example if the form closes between the check and the call; that pass
                        // is then skipped.
                        BeginInvoke(action);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }
        // 关闭页面之前，面清空socket资源
        private void FwUpForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing both sockets lets a later run bind ports 69 and 40300 again; queued receive
            // actions see an empty udpClients list and return.
            for (int i = 0; i < udpRcvClients.Count; i++)
                udpRcvClients[i].Close();
            udpRcvClients.Clear();
            for (int i = 0; i < udpClients.Count; i++)
                udpClients[i].Close();
            udpClients.Clear();
        }
        // 超时事件处理函数
        private void tmr_TmrOut_Tick(object sender, EventArgs e)
        {
            // Resends the block in NowNum while Recount is between 0 and discard−1, so a run gets
            // at most 9 resends after the read request. A Recount of −1 (no request yet) or 9
            // falls through to the timeout exit.
            if ((this.Recount >= 0) && (this.Recount < discard))
            {
                this.Recount++;
                this.FwSendData(this.NowNum);
                return;
            }
            //超时退出。
            this.btnExit.Enabled = true;
            this.btnFwUp.Enabled = true;
            this.tmr_TmrOut.Enabled = false;
            this.progressFwUp.Value = 0;
            this.lblFwDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_UpTimeout");
        }

        #endregion
        // 退出本页面
        private void btnExit_Click(object sender, EventArgs e)
        {
            // The designer hides the control box, so this button is the way out, and it is
            // disabled while an upgrade runs.
            Close();
        }
    }
}
