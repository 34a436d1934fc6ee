/*
 * Connects the panel to a device over a serial port or a TCP/UDP link, sends user commands and
 * handles the text the device sends back. OpenPort and ClosePort set the shared connection type
 * and attach or detach Instance_ReceiveHandel, and SendFromUI picks its send path from that type.
 * Each received serial message is converted, fed to any pending node-info query held at the head
 * of OrderCmd.lisSendOrders, then logged and passed to PerformParseOrder. UI-bound work from the
 * receive handler is queued with BeginInvoke, so node-info chunks are appended and parsed on the
 * UI thread in arrival order.
 */
using ContentCore;
using ContentCore.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ContentCore.Models;
using ContentCore.Communication;
using ContentCore.Events;
using Newtonsoft.Json;
using ContentCore.Abstracts;
using Localization;
using System.Security.Cryptography;

namespace LG210
{
    public partial class LG210PanelNew : BaseContent
    {
        #region 窗体加载的方法和相关事件
        public override void OpenPort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }

            CommandSender.Instance.Open();
            // Open may fail; only a port that actually opened records the serial connection type,
            // gets the receive handler and starts the send timer.
            if (CommandSender.Instance.IsOpen)
            {
                ConnectConfig.Instance.Type = ContentCore.Models.ConnectType.SerialPort;
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
                tmrSendTimer.Enabled = true;
                groupBox11.Visible = false;
            }
        }

        public override void ClosePort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }

            // The type is reset and the handler detached after Close, so SendFromUI stops taking
            // the serial path once the port is closed.
            CommandSender.Instance.Close();

            if (CommandSender.Instance != null)
            {
                ConnectConfig.Instance.Type = ContentCore.Models.ConnectType.None;

                CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
            }
        }

        public override async void SendFromUI(string msg, bool hex = false)
        {
            if (ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
            {
                if (CommandSender.Instance == null)
                {
                    return;
                }

                if (CommandSender.Instance.IsOpen)
                {
                    // A manual send empties the pending order queue, so any queued commands are
                    // dropped and the receive handler will not match replies to them.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    CommandSender.Instance.Write(msg, hex, false);
                }
                else
                {
                    logger.Trace("", TraceType.PortError);
                }
            }
            else if (ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.TCPClient)
            {
                string strCmd = msg;
                if (hex)
                {
                    // On the TCP path, hex input is turned into text first because the command
                    // travels inside JSON as a string.
                    strCmd = publicFun.ConvertHexToString(strCmd, null);
                }

                var paraType = "SETPARA";
                // Any "?" in the command marks it as a query, e.g. "AT+X?" is sent as GETPARA and
                // "AT+X=1" as SETPARA.
                if (strCmd.Contains("?"))
                {
                    paraType = "GETPARA";
                }

                CommonCmd cmdClass = new CommonCmd()
                {
                    Ver = "1.0",
                    Msg = paraType,
                    ParamType = "AT",
                    Cmd = strCmd,
                    User = "admin",
                    Pwd = "admin",
                    Mac = NetConnectForm.currentDev.MAC,
                };

                // The serialized JSON is wrapped on both sides with the same fixed marker before
                // UTF-8 encoding.
                string json = $"FENRINIX1566{JsonConvert.SerializeObject(cmdClass)}FENRINIX1566";
                var bytes = Encoding.UTF8.GetBytes(json);
                // Waits up to six seconds for a reply, and the whole reply buffer is decoded and
                // logged as incoming text.
                var res = await udpSocketDeviceManager.SendWaitRecv(bytes, TimeSpan.FromSeconds(6), 1);

                var recvMsg = Encoding.UTF8.GetString(res, 0, res.Length);
                logger.Trace(recvMsg, TraceType.SerialPortIn);
            }

        }

        /// <summary>
        /// 收到串口消息的时候处理
        /// </summary>
        /// <param name="obj"></param>
        void Instance_ReceiveHandel(string obj)
        {
            if (string.IsNullOrEmpty(obj))
            {
                return;
            }
            // The raw message goes through the same ConvertHexToString helper used for hex input
            // on the TCP path, so all the text checks below run on its result.
            obj = publicFun.ConvertHexToString(obj, null);
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                orderObject order = OrderCmd.lisSendOrders[0];
                // Only a Query order at the head of the queue takes part in node-info
                // accumulation, and NodeInfo keeps the chunks between messages until a closing
                // "+OK" arrives.
                if (order.ordercmd == Cmd.Query)
                {
                    // A final chunk holding only "+OK" completes a query whose "+NINFO:" lines
                    // arrived earlier; if nothing was collected, the order is still removed and
                    // the next one is started.
                    if (obj.ToUpper().Contains("\r\n+OK\r\n") && !obj.Contains("+NINFO:"))
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            if (NodeInfo != "")
                            {
                                NodeInfo += obj;

                                string[] arrNodeInfo = NodeInfo.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                foreach (string str in arrNodeInfo)
                                {
                                    if (str != "")
                                    {
                                        if (str.Contains("+NINFO:"))
                                        {
                                            // Text after "NINFO:" is split on commas, and a line
                                            // needs at least 11 fields to become a row; e.g.
                                            // "+NINFO:1,2,3,4,5,6,7,8,9,10,11" adds one row, and
                                            // any fields past the eleventh are ignored.
                                            string[] arrTemp = str.Split(new string[] { "NINFO:" }, StringSplitOptions.None)[1].Split(',');
                                            if (arrTemp.Length >= 11)
                                            {
                                                dtNodeInfo.Rows.Add(arrTemp[0], arrTemp[1], arrTemp[2], arrTemp[3], arrTemp[4], arrTemp[5], arrTemp[6], arrTemp[7], arrTemp[8], arrTemp[9], arrTemp[10]);
                                            }
                                        }
                                    }
                                }
                                if (dgvNodeList.Rows.Count > 0)
                                {
                                    dgvNodeList.Sort(dgvNodeList.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                                }
                            }

                            // Removing the finished order, clearing NodeInfo and running the timer
                            // tick directly moves straight to the next queued command instead of
                            // waiting for the timer.
                            OrderCmd.lisSendOrders.Remove(order);
                            NodeInfo = "";
                            tmrSendTimer_Tick(null, null);

                            queryFlag = false;
                        }));
                    }
                    else if (obj.ToUpper().Contains("+NINFO:NULL"))
                    {
                        order.orderstatus = orderStatus.Error;

                        OrderCmd.lisSendOrders.Remove(order);
                        NodeInfo = "";
                        tmrSendTimer_Tick(null, null);
                        queryFlag = false;
                    }
                    else if (!obj.ToUpper().Contains("\r\n+OK\r\n") && obj.Contains("+NINFO:"))
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            NodeInfo += obj;
                            tmrSendTimer.Enabled = false;
                            queryFlag = false;
                        }));
                    }
                    else if (obj.ToUpper().Contains("\r\n+OK\r\n") && obj.Contains("+NINFO:"))
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            NodeInfo += obj;
                            tmrSendTimer.Enabled = false;
                            string[] arrNodeInfo = NodeInfo.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                            foreach (string str in arrNodeInfo)
                            {
                                if (str != "")
                                {
                                    if (str.Contains("+NINFO:"))
                                    {
                                        string[] arrTemp = str.Split(new string[] { "NINFO:" }, StringSplitOptions.None)[1].Split(',');
                                        if (arrTemp.Length >= 11)
                                        {
                                            dtNodeInfo.Rows.Add(arrTemp[0], arrTemp[1], arrTemp[2], arrTemp[3], arrTemp[4], arrTemp[5], arrTemp[6], arrTemp[7], arrTemp[8], arrTemp[9], arrTemp[10]);
                                        }
                                    }
                                    else if (str.ToUpper().Contains("+OK"))
                                    {
                                        if (dgvNodeList.Rows.Count > 0)
                                        {
                                            dgvNodeList.Sort(dgvNodeList.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                                        }
                                        OrderCmd.lisSendOrders.Remove(order);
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
                        // Any other reply during a query, such as a fragment split mid-line, is
                        // appended so it can be joined with the next chunk.
                        this.BeginInvoke(new Action(() =>
                        {
                            NodeInfo += obj;
                            tmrSendTimer.Enabled = false;
                            queryFlag = false;
                        }));
                    }
                }
            }

            // These checks run for every message, whether or not a query is pending; while setFlag
            // is set, each message containing "ERR" raises SetErrParamNum.
            if (obj.Contains("ERR"))
            {
                if (setFlag)
                {
                    SetErrParamNum++;
                }

                if (!IsConfigStatus)
                {
                    logger.Trace(obj, TraceType.ERR);
                }
            }
            else if (obj.Contains("+PING:"))
            {
                logger.Trace(obj, TraceType.SerialPortIn);
                // Ping replies are parsed here and return early, so they never reach
                // PerformParseOrder.
                ParseQueryRcv(obj, "+PING:");
                this.BeginInvoke(new Action(() =>
                {
                }));
                return;
            }
            else
            {
                if (!IsConfigStatus)
                {
                    logger.Trace(obj, TraceType.SerialPortIn);
                }
            }

            // A bare "a" is echoed back to the device unless SendManua is set; in that case the
            // flag is cleared once and nothing is sent.
            if (obj == "a")
            {
                //自动发送状态
                if (SendManua)
                {
                    SendManua = false;
                    return;
                }
                CommandSender.Instance.Write("a", false, true);
                return;
            }

            // Every message that did not return above is handed to PerformParseOrder, including
            // query chunks already handled.
            PerformParseOrder(obj);

        }

        #endregion

    }
}
