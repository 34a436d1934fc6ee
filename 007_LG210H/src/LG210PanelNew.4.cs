using ContentCore;
using ContentCore.Communication;
using ContentCore.devicemgr;
using ContentCore.Events;
using ContentCore.Helper;
using ContentCore.Models;
using ContentCore.UControl;
using ContentCore.Util;
using Localization;

using System;
using System.Linq;
using System.Windows.Forms;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// Pushes every panel field that differs from the last values read from the device. On a
        /// serial link each change is queued with AddSave and the finally block starts the send. On
        /// a network link each change is sent one at a time and awaited. Because this is async
        /// void, the caller cannot await it. An exception thrown after an await surfaces on the UI
        /// synchronization context and is not returned to the caller.
        /// </summary>
        public override async void SetParam()
        {
            // CurrentDev.MAC addresses every network packet, so the connect form's current device
            // is taken if there is one. Otherwise the previously stored device stays.
            if (NetConnectForm.currentDev != null)
            {
                this.CurrentDev = NetConnectForm.currentDev;
            }
            // Resets the set-error counter for this run.
            this.SetErrParamNum = 0;
            // Nothing is sent until parameters have been read at least once. Every field below is
            // compared against this list, and without it every field would count as changed.
            if (publicFun.lisqueryParams.Count == 0)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr(strings.ParamsNoRead), "LG210_H");
                return;
            }
            // An edge file transfer has priority. Sets are refused while one is querying or
            // writing.
            if (this.queryEdgeFlag || this.setEdgeFlag)
            {
                MessageBox.Show(this, "正在传输文件，请稍后操作", "LG210_H");
                return;
            }
            // setFlag is set at the start of the try and cleared in finally, or by the serial send
            // path. A second click while a set or query is in flight returns here without a
            // message.
            if (this.queryFlag || this.setFlag)
            {
                return;
            }
            // Clears orders left over from an earlier run, so the serial queue holds only this
            // run's changes. Otherwise the finally block would resend stale orders.
            if (ContentCore.Models.OrderCmd.lisSendOrders.Count > 0)
            {
                ContentCore.Models.OrderCmd.lisSendOrders.Clear();
            }
            // strSetValue is reused by every field below. Each block assigns it before its
            // comparison, except where a radio group has no matching choice; then the previous
            // block's value carries over.
            string strSetValue = "0";
            QueryParam qp = null;
            try
            {
                this.setFlag = true;
                // This Find-compare-send pattern repeats for every field. qp is the last value
                // read for the command. A missing entry (null) counts as changed, so the value is
                // always sent. Otherwise the value is sent only when the string differs exactly,
                // with case and whitespace counted.
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SP; });
                // Work mode codes: 0 socket, 1 SP, 2 MQTT, 3 cloud. If no button is checked the
                // value stays "0".
                if (this.rdbtnSP.Checked)
                {
                    strSetValue = "1";
                }
                else if (this.rdbtnSocket.Checked)
                {
                    strSetValue = "0";
                }
                else if (this.rdbtnMqtt.Checked)
                {
                    strSetValue = "2";
                }
                else if (this.rdbtnAliCloud.Checked)
                {
                    strSetValue = "3";
                }
                // Work mode is sent first, before the options that depend on it.
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_SP, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        // Network sets wait up to 6 seconds for a reply. The trailing 1 is passed
                        // through to SendWaitRecv as given. A null or short reply depends on how
                        // ParseSetRcvData handles it.
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_SP, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        // Any reply whose data contains "OK", in any case, counts as success. Only
                        // then is the cached value updated, so a failed set is retried on the next
                        // apply.
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            // The entry is looked up again rather than reusing qp, so the cache is
                            // updated by command code even when qp was null. If the command was
                            // never read, there is no entry and nothing is cached.
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SP; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                // Starts from cON. When the network button is not checked this block is skipped
                // and the value is overwritten before its next use.
                strSetValue = cON;
                if (this.rdbtnNet.Checked)
                {
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_CLOUD; });
                    // Cloud selection codes: 1 for the single-cloud button, 2 for both, 0
                    // otherwise.
                    if (this.rdbtnFenrinixCloud.Checked)
                    {
                        strSetValue = "1";
                    }
                    else if (this.rdbtnAll.Checked)
                    {
                        strSetValue = "2";
                    }
                    else
                    {
                        strSetValue = "0";
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_CLOUD, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_CLOUD, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_CLOUD; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }

                        }
                    }
                }
                // The first branch covers the cloud-based setups: node cloud on a private server
                // with cloud enabled, or either cloud choice. All of them require network mode.
                // Every other case falls to the local/radio branch in the else.
                if (((this.chbFenrinixCloudEnable.Checked && this.chbNodeCloud.Checked && this.rdbtnPrivateServer.Checked) || (this.rdbtnFenrinixCloud.Checked || this.rdbtnAll.Checked)) && this.rdbtnNet.Checked)
                {
                    // This repeats the outer network check and is always true here.
                    if (this.rdbtnNet.Checked)
                    {
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.ITEM_LBT);
                        if (this.chbLBT.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SerialPort)
                            {
                                this.oc.AddSave(Cmd.ITEM_LBT, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NetPort)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(Cmd.ITEM_LBT, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.ITEM_LBT);
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }

                            }
                        }
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_OFFLINE; });
                        // An empty offline-check box stops the whole apply here. Fields after it
                        // are not sent. On serial, changes queued before this point are still sent
                        // by the finally block.
                        if (this.txtOfflineCheck.Text == "")
                        {
                            // The reason is only written to the log with TraceType.USER; no dialog
                            // is shown.
                            logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_OFFLINECHECK) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                            return;
                        }
                        strSetValue = this.txtOfflineCheck.Text;
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_OFFLINE, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_OFFLINE, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_OFFLINE; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // WA is 1 when rdBtnZw is checked, else 0.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_WA; });
                    if (this.rdBtnZw.Checked)
                    {
                        strSetValue = "1";
                    }
                    else
                    {
                        strSetValue = "0";
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_WA, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_WA, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_WA; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    // Without WA, PM is sent from the BC-transfer or designated-node choice. With
                    // WA, the PS block below is used instead, which also allows voltage report
                    // (2).
                    if (this.rdBtnNoZW.Checked)
                    {
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_PM; });
                        // If neither choice is checked, strSetValue keeps the WA value from just
                        // above.
                        if (this.rdbtnBCTran.Checked)
                        {
                            strSetValue = "0";
                        }
                        else if (this.rdbtnDesignatedNode.Checked)
                        {
                            strSetValue = "1";
                        }


                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_PM, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_PM, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_PM; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // LBT is written in each of the three mode branches, so it is sent once
                        // whatever mode is chosen.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.ITEM_LBT);

                        if (this.chbLBT.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SerialPort)
                            {
                                this.oc.AddSave(Cmd.ITEM_LBT, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NetPort)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(Cmd.ITEM_LBT, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.ITEM_LBT);
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_PS; });
                        // PS codes: 0 BC transfer, 1 designated node, 2 voltage report.
                        if (this.rdbtnBCTran.Checked)
                        {
                            strSetValue = "0";
                        }
                        else if (this.rdbtnDesignatedNode.Checked)
                        {
                            strSetValue = "1";
                        }
                        else if (this.rdbtnVolReport.Checked)
                        {
                            strSetValue = "2";
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_PS, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_PS, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_PS; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.ITEM_LBT);
                        if (this.chbLBT.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.SerialPort)
                            {
                                this.oc.AddSave(Cmd.ITEM_LBT, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NetPort)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(Cmd.ITEM_LBT, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.ITEM_LBT);
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }

                        // The carry-ID flag is sent in every WA mode.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SUB; });
                        if (this.chbCarryID.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_SUB, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_SUB, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SUB; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // Heartbeat and offline check apply to the BC-transfer and designated-node
                        // modes. The else branch (voltage report) sends low-power, resend, report
                        // cycle and node number instead.
                        if (this.rdbtnBCTran.Checked || this.rdbtnDesignatedNode.Checked)
                        {
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HT; });
                            if (this.chbHearted.Checked)
                            {
                                strSetValue = cON;
                            }
                            else
                            {
                                strSetValue = cOFF;
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_HT, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_HT, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HT; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }


                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_OFFLINE; });
                            if (this.txtOfflineCheck.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_OFFLINECHECK) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                return;
                            }
                            strSetValue = this.txtOfflineCheck.Text;
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_OFFLINE, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_OFFLINE, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_OFFLINE; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NODE_LOWPOWER; });
                            if (this.chbNodeLowPower.Checked)
                            {
                                // Format puts argument 1 first, giving "<cON>,2000". The 2000 is
                                // fixed and not taken from any control.
                                strSetValue = string.Format("{1},{0}", "2000", cON);
                            }
                            else
                            {
                                strSetValue = string.Format("{1},{0}", "2000", cOFF);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_NODE_LOWPOWER, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_NODE_LOWPOWER, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NODE_LOWPOWER; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_BEATPACK; });
                            // The resend time is required even when the resend box is unchecked,
                            // because it is sent in both states, e.g. "<cOFF>,30".
                            if (this.txtResendTime.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_RESEND_TIME) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                return;
                            }
                            if (this.chbResend.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cON, this.txtResendTime.Text);
                            }
                            else
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, this.txtResendTime.Text);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_BEATPACK, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_BEATPACK, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_BEATPACK; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_RE; });
                            if (this.txtReport.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_REPORTCYCLE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                return;
                            }
                            strSetValue = this.txtReport.Text;
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_RE, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_RE, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_RE; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LINKADDR; });
                            // An empty node number stops the apply. This is the last field of the
                            // voltage-report branch.
                            if (this.txtNodeNum.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_NODENUM) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                return;
                            }
                            strSetValue = this.txtNodeNum.Text;
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_LINKADDR, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_LINKADDR, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LINKADDR; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The channel-count command is sent only while the dual-channel button is enabled.
                // A disabled button means this hardware has no channel choice.
                if (this.rdbtnDualCh.Enabled)
                {
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.ITEM_CHANNEL);
                    // 2 means dual channel and 1 means single. With neither checked, the previous
                    // block's value stays.
                    if (this.rdbtnDualCh.Checked)
                    {
                        strSetValue = "2";
                    }
                    else if (this.rdbtnSingleCh.Checked)
                    {
                        strSetValue = "1";
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.SerialPort)
                        {
                            this.oc.AddSave(Cmd.ITEM_CHANNEL, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(Cmd.ITEM_CHANNEL, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.ITEM_CHANNEL);
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORA_FARA; });
                // Channel 1 settings are always sent. The channel 2 block at 676 is sent only in
                // dual mode.
                if (string.IsNullOrEmpty(this.txtChannel1Rate.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_CH1RATE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                    return;
                }
                strSetValue = this.txtChannel1Rate.Text;
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_LORA_FARA, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_LORA_FARA, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORA_FARA; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORAB; });
                // Combo box Text is sent as shown, so the list items must already be in the
                // device's format.
                strSetValue = this.cmbChannel1Speed.Text;
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_LORAB, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_LORAB, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORAB; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORAP; });
                strSetValue = this.cmbChannel1Power.Text;
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_LORAP, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_LORAP, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORAP; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_FECA; });
                if (this.chbChannel1Fec.Checked)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_FECA, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_FECA, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_FECA; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                // In single-channel mode, channel 2 settings are left unchanged on the device.
                if (this.rdbtnDualCh.Checked)
                {
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORA_FARB; });
                    if (string.IsNullOrEmpty(this.txtChannel2Rate.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_CH2RATE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                        return;
                    }
                    strSetValue = this.txtChannel2Rate.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_LORA_FARB, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_LORA_FARB, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORA_FARB; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORAF; });
                    strSetValue = this.cmbChannel2Speed.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_LORAF, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_LORAF, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORAF; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORAS; });
                    strSetValue = this.cmbChannel2Power.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_LORAS, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_LORAS, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_LORAS; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_FECB; });
                    if (this.chbChannel2Fec.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_FECB, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_FECB, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_FECB; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_UART; });
                // Serial format is "baud,data,stop,parity" from the combo text, e.g.
                // "115200,8,1,NONE".
                strSetValue = string.Format("{0},{1},{2},{3}", this.cmbBaudRate.Text, this.cmbData.Text, this.cmbStop.Text, this.cmbCheck.Text);
                // Only here is the read value trimmed before comparing. A trailing space or
                // newline in the reply would otherwise mark the port as changed on every apply.
                if (qp == null || qp.param.Trim() != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_UART, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_UART, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_UART; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ECHO; });
                if (this.chbE.Checked)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ECHO, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ECHO, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ECHO; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_IPMODE; });
                // IP mode index 0 sends cON and any other index sends cOFF. The static fields
                // below apply only to index 1.
                if (this.cmbIPAddrType.SelectedIndex == 0)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_IPMODE, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_IPMODE, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_IPMODE; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                // IP, mask and gateway are required only for static addressing. Any empty one
                // stops the apply after IP mode has already been handled.
                if (this.cmbIPAddrType.SelectedIndex == 1)
                {
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_IP; });
                    if (string.IsNullOrEmpty(this.txtStaticIP.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_STATICIP) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                        return;
                    }
                    strSetValue = this.txtStaticIP.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_IP, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_IP, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_IP; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NETMASK; });
                    if (string.IsNullOrEmpty(this.txtSubnetMask.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_SUBNET_MASK) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                        return;
                    }
                    strSetValue = this.txtSubnetMask.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_NETMASK, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_NETMASK, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NETMASK; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_GATEWAY; });
                    if (string.IsNullOrEmpty(this.txtGateWayAddr.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_GATEWAY_ADDRESS) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                        return;
                    }
                    strSetValue = this.txtGateWayAddr.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_GATEWAY, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_GATEWAY, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_GATEWAY; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ETH; });
                // Link priority is "ETH" or "LTE". If neither is checked, the previous value is
                // sent.
                if (this.rdbtnNetFirst.Checked)
                {
                    strSetValue = "ETH";
                }
                else if (this.rdbtn4GFirst.Checked)
                {
                    strSetValue = "LTE";
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ETH, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ETH, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ETH; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }

                    }
                }
                // Server settings apply only in network mode. They are skipped entirely otherwise.
                if (this.rdbtnNet.Checked)
                {
                    // The user-cloud switch belongs to socket mode and the single-cloud choice.
                    if (this.rdbtnSocket.Checked || this.rdbtnFenrinixCloud.Checked)
                    {
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_USER_CLOUD; });
                        if (this.chbFenrinixCloudEnable.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_USER_CLOUD, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_USER_CLOUD, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_USER_CLOUD; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }

                        // Node-cloud mode and heartbeat intervals are sent only while user cloud
                        // is enabled.
                        if (this.chbFenrinixCloudEnable.Checked)
                        {
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NODE_CLOUD; });
                            // Node cloud is cOFF when unchecked. Otherwise it is "TRANS" for
                            // transparent transfer and "EDGE" for the rest.
                            if (this.chbNodeCloud.Checked == false)
                            {
                                strSetValue = cOFF;
                            }
                            else if (this.chbCloudTran.Checked)
                            {
                                strSetValue = "TRANS";
                            }
                            else
                            {
                                strSetValue = "EDGE";
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_NODE_CLOUD, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_NODE_CLOUD, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NODE_CLOUD; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HEART_INTERVAL_GW_CLOUD; });
                            if (string.IsNullOrEmpty(this.txtGateWayHeartCycle.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                return;
                            }
                            strSetValue = this.txtGateWayHeartCycle.Text;
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_HEART_INTERVAL_GW_CLOUD, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_HEART_INTERVAL_GW_CLOUD, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HEART_INTERVAL_GW_CLOUD; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            // The node heartbeat is required only while node cloud is on.
                            if (this.chbNodeCloud.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HEART_INTERVAL_NODE_CLOUD; });
                                if (string.IsNullOrEmpty(this.txtNodeHeartCycle.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.USRCLOUD_NODE_CLOUD_HEARTED_CYCLE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = this.txtNodeHeartCycle.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_HEART_INTERVAL_NODE_CLOUD, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_HEART_INTERVAL_NODE_CLOUD, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HEART_INTERVAL_NODE_CLOUD; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // With the single-cloud choice, socket, MQTT and cloud-platform settings are
                    // not sent.
                    if (this.rdbtnFenrinixCloud.Checked == false)
                    {
                        if (this.rdbtnSocket.Checked)
                        {
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCK_UP_EN; });
                            // The enable pair is "A,B", e.g. "<cON>,<cOFF>" for A only. The four
                            // branches cover every combination.
                            if (this.chbSocketAEnable.Checked && this.chbSockBEnable.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cON, cON);
                            }
                            else if (this.chbSocketAEnable.Checked == false && this.chbSockBEnable.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, cON);
                            }
                            else if (this.chbSocketAEnable.Checked && this.chbSockBEnable.Checked == false)
                            {
                                strSetValue = string.Format("{0},{1}", cON, cOFF);
                            }
                            else if (this.chbSocketAEnable.Checked == false && this.chbSockBEnable.Checked == false)
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, cOFF);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_SOCK_UP_EN, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_SOCK_UP_EN, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCK_UP_EN; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            if (this.chbSocketAEnable.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKA; });
                                // Socket A settings are checked only while A is enabled, so
                                // disabled sockets may leave their fields empty.
                                if (string.IsNullOrEmpty(this.txtServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_SERVER_IP) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (string.IsNullOrEmpty(this.txtServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_SERVER_PORT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (this.rdbtnTcpclient.Checked)
                                {
                                    // Index 0 of the local-port box sends the literal 65536, one
                                    // past the largest TCP port, as the marker for that choice
                                    // rather than a real port.
                                    if (this.cmbLocalPort.SelectedIndex == 0)
                                    {
                                        // Socket format is "mode,server ip,server port,local
                                        // port", e.g. "TCPC,<ip>,<port>,65536".
                                        strSetValue = string.Format("{0},{1},{2},{3}", "TCPC", this.txtServerIp.Text, this.txtServerPort.Text, "65536");
                                    }
                                    else
                                    {
                                        strSetValue = string.Format("{0},{1},{2},{3}", "TCPC", this.txtServerIp.Text, this.txtServerPort.Text, this.cmbLocalPort.Text);
                                    }
                                }
                                else if (this.rdbtnTcpServer.Checked)
                                {
                                    // Server mode takes its local port from its own text box.
                                    strSetValue = string.Format("{0},{1},{2},{3}", "TCPS", this.txtServerIp.Text, this.txtServerPort.Text, this.txtSockALocalPort.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_SOCKA, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_SOCKA, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKA; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_REGTYPEA; });
                                // Registration content is required even when the registration
                                // packet is turned off, because the content is sent either way.
                                if (string.IsNullOrEmpty(this.txtRegInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_REG_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (this.chbRegPack.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtRegInfo.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtRegInfo.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_REGTYPEA, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_REGTYPEA, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_REGTYPEA; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                // Client and server modes write the same heartbeat fields to
                                // different commands: CLIENT_HEATBEAT or HEATBEAT_A.
                                if (this.rdbtnTcpclient.Checked)
                                {
                                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_CLIENT_HEATBEAT; });
                                    if (string.IsNullOrEmpty(this.txtHeartInfo.Text))
                                    {
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_HEART_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                        return;
                                    }
                                    if (this.chbHeartPack.Checked)
                                    {
                                        // Heartbeat format is "switch,cycle,content". The cycle
                                        // box is not checked for emptiness, so an empty cycle
                                        // gives "<cON>,,content".
                                        strSetValue = string.Format("{0},{1},{2}", cON, this.txtSockaHeartCycle.Text, this.txtHeartInfo.Text);
                                    }
                                    else
                                    {
                                        strSetValue = string.Format("{0},{1},{2}", cOFF, this.txtSockaHeartCycle.Text, this.txtHeartInfo.Text);
                                    }
                                    if (qp == null || qp.param != strSetValue)
                                    {
                                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                        {
                                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_CLIENT_HEATBEAT, strSetValue);
                                        }
                                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                        {
                                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_CLIENT_HEATBEAT, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                            {
                                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_CLIENT_HEATBEAT; });
                                                if (qpT != null)
                                                {
                                                    qpT.param = strSetValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (this.rdbtnTcpServer.Checked)
                                {
                                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HEATBEAT_A; });
                                    if (string.IsNullOrEmpty(this.txtHeartInfo.Text))
                                    {
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_HEART_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                        return;
                                    }
                                    if (this.chbHeartPack.Checked)
                                    {
                                        strSetValue = string.Format("{0},{1},{2}", cON, this.txtSockaHeartCycle.Text, this.txtHeartInfo.Text);
                                    }
                                    else
                                    {
                                        strSetValue = string.Format("{0},{1},{2}", cOFF, this.txtSockaHeartCycle.Text, this.txtHeartInfo.Text);
                                    }
                                    if (qp == null || qp.param != strSetValue)
                                    {
                                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                        {
                                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_HEATBEAT_A, strSetValue);
                                        }
                                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                        {
                                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_HEATBEAT_A, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                            {
                                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HEATBEAT_A; });
                                                if (qpT != null)
                                                {
                                                    qpT.param = strSetValue;
                                                }
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKA_SSL; });
                                // SSL codes match the combo index 0 to 3. Any other index leaves
                                // the previous value.
                                if (this.cmbSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (this.cmbSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (this.cmbSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (this.cmbSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                // The selected index is stored before the send, whether or not the
                                // device accepts it.
                                this.SSLA = this.cmbSSL.SelectedIndex;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_SOCKA_SSL, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_SOCKA_SSL, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKA_SSL; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NO_DATA_RECONNECT; });
                                if (string.IsNullOrEmpty(this.txtNoDataReConnectTimeout.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (this.chbNoDataRecon.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtNoDataReConnectTimeout.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtNoDataReConnectTimeout.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_NO_DATA_RECONNECT, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_NO_DATA_RECONNECT, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NO_DATA_RECONNECT; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                            }
                            if (this.chbSockBEnable.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKB; });
                                if (string.IsNullOrEmpty(this.txtSockBServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_SERVER_IP) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (string.IsNullOrEmpty(this.txtSockBServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_SERVER_PORT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                // Socket B is always sent in client mode. Index 0 uses the same
                                // 65536 marker as socket A.
                                if (this.cmbSockBLocalPort.SelectedIndex == 0)
                                {
                                    strSetValue = string.Format("{0},{1},{2},{3}", "TCPC", this.txtSockBServerIp.Text, this.txtSockBServerPort.Text, "65536");
                                }
                                else
                                {
                                    // When the combo still shows that placeholder entry, it is
                                    // replaced in the UI with 1234 before sending. The user sees
                                    // the change.
                                    if (this.cmbSockBLocalPort.Text == "制定")
                                    {
                                        this.cmbSockBLocalPort.Text = "1234";
                                    }
                                    strSetValue = string.Format("{0},{1},{2},{3}", "TCPC", this.txtSockBServerIp.Text, this.txtSockBServerPort.Text, this.cmbSockBLocalPort.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_SOCKB, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_SOCKB, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKB; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_REGTYPEB; });
                                if (string.IsNullOrEmpty(this.txtSockBRegInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_REG_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (this.chbSockbRegPacket.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtSockBRegInfo.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtSockBRegInfo.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_REGTYPEB, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_REGTYPEB, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_REGTYPEB; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HEATBEAT_B; });
                                if (string.IsNullOrEmpty(this.txtSockBHeartInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_HEART_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (this.chbSockbHeartPacket.Checked)
                                {
                                    strSetValue = string.Format("{0},{1},{2}", cON, this.txtSockbHeartCycle.Text, this.txtSockBHeartInfo.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1},{2}", cOFF, this.txtSockbHeartCycle.Text, this.txtSockBHeartInfo.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_HEATBEAT_B, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_HEATBEAT_B, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_HEATBEAT_B; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKB_SSL; });
                                if (this.cmbSockBSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (this.cmbSockBSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (this.cmbSockBSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (this.cmbSockBSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                // As with A, the B SSL index is stored before the device answers.
                                this.SSLB = this.cmbSockBSSL.SelectedIndex;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_SOCKB_SSL, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_SOCKB_SSL, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKB_SSL; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NO_DATA_RECONNECT_B; });
                                if (string.IsNullOrEmpty(this.txtSockBNoDataReConnectTimeout.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (this.chbSockbNodataRecon.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtSockBNoDataReConnectTimeout.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtSockBNoDataReConnectTimeout.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_NO_DATA_RECONNECT_B, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_NO_DATA_RECONNECT_B, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NO_DATA_RECONNECT_B; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }

                            // The Modbus pair is "A,B" like the enable pair. This runs even when
                            // both sockets are disabled.
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKAB_USRCP_EN; });
                            if (this.chbModbusTcprtu.Checked && this.chbSockbModbusTcprtu.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cON, cON);
                            }
                            else if (this.chbModbusTcprtu.Checked == false && this.chbSockbModbusTcprtu.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, cON);
                            }
                            else if (this.chbModbusTcprtu.Checked && this.chbSockbModbusTcprtu.Checked == false)
                            {
                                strSetValue = string.Format("{0},{1}", cON, cOFF);
                            }
                            else
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, cOFF);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_SOCKAB_USRCP_EN, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_SOCKAB_USRCP_EN, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_SOCKAB_USRCP_EN; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NO_DATA_RESTART; });
                            // The no-data restart timeout is required in socket mode whether or
                            // not restart is enabled.
                            if (string.IsNullOrEmpty(this.txtNoDataReStartTimeout.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_NO_DATA_RESTART_TIMEOUT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                return;
                            }
                            if (this.chbNoDataRestart.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cON, this.txtNoDataReStartTimeout.Text);
                            }
                            else
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, this.txtNoDataReStartTimeout.Text);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.ITEM_NO_DATA_RESTART, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_NO_DATA_RESTART, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_NO_DATA_RESTART; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            if (this.rdbtnMqtt.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_MQTTVER; });
                                // MQTT version: index 0 sends "3" and any other index sends "4".
                                if (this.cmbMqttVer.SelectedIndex == 0)
                                {
                                    strSetValue = "3";
                                }
                                else
                                {
                                    strSetValue = "4";
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_MQTTVER, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_MQTTVER, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_MQTTVER; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_SERVER; });
                                if (string.IsNullOrEmpty(this.txtMqttServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_SERVER_IP) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                if (string.IsNullOrEmpty(this.txtMqttServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_SERVER_PORT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                // Server format is "host,port".
                                strSetValue = string.Format("{0},{1}", this.txtMqttServerIp.Text, this.txtMqttServerPort.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_SERVER, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_SERVER, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_SERVER; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_CLIENTID; });
                                if (string.IsNullOrEmpty(this.txtMqttID.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_CLIENT_ID) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = string.Format("{0}", this.txtMqttID.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_CLIENTID, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_CLIENTID, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_CLIENTID; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_USERNAME; });
                                if (string.IsNullOrEmpty(this.txtUserName.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_USERNAME) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = string.Format("{0}", this.txtUserName.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_USERNAME, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_USERNAME, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_USERNAME; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_PASSWORD; });
                                if (string.IsNullOrEmpty(this.txtMqttPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_PASSWORD) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = string.Format("{0}", this.txtMqttPwd.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_PASSWORD, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_PASSWORD, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_PASSWORD; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_SUBTOPIC; });
                                // Only topic 1 must be filled. Topics 2 to 10 are sent even when
                                // empty, as "n," with no text.
                                if (string.IsNullOrEmpty(this.txtSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_SUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                // Slots 1 to 10 are found by control name anywhere in the panel,
                                // including nested containers. A missing or non-TextBox control is
                                // skipped.
                                for (int i = 1; i < 11; i++)
                                {
                                    string cName = "txtSubTopic" + i.ToString();
                                    Control[] cs = this.Controls.Find(cName, true);
                                    if (cs.Length > 0 && cs[0] is TextBox)
                                    {
                                        TextBox cText = (TextBox)cs[0];
                                        // Each topic is sent as "index,text", e.g. "3,sensors/a".
                                        // The comparison uses the same qp for all ten slots.
                                        strSetValue = string.Format("{0},{1}", i.ToString(), cText.Text);
                                        if (qp == null || qp.param != strSetValue)
                                        {
                                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                            {
                                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_SUBTOPIC, strSetValue);
                                            }
                                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                            {
                                                // Each topic slot is a separate network round trip,
                                                // so ten slots can take up to ten 6-second waits.
                                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_SUBTOPIC, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_SUBTOPIC; });
                                                    if (qpT != null)
                                                    {
                                                        qpT.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_PUBTOPIC; });
                                if (string.IsNullOrEmpty(this.txtMqttPublishTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_PUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                for (int i = 1; i < 11; i++)
                                {
                                    string cName = "txtMqttPublishTopic" + i.ToString();
                                    Control[] cs = this.Controls.Find(cName, true);
                                    if (cs.Length > 0 && cs[0] is TextBox)
                                    {
                                        TextBox cText = (TextBox)cs[0];
                                        strSetValue = string.Format("{0},{1}", i.ToString(), cText.Text);
                                        if (qp == null || qp.param != strSetValue)
                                        {
                                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                            {
                                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_PUBTOPIC, strSetValue);
                                            }
                                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                            {
                                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_PUBTOPIC, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_PUBTOPIC; });
                                                    if (qpT != null)
                                                    {
                                                        qpT.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_WILL; });
                                if (string.IsNullOrEmpty(this.txtMqttPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_PASSWORD) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                // Will format is "switch,value", with the value taken from
                                // txtMQTTREBOOT.
                                if (this.rbMQTTREBOOTON.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtMQTTREBOOT.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtMQTTREBOOT.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_WILL, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_WILL, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_WILL; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_QOS; });
                                // QoS is sent as the combo index, e.g. index 1 gives "1". With no
                                // selection it sends "-1".
                                int j = this.cmbMqttQos.SelectedIndex;
                                strSetValue = j.ToString();
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_QOS, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_QOS, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_QOS; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_SSL; });
                                if (this.cmbMqttSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (this.cmbMqttSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (this.cmbMqttSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (this.cmbMqttSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                this.SSLMQTT = this.cmbMqttSSL.SelectedIndex;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_MQTT_SSL, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_MQTT_SSL, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_MQTT_SSL; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this.rdbtnAliCloud.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_AREA; });
                                if (string.IsNullOrEmpty(this.txtAliArea.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_AREA) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = this.txtAliArea.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ALICLOUD_AREA, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ALICLOUD_AREA, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_AREA; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_PRODUCT_KEY; });
                                if (string.IsNullOrEmpty(this.txtAliProductKey.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_PRODUCT_KEY) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = this.txtAliProductKey.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ALICLOUD_PRODUCT_KEY, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ALICLOUD_PRODUCT_KEY, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_PRODUCT_KEY; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_DEVICE_NAME; });
                                if (string.IsNullOrEmpty(this.txtAliDevName.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_DEVICE_NAME) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = this.txtAliDevName.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ALICLOUD_DEVICE_NAME, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ALICLOUD_DEVICE_NAME, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_DEVICE_NAME; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_DEVICE_PWD; });
                                if (string.IsNullOrEmpty(this.txtDevPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_DEVICE_PASSWORD) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = this.txtDevPwd.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ALICLOUD_DEVICE_PWD, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ALICLOUD_DEVICE_PWD, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_DEVICE_PWD; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_SUBTOPIC; });
                                if (string.IsNullOrEmpty(this.txtAliSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_SUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                // Cloud subscribe topic 1 is sent first as "1,text". The loop
                                // below sends all ten slots again with the same command.
                                strSetValue = string.Format("1,{0}", this.txtAliSubTopic1.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ALICLOUD_SUBTOPIC, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ALICLOUD_SUBTOPIC, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_SUBTOPIC; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_MQTTHOST; });
                                if (string.IsNullOrEmpty(this.txtMqttHost.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_MQTT_HOST) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                strSetValue = this.txtMqttHost.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ALICLOUD_MQTTHOST, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ALICLOUD_MQTTHOST, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_MQTTHOST; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                // This Find and check repeat the ones at 2022 for the same command
                                // before the slot loop.
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_SUBTOPIC; });
                                if (string.IsNullOrEmpty(this.txtAliSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_SUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                for (int i = 1; i < 11; i++)
                                {
                                    string cName = "txtAliSubTopic" + i.ToString();
                                    Control[] cs = this.Controls.Find(cName, true);
                                    if (cs.Length > 0 && cs[0] is TextBox)
                                    {
                                        TextBox cText = (TextBox)cs[0];
                                        strSetValue = string.Format("{0},{1}", i.ToString(), cText.Text);
                                        if (qp == null || qp.param != strSetValue)
                                        {
                                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                            {
                                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ALICLOUD_SUBTOPIC, strSetValue);
                                            }
                                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                            {
                                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ALICLOUD_SUBTOPIC, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_SUBTOPIC; });
                                                    if (qpT != null)
                                                    {
                                                        qpT.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_PUBTOPIC; });
                                if (string.IsNullOrEmpty(this.txtAliPubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_PUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.USER);
                                    return;
                                }
                                for (int i = 1; i < 11; i++)
                                {
                                    string cName = "txtAliPubTopic" + i.ToString();
                                    Control[] cs = this.Controls.Find(cName, true);
                                    if (cs.Length > 0 && cs[0] is TextBox)
                                    {
                                        TextBox cText = (TextBox)cs[0];
                                        strSetValue = string.Format("{0},{1}", i.ToString(), cText.Text);
                                        if (qp == null || qp.param != strSetValue)
                                        {
                                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                                            {
                                                this.oc.AddSave(ContentCore.Models.Cmd.ITEM_ALICLOUD_PUBTOPIC, strSetValue);
                                            }
                                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                                            {
                                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_ALICLOUD_PUBTOPIC, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_ALICLOUD_PUBTOPIC; });
                                                    if (qpT != null)
                                                    {
                                                        qpT.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                // The local edge switch is sent in every mode, after all mode-specific blocks.
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE; });
                if (this.chbLOCALEDGE.Checked)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.ITEM_EDGE, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_EDGE, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }

                    }
                }
                // The JSON option flags are sent only while local edge is on. Otherwise the device
                // keeps its current flags.
                if (this.chbLOCALEDGE.Checked)
                {
                    // The JSON option commands are each an on/off pair: direction, offline, RSSI,
                    // timestamp and version.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_CMD; });
                    if (this.chbEDGEJSONDIR.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_EDGE_CMD, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_EDGE_CMD, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_CMD; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }

                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_RSP_OFFLINE; });
                    if (this.chbEDGEJSONCON.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_EDGE_RSP_OFFLINE, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_EDGE_RSP_OFFLINE, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_RSP_OFFLINE; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_DEV_RSSI; });
                    if (this.chbEDGEJSONRSSI.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_EDGE_DEV_RSSI, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_EDGE_DEV_RSSI, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_DEV_RSSI; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }

                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_TIMESTAMP; });
                    if (this.chbEDGEJSONTIME.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_EDGE_TIMESTAMP, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_EDGE_TIMESTAMP, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_TIMESTAMP; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_DEV_VERSion; });
                    if (this.chbEDGEJSONVER.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.ITEM_EDGE_DEV_VERSion, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ITEM_EDGE_DEV_VERSion, strSetValue, this.CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ITEM_EDGE_DEV_VERSion; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }

                    }
                }
            }
            finally
            {
                // This runs on every exit path, including the early returns for empty fields. On
                // serial, any queued orders are started by calling the timer handler directly, and
                // setFlag stays true until that send path clears it. On serial with nothing
                // queued, or on network, setFlag is cleared here so the next apply is not blocked.
                if (ContentCore.Models.OrderCmd.lisSendOrders.Count > 0 && ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort)
                {
                    // The handler is called with null sender and args, so it must not depend on
                    // either.
                    this.tmrSendTimer_Tick(null, null);
                }
                else if ((ContentCore.Models.OrderCmd.lisSendOrders.Count == 0 && ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.SerialPort) || ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.NetPort)
                {
                    this.setFlag = false;
                }
            }
        }
    }
}
