/*
 * Sends a firmware binary to a device over a serial port in 512-byte packets, one at a time,
 * moving on only when the device replies with the expected sequence header and a matching CRC. The
 * start button reads the whole file and calls ComBiStr, which frames and writes the packet at
 * fwIndx; the receive handler, run on the UI thread, checks each reply and calls ComBiStr again
 * for the next packet. A timer resends the unacknowledged packet by rewinding Sequence and
 * SendedLength to fwIndx, and FwSendBin stops the upgrade once the same packet has gone out three
 * times. The form shares the static CommandSender.Instance with the rest of the program: it closes
 * it on load, replaces it whenever a port is picked, and rebuilds it from ConnectConfig on close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Abstracts;
using ContentCore.Util;
using Localization;
using Timer = System.Windows.Forms.Timer;

namespace LG210_H
{
    public partial class frmFwUpOld : Form
    {
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Whole firmware file, read in one piece by the start button; packets are sliced from it
        /// by offset.
        /// </summary>
        private byte[] binData;
        /// <summary>
        /// True while packets are being sent; replies are only parsed while it is set, and ComBiStr
        /// clears it before sending the end frame.
        /// </summary>
        private bool FwUpFlag = false;
        /// <summary>
        /// Sequence number of the next packet to build; it runs one ahead of fwIndx while a packet
        /// waits for its reply.
        /// </summary>
        private int Sequence = 0;
        /// <summary>
        /// Total packet count, the file length divided by 512 and rounded up.
        /// </summary>
        private int SumNum = 0;
        /// <summary>
        /// Index of the packet waiting for a reply; it advances only on a valid reply, so retries
        /// rewind to it.
        /// </summary>
        private int fwIndx = 0;
        /// <summary>
        /// Bytes already taken from binData, which is the offset of the next slice.
        /// </summary>
        private int SendedLength = 0;
        /// <summary>
        /// Number of times the current packet has been written; a valid reply resets it to 0.
        /// </summary>
        private int sendNum = 0;
        /// <summary>
        /// Set for the duration of ComBiStr so a timer tick does not rewind the counters while a
        /// packet is being built.
        /// </summary>
        private bool sendFlag = false;

        public frmFwUpOld(ISimpleLogger logger)
        {
            InitializeComponent();
            this.logger = logger;
        }

        public static ManualResetEvent FwReceiveDone = new ManualResetEvent(false);

        private void btnBinSelet_Click(object sender, EventArgs e)
        {
            // A port must have been picked first, because that is what creates
            // CommandSender.Instance.
            if(CommandSender.Instance == null)
            {
                return;
            }
            try
            {
                var openfileDialog = new OpenFileDialog()
                {
                    Multiselect = true,
                    Title = LanguageManager.Instance.getLocaltionStr("FileSelectHint"),
                    Filter = LanguageManager.Instance.getLocaltionStr("FileSelectFilter"),
                };
                if (openfileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Saved under BasicSet/FwPath so the form's Load handler can fill in the same
                    // path next time; only the first selected file is used.
                    OperateIniFile.WriteIniPara("BasicSet", "FwPath", openfileDialog.FileName);
                    string path = openfileDialog.FileName;
                    txtBinPath.Text = path;
                }

            }
            catch (Exception ex)
            {
                MyMessageBox.Show(this, "打开文件出错！" + ex.Message);
            }
        }

        private void btnStartFwUp_Click(object sender, EventArgs e)
        {
            if (txtBinPath.Text == "" || cmb_Port.SelectedItem == null)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("SerialCloseOrFile"), "LG210_H");
                return;
            }
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (!CommandSender.Instance.IsOpen)
                CommandSender.Instance.Open();

            if (!File.Exists(txtBinPath.Text))
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("SelectFileNull"), "LG210_H");
                return;
            }
            // The whole file is loaded into memory, so later packet slicing needs no further file
            // access.
            FileStream fs = new FileStream(txtBinPath.Text, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            binData = br.ReadBytes((int)fs.Length);
            if (binData == null)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("SelectFileNull"), "LG210_H");
                return;
            }
            if (binData.Length == 0)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("SelectFileNull"), "LG210_H");
                return;
            }

            timer1.Enabled = false;
            FwUpFlag = true;
            fwIndx = 0;
            Trace.WriteLine("btnStartFwUp_Clickfwindex:" + fwIndx.ToString());
            progressFwUp.Value = 0;

            // For example, 1300 bytes gives 1300 / 512 = 2 with a remainder, so SumNum is 3 and
            // the last packet carries 276 bytes.
            if (binData.Length % 512 == 0)
            {
                SumNum = binData.Length / 512;
            }
            else
            {
                SumNum = binData.Length / 512 + 1;
            }
            progressFwUp.Maximum = SumNum;
            // All transfer counters are reset so a second upgrade starts again from packet 0.
            Sequence = 0;
            sendSequence = "";
            SendedLength = 0;
            sendNum = 0;
            ComBiStr();
        }

        private void cmb_Port_DropDown(object sender, EventArgs e)
        {

            cmb_Port.Items.Clear();
            string[] cmb_PortAdd = System.IO.Ports.SerialPort.GetPortNames();
            Array.Sort(cmb_PortAdd);
            // The names are already sorted, and grouping keeps the first occurrence of each name
            // in order, so the list stays sorted with duplicates dropped.
            cmb_PortAdd = DelRepeatData(cmb_PortAdd);
            this.cmb_Port.Items.AddRange(cmb_PortAdd);

        }

        /// <summary>
        /// 最简洁 去除重复数据
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static string[] DelRepeatData(string[] array)
        {
            return array.GroupBy(p => p).Select(p => p.Key).ToArray();
        }

        private void cmb_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_Port.SelectedItem == null)
            {
                return;
            }
            //获取串口配置创建串口操作对象（串口号、波特率，无校验位，数据位为8，停止位为1）
            if (CommandSender.Instance != null)
            {
                //关闭串口
                CommandSender.Instance.Close();
            }
            // Each selection closes the old port and builds a new sender at 460800 baud with 8
            // data bits, no parity and one stop bit.
            CommandSender.Instance = null;

            CommandSender.Instance = new CommandSender(cmb_Port.SelectedItem.ToString(), int.Parse("460800"), Parity.None, 8, StopBits.One, logger);
            // Only this sender is wired to the reply handler; the sender rebuilt on closing is
            // not.
            CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
        }

        private void frmFwUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CommandSender.Instance != null)
            {
                //关闭串口
                CommandSender.Instance.Close();
            }
            CommandSender.Instance = null;

            // When no valid connection is configured, the shared sender is left null.
            if (ConnectConfig.Instance.SerialPort == "" || ConnectConfig.Instance.BaduRate == 0)
            {
                return;
            }
            CommandSender.Instance = new CommandSender(ConnectConfig.Instance.SerialPort, ConnectConfig.Instance.BaduRate,
                ConnectConfig.Instance.Parity, ConnectConfig.Instance.BbyteBits, ConnectConfig.Instance.StopBits, logger);
        }

        private void frmFwUp_Load(object sender, EventArgs e)
        {
            string imagePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "logo.ico");
            if (File.Exists(imagePath))
                this.Icon = new Icon(imagePath);
            if (CommandSender.Instance != null)
            {
                //关闭串口
                CommandSender.Instance.Close();
            }
            // The shared port is closed on load; the upgrade uses only the port picked in this
            // form.
            CommandSender.Instance = null;
            txtBinPath.Text = OperateIniFile.ReadInIPara("BasicSet", "FwPath");
        }

        /// <summary>
        /// Six-character header of the last packet sent ("01" plus a four-digit hex sequence),
        /// which a reply must echo to count as an acknowledgement.
        /// </summary>
        private string sendSequence = "";

        /// <summary>
        /// Last reply with spaces and line breaks removed; an identical consecutive reply is
        /// ignored even when it comes outside an upgrade.
        /// </summary>
        string send = "";
        private void Instance_ReceiveHandel(string obj)
        {
            if (this.IsHandleCreated)
            {
                // Replies come from the serial layer, so the handling is marshalled onto the UI
                // thread, where the timer and progress bar live.
                this.BeginInvoke(new Action(() =>
                {
                    if (string.IsNullOrEmpty(obj))
                    {
                        return;
                    }
                    if (send != "" && send == obj.Replace(" ", "").Replace("\r", "").Replace("\n", "").Trim())
                    {
                        return;
                    }
                    send = obj.Replace(" ", "").Replace("\r", "").Replace("\n", "").Trim();

                    if (FwUpFlag)
                    {
                        obj = obj.Replace(" ", "");
                        if (obj.Length < 14)
                        {
                            return;
                        }
                        //清掉主动的返回包
                        if (obj.Length == 28)
                        {
                            obj = obj.Substring(14, 14);
                        }

                        string str1 = obj.Substring(0, 6);
                        string m = str1 + obj.Substring(6, 4);
                        // The CRC covers the first ten characters of the reply, and characters 10
                        // to 13 must match it, compared without regard to case.
                        string tempstr = publicFun.CRCCalc(m);
                        string reCrc = obj.Substring(10, 4);
                        if (str1 == sendSequence && reCrc.ToUpper().Equals(tempstr.ToUpper()))
                        {
                            sendNum = 0;
                            timer1.Enabled = false;
                            fwIndx++;
                            Trace.WriteLine("Instance_ReceiveHandelfwindex:" + fwIndx.ToString());
                            ComBiStr();
                            // After the reply to packet k, fwIndx becomes k + 1 and the bar shows
                            // k.
                            progressFwUp.Value = fwIndx - 1;
                        }
                    }
                    else
                    {
                        return;
                    }
                }));
            }

        }

        private void ComBiStr()
        {
            sendFlag = true;
            if (fwIndx < SumNum)
            {
                Trace.WriteLine("ComBiStr()fwindex:" + fwIndx.ToString());

                // Sequence 10 gives the header "01000A".
                sendSequence = ("01" + Sequence.ToString("X4"));

                //需要下传的数据长度
                int needsendlen = 0;
                // A full 512-byte packet is sent while at least 512 bytes remain; otherwise the
                // packet carries the rest of the file.
                if ((binData.Length - SendedLength) / 512 >= 1)
                {
                    needsendlen = 512;
                }
                else
                {
                    needsendlen = binData.Length - SendedLength;
                }

                //下传的数据
                byte[] need = publicFun.subBytes(binData, SendedLength, needsendlen);

                //十六进制数据转16进制字符串
                string need16 = publicFun.byteToHexStr(need);

                //未校验的命令
                string datacrc = sendSequence + need.Length.ToString("X4") + need16;

                //计算出的CRC校验码
                string crc = publicFun.CRCCalc(datacrc);

                //添加CRC校验的命令
                string msgWithCrc = datacrc + crc;

                //已发送数据长度加上正在发送的
                SendedLength += need.Length;



                //包序号加1
                Sequence++;

                Trace.WriteLine("ComBiStr()SendData:" + msgWithCrc);
                FwSendBin(publicFun.strToToHexByte(msgWithCrc));

            }
            else
            {
                // Clearing the flag before the end frame keeps FwSendBin's retry limit from
                // blocking it and stops later replies from being parsed.
                FwUpFlag = false;
                //发送结束帧
                string data = "0200000000";
                string crc = publicFun.CRCCalc(data);//设置CRC校验
                string msgWithCrc = data + crc;//添加CRC校验
                FwSendBin(publicFun.strToToHexByte(msgWithCrc));
                progressFwUp.Value = SumNum;

                timer1.Enabled = false;
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("FwUpCompleted"), "LG210_H");
                if (CommandSender.Instance != null)
                {
                    //关闭串口
                    CommandSender.Instance.Close();
                }
            }
            sendFlag = false;
        }

        private void FwSendBin(byte[] sendData)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            // Each write of the same packet adds 1 to sendNum: the first write arms the timer, two
            // timed resends bring it to 3, and the next tick ends up here and aborts the upgrade.
            if (sendNum == 3 && FwUpFlag)
            {
                timer1.Enabled = false;
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("FwUpReplyError"), "LG210_H");
                if (CommandSender.Instance != null)
                {
                    //关闭串口
                    CommandSender.Instance.Close();
                }
                return;
            }
            if (CommandSender.Instance.IsOpen)
            {
                sendNum++;
                CommandSender.Instance.WriteByte(sendData);
                if (sendNum < 3)
                {
                    // The timer is not switched off here, so after the third write it is still
                    // running and its next tick reaches the limit check.
                    timer1.Enabled = true;
                }
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A tick during ComBiStr would otherwise rewind the counters while they are half
            // updated.
            if (sendFlag)
            {
                return;
            }
            // Step back to the unacknowledged packet so the same data and sequence are sent again.
            Sequence = fwIndx;
            // With fwIndx 4, Sequence goes back from 5 to 4 and the offset goes back to 2048, so
            // packet 4 is rebuilt and resent.
            SendedLength = fwIndx * 512;
            ComBiStr();

        }
    }
}
