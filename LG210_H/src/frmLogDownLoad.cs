/*
 * Downloads a log file from a device using a TFTP-style exchange in which the device sends the
 * file and this form receives it. An export click checks the addresses and save path, binds one
 * UDP socket on the chosen local address at port 69 and another at 40300, then sends a JSON
 * command through udpSocketDeviceManager asking the device to push the named file to port 40300. A
 * background thread posts a polling delegate to the UI thread about every millisecond. That
 * delegate accepts the device's write request on the port-69 socket, then gathers 512-byte data
 * blocks from the 40300 socket into a pooled buffer, answering each block with a 4-byte ACK from
 * LogSendDataACK. A short or empty block ends the transfer and writes the gathered bytes to the
 * chosen path, while tmr_TmrOut resends the last ACK when the device goes silent and reports a
 * timeout after nine resends.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ContentCore.Communication;
using ContentCore.Util;
using ContentCore.Models;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.IO;
using System.Threading;
using Localization;
using ContentCore.Abstracts;
using System.Buffers;

namespace LG210_H
{
    public partial class frmLogDownLoad : Form
    {
        /// <summary>
        /// Set on load from NetConnectForm.currentDev and used by SelectAllIp4 to preselect a local
        /// address; being static, it keeps its value across form instances.
        /// </summary>
        public static string DevIP = "";
        /// <summary>
        /// Sockets bound to local port 40300 (data in, ACKs out); index 0 is the only one ever
        /// used, and the list is emptied before each export so the port can be bound again.
        /// </summary>
        private readonly List<UdpClient> udpClients = new List<UdpClient>();
        /// <summary>
        /// Socket bound to local port 69 that receives the device's write request; as with
        /// udpClients, only index 0 is read.
        /// </summary>
        private readonly List<UdpClient> udpRcvClients = new List<UdpClient>();
        private byte[] logData;//文件
        /// <summary>
        /// Resend counter for the timeout timer; it is reset to 0 only when the write request
        /// arrives, so the nine resends are shared across the whole transfer.
        /// </summary>
        private int Recount = 0;
        /// <summary>
        /// Block number of the last ACK sent; the timer resends this block on timeout.
        /// </summary>
        private int NowNum = 0;
        /// <summary>
        /// Started at most once while alive, so one polling thread serves later exports and reads
        /// whichever sockets are at index 0 at that time.
        /// </summary>
        private Thread udpLogReciveThread;
        /// <summary>
        /// Passed by ref to every Receive call and overwritten with the sender's address and port,
        /// which the polling code then checks against 13633.
        /// </summary>
        private IPEndPoint ipEndPointReceive;
        private string ReIP = "";
        private string ReMac = "";
        private string ReSvrIP = "";
        private const int tftpPort = 69;
        private const string octet = "octet";
        /// <summary>
        /// Holds the file name sent in the export command; the device's write request must carry
        /// exactly this name or the request is rejected.
        /// </summary>
        private string SourceFlie = "log.txt";
        /// <summary>
        /// Expected total log size, used only for the progress percentage; 8 KB until a positive
        /// Len arrives in the device's reply, after which the last such value is kept for later
        /// exports.
        /// </summary>
        private int LogLength = 8 * 1024;

        private ISimpleLogger logger;
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
        /// <summary>
        /// Count of payload bytes gathered so far, which is also the write offset into buffer; it
        /// is reset to 0 at each export.
        /// </summary>
        private int logLength = 0;
        /// <summary>
        /// Rented once for the form's lifetime with room for at least BUFFER_SIZE bytes; a log
        /// larger than the rented array makes CopyTo throw, which the polling catch reports as a
        /// failed export.
        /// </summary>
        private byte[] buffer = ArrayPool<byte>.Shared.Rent(BUFFER_SIZE);


        private const int BUFFER_SIZE = 1024 * 100;

        public frmLogDownLoad(ISimpleLogger logger, IUdpSocketDeviceManager udpSocketDeviceManager)
        {
            InitializeComponent();
            this.logger = logger;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
        }

        private void btnLogFileSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The chosen path serves both as the file that is written and, through
                // Path.GetFileName, as the name requested from the device.
                SaveFileDialog OpenLog = new SaveFileDialog();
                OpenLog.Filter = "Text Files (*.txt)|*.txt";
                OpenLog.RestoreDirectory = true;
                if (OpenLog.ShowDialog() == DialogResult.OK)
                {
                    string LocalFilePath = OpenLog.FileName;
                    txtLog.Text = LocalFilePath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("lang_msg_selectERR") + ex.Message);
            }


        }

        private void frmLogDownLoad_Load(object sender, EventArgs e)
        {
            if (NetConnectForm.currentDev != null)
            {
                txtDesIPAddr.Text = NetConnectForm.currentDev.IP;
                txtDesMACAddr.Text = NetConnectForm.currentDev.MAC;
                DevIP= NetConnectForm.currentDev.IP;
            }

            // DevIP must already be set here so that the matching local address can be
            // preselected.
            SelectAllIp4();
            ipEndPointReceive = new IPEndPoint(IPAddress.Any, 0);
        }

        private void SelectAllIp4()
        {
            cmbLocalIPAddr.Items.Clear();

            IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName()); //获取自己
            if (ips.Length == 0)
            {
                return;
            }
            // Stays at index 0 when no address matches; when several addresses match, the last one
            // wins because every match overwrites it.
            int selected = 0;

            foreach (IPAddress ip in ips)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    cmbLocalIPAddr.Items.Add(ip.ToString());
                    if (publicFun.judge2IP(DevIP, ip.ToString()))
                    {
                        selected = cmbLocalIPAddr.FindString(ip.ToString());
                    }
                }
            }

            if (cmbLocalIPAddr.Items.Count > 0)
            {
                cmbLocalIPAddr.SelectedIndex = selected;
            }

        }

        private async void btnLogExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the previous sockets first frees ports 40300 and 69, because binding
                // either port again while it is still open would throw and end up in the catch
                // below.
                for (int i = 0; i < udpClients.Count; i++)
                {
                    udpClients[i].Close();
                }
                udpClients.Clear();
                for (int i = 0; i < udpRcvClients.Count; i++)
                {
                    udpRcvClients[i].Close();
                }
                udpRcvClients.Clear();

                ReIP = txtDesIPAddr.Text;  //将选择的目的Ip保存为全局IP
                ReMac = txtDesMACAddr.Text;
                ReSvrIP = cmbLocalIPAddr.Text; //将选择的本地IP保存为全局IP
                // Every validation failure returns before a socket is bound or the timer is
                // started, so the buttons stay enabled.
                if (ReIP == "" || ReMac == "" || ReSvrIP == "")
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_nullIPorMAC"));
                    return;
                }
                if (txtLog.Text == "")
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_selectBin"));
                    return;
                }

                if (!publicFun.judge2IP(ReIP, ReSvrIP))
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_IPnoNET"));
                    return;
                }

                if (udpRcvClients.Count == 0)
                {
                    udpRcvClients.Add(new UdpClient(new IPEndPoint(IPAddress.Parse(ReSvrIP), tftpPort)));//用tftp的端口做udp
                }

                progressLog.Value = 0;
                btnExit.Enabled = false;
                btnLogExport.Enabled = false;
                NowNum = 0;
                logLength = 0;
                Recount = -1;       //-1表示没有开始
                // This first interval covers the wait for the write request; if it expires while
                // Recount is still -1, the tick goes straight to the timeout branch.
                tmr_TmrOut.Interval = 10000;
                tmr_TmrOut.Enabled = true;

                // Matches the ServerPort in the command below, so the device's data blocks arrive
                // on this socket.
                udpClients.Add(new UdpClient(new IPEndPoint(IPAddress.Parse(ReSvrIP), 40300)));
                lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_searchDe");

                SourceFlie = Path.GetFileName(txtLog.Text);

                UpdateCmd updateCls = new UpdateCmd()
                {
                    Ver = "1.0",
                    SetMsg = "SETPARA",
                    ParamType = "JSON",
                    CmdUpdate = new CMDupdate
                    {
                        CmdType = "TFTP-LOG",
                        ServerIp = cmbLocalIPAddr.Text,
                        ServerPort = 40300,
                        FileName = Path.GetFileName(txtLog.Text)
                    },
                    User = "admin",
                    Pwd = "admin",
                    Mac = txtDesMACAddr.Text
                };
                // The JSON payload is framed between two copies of the same marker literal, which
                // is stripped again from the reply before it is deserialized.
                string ss = "FENRINIX1566" + JsonConvert.SerializeObject(updateCls) + "FENRINIX1566";

                // This local buffer hides the pooled buffer field inside this method and holds
                // only the device's reply.
                var buffer = await udpSocketDeviceManager.SendWaitRecv(Encoding.UTF8.GetBytes(ss), TimeSpan.FromSeconds(3), 3);

                ACKCmd cmdRes = JsonConvert.DeserializeObject<ACKCmd>(Encoding.UTF8.GetString(buffer, 0, buffer.Length).Replace("FENRINIX1566", ""));

                if (cmdRes.Err == 0)
                {
                    lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Start");

                    // A Len of zero or less leaves LogLength at its previous value.
                    if (cmdRes.Len > 0)
                    {
                        LogLength = cmdRes.Len;
                    }
                }
                else
                {
                    lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Fail");
                    tmr_TmrOut.Enabled = false;
                    btnExit.Enabled = true;
                    btnLogExport.Enabled = true;
                    return;
                }
                // The polling thread is started only after the device accepts the command; a
                // failed reply returns above without starting it.
                if (udpLogReciveThread == null || !udpLogReciveThread.IsAlive)
                {
                    udpLogReciveThread = new Thread(new ThreadStart(udpReceived))
                    {
                        IsBackground = true
                    };
                    udpLogReciveThread.Start();
                }
            }
            catch
            {
                lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Fail");
                btnExit.Enabled = true;
                btnLogExport.Enabled = true;
                tmr_TmrOut.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a TFTP-style ACK of four bytes: opcode 0,4 followed by the block number split
        /// into high and low bytes, sent from the 40300 socket to the device at port 13633. For
        /// example, num 300 gives 300/256 = 1 and 300%256 = 44, so the bytes sent are 0,4,1,44.
        /// </summary>
        private void LogSendDataACK(int num, bool isEnd = false)
        {
            try
            {
                NowNum = num;
                byte[] fir = new byte[2];
                fir[0] = (byte)0;
                fir[1] = (byte)4;

                byte[] cmd = new byte[2];
                // Only byte 0 of each BitConverter result is used, which on the usual
                // little-endian platform is the low byte of each quotient.
                byte[] cmd_1 = BitConverter.GetBytes(num / 256);
                byte[] cmd_2 = BitConverter.GetBytes(num % 256);

                byte[] zsl = new byte[4];
                fir.CopyTo(zsl, 0);
                cmd[0] = cmd_1[0];
                cmd[1] = cmd_2[0];
                cmd.CopyTo(zsl, 2);

                udpClients[0].Send(zsl, zsl.Length, new IPEndPoint(IPAddress.Parse(ReIP), 13633));

                if (!isEnd)
                {
                    // The expected block count is LogLength/512 in integer division. With the
                    // default 8192 bytes that is 16 blocks, so block 4 shows 4/16*100 = 25%.
                    double sentPercent = (double)num / (LogLength / 512) * 100;
                    progressLog.Value = (int)sentPercent;
                    lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Exporting") + sentPercent.ToString().Split('.')[0] + "%";
                    // During the transfer the timeout is shortened to 5 s; the final ACK leaves
                    // the timer off, because the polling code disabled it when the block arrived.
                    tmr_TmrOut.Interval = 5000;
                    tmr_TmrOut.Enabled = true;
                }
                else
                {
                    progressLog.Value = 100;
                    lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_End") + "100%";
                }
            }
            catch (Exception)
            {
                btnExit.Enabled = true;
                btnLogExport.Enabled = true;
                tmr_TmrOut.Enabled = false;
                lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Fail");
                progressLog.Value = 0;
            }
        }


        /// <summary>
        /// The loop never exits and runs on a background thread; each pass queues the delegate with
        /// BeginInvoke, so the socket reads, timer changes and UI updates all happen on the UI
        /// thread, and nothing is queued until the form handle exists.
        /// </summary>
        private void udpReceived()
        {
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
                            // The port-69 socket is checked first, so data on the 40300 socket is
                            // read only on passes where no request is pending.
                            if (udpRcvClients[0].Available > 0)
                            {
                                receive69Data = udpRcvClients[0].Receive(ref ipEndPointReceive);

                                int len = receive69Data.Length;


                                if (ipEndPointReceive.Port == 13633)
                                {
                                    if (receive69Data[0] != 0 || receive69Data[1] != 2)
                                    {
                                        MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_startWithErr"), "Write Request", "02"));
                                        return;
                                    }
                                    // The write request is laid out as opcode(2), file name, a 0
                                    // byte, "octet" and a 0 byte, so the name takes len-9 bytes
                                    // starting at offset 2. For "log.txt" (7 bytes) len is 16, the
                                    // name is read from bytes 2–8 and the mode from the last 6
                                    // bytes.
                                    string FN = publicFun.ConvertHexToString(publicFun.ByteToHexStr(publicFun.subBytes(receive69Data, 2, len - 9)), null).Replace("\0", "");
                                    if (SourceFlie != FN)
                                    {
                                        MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_FileName"), SourceFlie, FN));
                                        return;
                                    }
                                    string octetStr = publicFun.ConvertHexToString(publicFun.ByteToHexStr(publicFun.subBytes(receive69Data, len - 6, 6)), null).Replace("\0", "");
                                    if (octet != octetStr)
                                    {
                                        MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_octetNo"), octetStr, octet));
                                        return;
                                    }
                                    // A valid request stops the startup timeout, arms the resend
                                    // counter and answers with ACK 0, which invites the first data
                                    // block.
                                    tmr_TmrOut.Enabled = false;
                                    Recount = 0;
                                    LogSendDataACK(0);
                                }
                            }
                            else if (udpClients[0].Available > 0)
                            {
                                receive40300Data = udpClients[0].Receive(ref ipEndPointReceive);

                                int length = receive40300Data.Length;

                                // Only packets sent from port 13633 of the target IP are handled,
                                // and any such packet stops the timer even when its opcode is not
                                // 3.
                                if (ipEndPointReceive.Port == 13633 && ipEndPointReceive.Address.ToString() == ReIP)
                                {
                                    tmr_TmrOut.Enabled = false;
                                    if (receive40300Data[0] == 0 && receive40300Data[1] == 3)
                                    {

                                        // The block number is big-endian in bytes 2–3; for example
                                        // 0x01,0x2C gives 1*256+44 = 300.
                                        int CurNum = receive40300Data[2] * 256 + receive40300Data[3];

                                        // A packet of exactly 4 bytes carries no payload and ends
                                        // a file whose size is a multiple of 512, so the bytes
                                        // already gathered are written out as they stand.
                                        if (length == 4)
                                        {
                                            if (logLength > 0)
                                            {
                                                logData = buffer.AsSpan().Slice(0, logLength).ToArray();
                                                File.WriteAllBytes(txtLog.Text, logData);

                                                logData = null;
                                            }

                                            lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Success");
                                            btnLogExport.Enabled = true;
                                            btnExit.Enabled = true;
                                            LogSendDataACK(CurNum, true);
                                        }
                                        else if (length == 512 + 4)
                                        {
                                            // A full 4+512 byte packet means more data follows;
                                            // its payload is appended at offset logLength and the
                                            // block is acknowledged so the device sends the next
                                            // one.
                                            publicFun.subBytes(receive40300Data, 4, length - 4).CopyTo(buffer, logLength);
                                            logLength += length - 4;

                                            LogSendDataACK(CurNum);
                                        }
                                        else
                                        {
                                            // Any other length is a final short block: its payload
                                            // is appended, the file is written and the closing ACK
                                            // is sent with isEnd.
                                            publicFun.subBytes(receive40300Data, 4, length - 4).CopyTo(buffer, logLength);
                                            logLength += length - 4;

                                            if (logLength > 0)
                                            {
                                                logData = buffer.AsSpan().Slice(0, logLength).ToArray();

                                                File.WriteAllBytes(txtLog.Text, logData);

                                                logData = null;
                                            }

                                            lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Success");
                                            btnLogExport.Enabled = true;
                                            btnExit.Enabled = true;
                                            LogSendDataACK(CurNum, true);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            btnExit.Enabled = true;
                            btnLogExport.Enabled = true;
                            tmr_TmrOut.Enabled = false;
                            progressLog.Value = 0;
                            lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Fail");
                        }
                    }));
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tmr_TmrOut_Tick(object sender, EventArgs e)
        {
            // Recount is -1 until the write request arrives, so a tick before then reports a
            // timeout at once; after that the last ACK is resent on ticks while Recount is 0
            // through 8, nine resends in all.
            if ((Recount >= 0) && (Recount < 9))
            {
                Recount++;
                LogSendDataACK(NowNum);  //超时后重发
            }
            else
            {
                btnExit.Enabled = true;
                btnLogExport.Enabled = true;
                tmr_TmrOut.Enabled = false;
                progressLog.Value = 0;
                lblLogDescript.Text = LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Timeout");
            }
        }

        /// <summary>
        /// The list is rebuilt each time it opens, which also resets the selection to the address
        /// that matches DevIP.
        /// </summary>
        private void cmbLocalIPAddr_DropDown(object sender, EventArgs e)
        {
            SelectAllIp4();
        }

        /// <summary>
        /// Closing the sockets here leaves the polling thread running; its queued delegates then
        /// fail on the emptied lists and fall into their catch.
        /// </summary>
        private void frmLogDownLoad_FormClosed(object sender, FormClosedEventArgs e)
        {
            for (int i = 0; i < udpRcvClients.Count; i++)
            {
                udpRcvClients[i].Close();
            }
            udpRcvClients.Clear();
            for (int i = 0; i < udpClients.Count; i++)
            {
                udpClients[i].Close();
            }
            udpClients.Clear();
        }
    }
}
