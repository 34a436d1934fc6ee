/*
 * Manages the panel's serial link and sends and receives commands over it or over a socket.
 * OpenPort and ClosePort set the shared ConnectConfig type to UART or OTHER and attach or detach
 * Instance_ReceiveHandel on CommandSender. SendFromUI writes directly to the serial port in UART
 * mode; in Socket mode it wraps the text in a JSON command and awaits one reply from
 * udpSocketDeviceManager. Received serial text is decoded and first checked against a pending
 * NINFO query at the head of OrderCmd.lisSendOrders. Matching fragments are collected in NodeInfo
 * and turned into dtNodeInfo rows; the text is then logged and passed to PerformParseOrder on the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Newtonsoft.Json;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        public override void OpenPort()
        {
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Open();
            // Only a port that actually opened switches the mode to UART and starts the send
            // timer, so SendFromUI and the timer stay inactive when Open fails.
            if (CommandSender.Instance.IsOpen)
            {
                ConnectConfig.Instance.Type = ConnectType.UART;
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;

                tmrSendTimer.Enabled = true;
                groupBox11.Visible = false;
            }
        }
        public override void ClosePort()
        {
            if (CommandSender.Instance == null) return;
            // The connection type falls back to OTHER, so later SendFromUI calls match neither
            // branch and do nothing.
            CommandSender.Instance.Close();
            if (CommandSender.Instance != null)
            {
                ConnectConfig.Instance.Type = ConnectType.OTHER;
                CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
            }

        }
        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="hex"></param>
        public override async void SendFromUI(string msg, bool hex = false)
        {
            if (ConnectConfig.Instance.Type == ConnectType.UART)
            {
                if (CommandSender.Instance == null) return;
                if (CommandSender.Instance.IsOpen)
                {
                    // A manual send drops every queued order, so the timer-driven queue does not
                    // interleave its commands or misread this command's reply.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    CommandSender.Instance.Write(msg, hex, false);
                }
                else
                {
                    logger.Trace("", TraceType.SPNotOpen);
                }
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
            {
                string sendmsg = msg;
                // In socket mode, hex input is first converted to text because the command travels
                // inside a JSON field.
                if (hex)
                {
                    sendmsg = publicFun.ConvertHexToString(sendmsg, null);
                }
                string strMsg = "SETPARA";
                // Any text containing a question mark is treated as a query (GETPARA); everything
                // else is sent as a set (SETPARA).
                if (sendmsg.Contains("?"))
                {
                    strMsg = "GETPARA";
                }
                CommonCmd cmd = new CommonCmd
                {
                    Ver = "1.0",
                    Msg = strMsg,
                    ParamType = "AT",
                    Cmd = sendmsg,
                    User = "admin",
                    Pwd = "admin",
                    Mac = NetConnectForm.currentDev.MAC
                };

                // The JSON body is framed by the same marker string on both sides before being
                // encoded as UTF-8.
                string strCmd = "FENRINIX1566" + JsonConvert.SerializeObject(cmd) + "FENRINIX1566";
                byte[] bCmd = Encoding.UTF8.GetBytes(strCmd);
                // The call waits up to six seconds for a reply, which is then decoded and logged
                // as received data.
                byte[] bRes = await udpSocketDeviceManager.SendWaitRecv(bCmd, TimeSpan.FromSeconds(6), 1);
                string strRes = Encoding.UTF8.GetString(bRes, 0, bRes.Length);
                logger.Trace(strRes, TraceType.RX);
            }
        }
        /// <summary>
        /// 处理接受数据
        /// </summary>
        /// <param name="obj"></param>
        private void Instance_ReceiveHandel(string obj)
        {
            if (string.IsNullOrEmpty(obj))
                return;
            // Incoming data arrives as hex and is converted to text before any of the Contains
            // checks below.
            obj = publicFun.ConvertHexToString(obj, null);

            #region 组网查询返回处理
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                orderObject tmpOrder = OrderCmd.lisSendOrders[0];
                // A node-info query reply may arrive in several packets, so NodeInfo collects them
                // until a packet carrying the OK terminator completes the reply.
                if (tmpOrder.ordercmd == Cmd.NINFO)
                {

                    // This packet is the final OK with no node lines of its own; the +NINFO check
                    // is case-sensitive, while the OK check uses upper case.
                    if (obj.ToUpper().Contains("\r\n+OK\r\n") && !obj.Contains("+NINFO:"))//单节点网络中第2个包带“\r\n+OK\r\n”结尾；非单节点网络中第10个包带“\r\n+OK\r\n”
                    {
                        BeginInvoke((Action)(() =>
                        {
                            if (NodeInfo != "")
                            {
                                NodeInfo += obj;
                                string[] nodeStr = NodeInfo.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                foreach (string s in nodeStr)
                                {
                                    if (s == "")
                                        continue;
                                    if (s.Contains("+NINFO:"))
                                    {
                                        // Each line is split after the NINFO tag and then on
                                        // commas; for example "+NINFO:1,2,3,4,5,6,7,8,9,10,11"
                                        // yields 11 fields, which fill one row, and a line with
                                        // fewer fields is ignored.
                                        string[] node = s.Split(new string[] { "NINFO:" }, StringSplitOptions.None)[1].Split(',');
                                        if (node.Length >= 11)
                                        {
                                            dtNodeInfo.Rows.Add(node[0], node[1], node[2], node[3], node[4], node[5], node[6], node[7], node[8], node[9], node[10]);
                                        }
                                    }
                                }
                                if (dgvNodeList.Rows.Count > 0)
                                {
                                    dgvNodeList.Sort(dgvNodeList.Columns[0], ListSortDirection.Ascending);
                                }
                            }
                            OrderCmd.lisSendOrders.Remove(tmpOrder);

                            NodeInfo = "";
                            // Calling the timer handler directly sends the next queued order right
                            // away, without waiting for the next tick.
                            tmrSendTimer_Tick(null, null);
                            queryFlag = false;
                        }));
                    }
                    else if (obj.ToUpper().Contains("+NINFO:NULL"))//当该节点未存储任何网络信息时，返回+NINFO:NULL
                    {
                        tmpOrder.orderstatus = orderStatus.osFailure;
                        OrderCmd.lisSendOrders.Remove(tmpOrder);
                        NodeInfo = "";
                        tmrSendTimer_Tick(null, null);
                        queryFlag = false;
                    }
                    else if (!obj.ToUpper().Contains("\r\n+OK\r\n") && obj.Contains("+NINFO:"))//单节点网络中第1个包不带“\r\n+OK\r\n”
                    {
                        // A partial reply: the timer is stopped so no further order is sent while
                        // the rest of the reply is still arriving.
                        BeginInvoke((Action)(() =>
                        {
                            NodeInfo += obj;
                            tmrSendTimer.Enabled = false;
                            queryFlag = false;
                        }));
                    }
                    else if (obj.ToUpper().Contains("\r\n+OK\r\n") && obj.Contains("+NINFO:"))
                    {
                        BeginInvoke((Action)(() =>
                        {
                            NodeInfo += obj;
                            tmrSendTimer.Enabled = false;
                            string[] nodeStr = NodeInfo.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                            foreach (string s in nodeStr)
                            {
                                if (s != "")
                                {
                                    if (s.Contains("+NINFO:"))
                                    {
                                        string[] node = s.Split(new string[] { "NINFO:" }, StringSplitOptions.None)[1].Split(',');
                                        if (node.Length >= 11)
                                        {
                                            dtNodeInfo.Rows.Add(node[0], node[1], node[2], node[3], node[4], node[5], node[6], node[7], node[8], node[9], node[10]);
                                        }
                                    }
                                    else if (s.ToUpper().Contains("+OK"))
                                    {
                                        if (dgvNodeList.Rows.Count > 0)
                                        {
                                            dgvNodeList.Sort(dgvNodeList.Columns[0], ListSortDirection.Ascending);
                                        }
                                        OrderCmd.lisSendOrders.Remove(tmpOrder);
                                        NodeInfo = "";
                                        tmrSendTimer_Tick(null, null);
                                        queryFlag = false;
                                    }
                                }

                            }
                        }));
                    }
                    else
                    {
                        // This fragment has neither tag nor terminator and is kept in NodeInfo
                        // until the terminating packet arrives.
                        BeginInvoke((Action)(() =>
                        {
                            NodeInfo += obj;
                            tmrSendTimer.Enabled = false;
                            queryFlag = false;
                        }));
                    }
                }
            }
            #endregion

            // Execution continues here after the NINFO handling, so every packet, including query
            // fragments, is also logged and parsed.
            if (obj.Contains("ERR"))
            {
                if (setFlag)
                {
                    // While a set sequence is running (setFlag), each error reply is counted in
                    // SetErrParamNum.
                    SetErrParamNum++;
                }
                if (!IsConfigStatus)
                {
                    logger.Trace(obj, TraceType.Warning);
                }
            }
            else if (obj.Contains("+PING:"))
            {
                logger.Trace(obj, TraceType.RX);
                // A PING reply is handled here and returns early, so it never reaches
                // PerformParseOrder.
                ParseQueryRcv(obj, "+PING:");
                BeginInvoke((Action)(() =>
                {

                }));
                return;
            }
            else
            {
                if (!IsConfigStatus)
                {
                    logger.Trace(obj, TraceType.RX);
                }
            }
            // A bare "a" is answered by writing "a" back, unless SendManua is set; in that case
            // this one "a" is consumed and the flag is cleared.
            if (obj == "a")
            {
                if (SendManua)
                {
                    SendManua = false;
                    return;
                }
                CommandSender.Instance.Write("a", false, true);
                return;
            }
            // All other replies are parsed on the UI thread, because the receive event may be
            // raised on another thread.
            this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
            
        }


    }
}
