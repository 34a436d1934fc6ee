/*
 * Pushes the settings shown on the LG210 settings page to the device, one parameter command at a
 * time. SetParam reads each control and turns it into the string that parameter takes. It compares
 * that string with the cached value in publicFun.lisqueryParams, so only changed or uncached
 * parameters are written. Over a COM link each write is handed to oc.AddSave, and the finally
 * block starts sending through tmrSendTimer_Tick. Over a NET link each write goes out by UDP
 * through SendWaitRecv and is awaited, and the cache is updated only when the reply contains OK.
 * The setFlag field marks a run in progress, and parameters must have been read first, because an
 * empty cache stops the method.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Crypto;
using ContentCore.Events;
using ContentCore.Log;
using ContentCore.Models;
using ContentCore.Network;
using ContentCore.Util;
using LG210.Ext;
using Localization;
using Microsoft.Extensions.Logging;
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using UserControls.Ex;
using static ContentCore.Network.UdpSocketDeviceManager;
using Newtonsoft.Json;
using Timer = System.Windows.Forms.Timer;

namespace LG210
{
    public partial class LG210PanelNew : BaseContent
    {

        #region "设置页面"
        /// <summary>
        /// Writes the page's settings to the current device. The method is async void, so the
        /// caller gets control back at the first await and cannot await completion. On a NET link,
        /// writes happen strictly in the order of the code, because each SendWaitRecv is awaited
        /// before the next value is built. An exception thrown inside the try still runs the
        /// finally block before it leaves the method. The method is split into driver settings,
        /// interface settings, remote settings and the edge JSON flags, and each group depends on
        /// radio buttons read in the earlier groups.
        /// </summary>
        public async override void SetParam()
        {
            // The device chosen in the network connection form replaces CurrentDev only when one
            // is set. Otherwise CurrentDev keeps its earlier value, and every NET write below
            // addresses CurrentDev.MAC.
            if (NetConnectForm.currentDev != null)
            {
                CurrentDev = NetConnectForm.currentDev;
            }
            // The error counter is cleared on every call, before any of the guard returns, so even
            // a call refused by the checks below leaves it at zero.
            SetErrParamNum = 0;
            // An empty cache means parameters were never read from the device. This return happens
            // before the try block, so setFlag is not touched and the finally block does not run.
            if (publicFun.lisqueryParams.Count == 0)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), "LG210");
                return;
            }
            // While an edge file query or set transfer is flagged, the method shows a message and
            // returns without writing anything. As with the guard above, this exits before the
            // try, so no sending is started.
            if (queryEdgeFlag || setEdgeFlag)
            {
                MessageBox.Show(this, "正在传输文件，请稍后操作", "LG210");
                return;
            }
            // A second call during a running query or set returns silently. This check is what
            // stops a repeated click from starting a parallel run while earlier awaits are still
            // pending, since setFlag stays true for the whole run.
            if (queryFlag || setFlag)
                return;
            // Orders left from an earlier run are dropped, so the count the finally block checks
            // reflects only what this call adds.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            // One string variable carries the value for every step. Several steps assign it only
            // inside if/else-if chains, so when none of their controls is checked, the value left
            // by the previous step is compared and written instead.
            String strSetValue = "0";
            try
            {
                // setFlag is raised inside the try, so every exit after this point passes through
                // the finally block. That includes the many validation returns further down.
                setFlag = true;
                #region 驱动配置
                QueryParam qp;
                // List.Find returns the first entry with a matching cmd, or null. A null result
                // means that parameter was never read, and the comparison below then writes it
                // unconditionally.
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DTU_MODE);
                // DTU_MODE mapping: SP gives "1", Socket "0", MQTT "2" and AliCloud "3". If none
                // of the four is checked, the initial "0" stays, which is the Socket value.
                if (rdbtnSP.Checked)
                {
                    strSetValue = "1";
                }
                else if (rdbtnSocket.Checked)
                {
                    strSetValue = "0";
                }
                else if (rdbtnMqtt.Checked)
                {
                    strSetValue = "2";
                }
                else if (rdbtnAliCloud.Checked)
                {
                    strSetValue = "3";
                }
                // Every parameter in this method follows this pattern. A write happens only when
                // there is no cached entry, or when the cached param differs by exact,
                // case-sensitive string comparison. For example, a cached "2" with MQTT checked
                // produces "2", so nothing is sent for DTU_MODE.
                if ((qp == null) || (qp.param != strSetValue))
                {
                    // The link type decides how the write travels. COM writes are handed to
                    // oc.AddSave and are sent later from the finally block. NET writes are sent
                    // immediately. A link type that is neither COM nor NET skips the write.
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.DTU_MODE, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        // The frame is built by oc.NetSet from the command, the value and the
                        // device MAC. It is then sent with SendWaitRecv, which takes a six-second
                        // TimeSpan and the argument 1, and the returned bytes are awaited before
                        // the method continues.
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DTU_MODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        // The reply counts as success when the uppercased paramData contains "OK"
                        // anywhere, so "ok" and "Ok" pass as well. On any other reply, nothing is
                        // logged or counted here and the cache keeps its old value. The next call
                        // therefore sees the same difference and sends this parameter again.
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            // The entry is looked up again by command, not taken from qp. After an
                            // acknowledged write the cache then holds the value the device took.
                            // When no entry exists, nothing is added, so an uncached parameter is
                            // resent on every call.
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DTU_MODE);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                // DEBUG_MODE takes the class's cON string when rb2 is checked and cOFF otherwise.
                // This is the first of many two-state parameters written with those two strings.
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DEBUG_MODE);
                if (rb2.Checked)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.DEBUG_MODE, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        // Same NET exchange as for DTU_MODE. This DEBUG_MODE write is sent only
                        // after the DTU_MODE reply has arrived or the wait has ended.
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DEBUG_MODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DEBUG_MODE);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                #region 驱动配置-透传配置
                // The private protocol type applies only in network transparent mode:
                // FenrinixCloud is "1", All is "2", and anything else is "0".
                if (rdbtnNet.Checked)
                {
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.PRIVATE_PROTOCOL_TYPE);
                    if (rdbtnFenrinixCloud.Checked)
                    {
                        strSetValue = "1";
                    }
                    else if (rdbtnAll.Checked)
                    {
                        strSetValue = "2";
                    }
                    else
                    {
                        strSetValue = "0";
                    }
                    // This comparison and write sit inside the rdbtnNet block. Outside network
                    // transparent mode, the device's private protocol type is left unchanged by
                    // this call.
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.PRIVATE_PROTOCOL_TYPE, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.PRIVATE_PROTOCOL_TYPE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.PRIVATE_PROTOCOL_TYPE);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                #endregion
                // Cloud-linked transparent mode requires network mode plus one of two cases.
                // Either the private server is chosen with both the cloud and node cloud boxes
                // checked, or the FenrinixCloud or All protocol is chosen. In that mode only
                // BUSICONNECT and the offline check are written, and every other case takes the
                // mesh settings in the else branch.
                if (((chbFenrinixCloudEnable.Checked && chbNodeCloud.Checked && rdbtnPrivateServer.Checked) || rdbtnFenrinixCloud.Checked || rdbtnAll.Checked) && rdbtnNet.Checked)
                {
                    // In the cloud-linked case, BUSICONNECT takes its state from chbLBT. The same
                    // command with the same checkbox is also written in both mesh branches below,
                    // and exactly one of the three paths runs per call.
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.BUSICONNECT);
                    if (chbLBT.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.BUSICONNECT, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.BUSICONNECT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.BUSICONNECT);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    // OFFLINE_CHECK is written from the text box as typed, with no numeric
                    // parsing. " 30" differs from a cached "30" and is sent as is.
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.OFFLINE_CHECK);
                    // An empty offline check logs a localized trace message and returns. Because
                    // this return is inside the try, the finally block still runs. COM writes
                    // already handed to AddSave are then sent, and NET writes already acknowledged
                    // stay on the device, but every setting after this field is skipped.
                    if (txtOfflineCheck.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("BASIC_SET_OFFLINECHECK") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                        return;
                    }
                    strSetValue = txtOfflineCheck.Text;
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.OFFLINE_CHECK, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.OFFLINE_CHECK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.OFFLINE_CHECK);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                else
                {
                    #region 组网开关
                    // NODE_ZW_MODE is "1" when rdBtnZw is checked and "0" otherwise. On a NET link
                    // it is acknowledged before any star mode is sent.
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_ZW_MODE);
                    if (rdBtnZw.Checked)
                    {
                        strSetValue = "1";
                    }
                    else
                    {
                        strSetValue = "0";
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.NODE_ZW_MODE, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODE_ZW_MODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_ZW_MODE);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    // The branch is chosen by rdBtnNoZW rather than by the rdBtnZw button used
                    // just above. If neither button is checked, NODE_ZW_MODE gets "0" and the mesh
                    // settings below still run.
                    if (rdBtnNoZW.Checked)
                    {
                        #region 不组网

                        // Without mesh, STAR_MODE is "0" for broadcast transparent and "1" for a
                        // designated node. If neither is checked, the value from the mesh switch
                        // step is reused.
                        qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.STAR_MODE);
                        if (rdbtnBCTran.Checked)
                        {
                            strSetValue = "0";
                        }
                        else if (rdbtnDesignatedNode.Checked)
                        {
                            strSetValue = "1";
                        }
                        if ((qp == null) || (qp.param != strSetValue))
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                            {
                                oc.AddSave(Cmd.STAR_MODE, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                            {
                                byte[] rcvData;
                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.STAR_MODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.STAR_MODE);
                                    if (qm != null)
                                    {
                                        qm.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // BUSICONNECT for the no-mesh path, built from chbLBT exactly as in the
                        // cloud-linked branch.
                        qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.BUSICONNECT);
                        if (chbLBT.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if ((qp == null) || (qp.param != strSetValue))
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                            {
                                // On COM the order is only handed over. Its sending and its effect
                                // on setFlag are handled in the finally block.
                                oc.AddSave(Cmd.BUSICONNECT, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                            {
                                byte[] rcvData;
                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.BUSICONNECT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.BUSICONNECT);
                                    if (qm != null)
                                    {
                                        qm.param = strSetValue;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 组网
                        // Mesh star mode uses its own command, STAR_MODE_ZW, and adds a third
                        // choice: broadcast "0", designated node "1", voltage report "2". If none
                        // is checked, the NODE_ZW_MODE value is reused.
                        qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.STAR_MODE_ZW);
                        if (rdbtnBCTran.Checked)
                        {
                            strSetValue = "0";
                        }
                        else if (rdbtnDesignatedNode.Checked)
                        {
                            strSetValue = "1";
                        }
                        else if (rdbtnVolReport.Checked)
                        {
                            strSetValue = "2";
                        }
                        if ((qp == null) || (qp.param != strSetValue))
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                            {
                                oc.AddSave(Cmd.STAR_MODE_ZW, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                            {
                                byte[] rcvData;
                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.STAR_MODE_ZW, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.STAR_MODE_ZW);
                                    if (qm != null)
                                    {
                                        qm.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // BUSICONNECT again, for the mesh path. Only one of the three BUSICONNECT
                        // writes runs per call, because they sit in mutually exclusive branches.
                        qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.BUSICONNECT);
                        if (chbLBT.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if ((qp == null) || (qp.param != strSetValue))
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                            {
                                oc.AddSave(Cmd.BUSICONNECT, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                            {
                                byte[] rcvData;
                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.BUSICONNECT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.BUSICONNECT);
                                    if (qm != null)
                                    {
                                        qm.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // GW_CMD_ACK takes cON when chbCarryID is checked and cOFF otherwise. It
                        // is written only on the mesh path.
                        qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.GW_CMD_ACK);
                        if (chbCarryID.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if ((qp == null) || (qp.param != strSetValue))
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                            {
                                oc.AddSave(Cmd.GW_CMD_ACK, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                            {
                                byte[] rcvData;
                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GW_CMD_ACK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.GW_CMD_ACK);
                                    if (qm != null)
                                    {
                                        qm.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // Broadcast and designated-node modes write the heartbeat and offline
                        // check. Every other case, which includes voltage report and no choice at
                        // all, writes the node power, register, cycle and number settings in the
                        // else branch instead.
                        if (rdbtnBCTran.Checked || rdbtnDesignatedNode.Checked)
                        {
                            // DEV_HEART_REPORT follows chbHearted. It is written only for the
                            // broadcast and designated-node mesh modes.
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DEV_HEART_REPORT);
                            if (chbHearted.Checked)
                            {
                                strSetValue = cON;
                            }
                            else
                            {
                                strSetValue = cOFF;
                            }
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.DEV_HEART_REPORT, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DEV_HEART_REPORT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DEV_HEART_REPORT);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.OFFLINE_CHECK);
                            // The same empty check as in the cloud-linked branch. An empty offline
                            // check here also ends the run through the finally block, before any
                            // interface settings are written.
                            if (txtOfflineCheck.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("BASIC_SET_OFFLINECHECK") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                return;
                            }
                            strSetValue = txtOfflineCheck.Text;
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.OFFLINE_CHECK, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.OFFLINE_CHECK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.OFFLINE_CHECK);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // NODE_LOW_POWER carries the switch and a fixed number in one value.
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_LOW_POWER);
                            if (chbNodeLowPower.Checked == true)
                            {
                                // The format string puts argument 1 first, so the result is cON
                                // followed by ",2000". A cached entry with any other number after
                                // the comma also differs, and the value is then rewritten.
                                strSetValue = String.Format("{1},{0}", "2000", cON);
                            }
                            else
                            {
                                strSetValue = String.Format("{1},{0}", "2000", cOFF);
                            }
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.NODE_LOW_POWER, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODE_LOW_POWER, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_LOW_POWER);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_REGISTER);
                            // The resend time is checked before the resend checkbox. An empty time
                            // therefore stops the run even when resend is switched off.
                            if (txtResendTime.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("BASIC_SET_RESEND_TIME") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                return;
                            }
                            if (chbResend.Checked == true)
                            {
                                // The switch comes first, then the time text. For example, an
                                // unchecked box with "60" gives cOFF followed by ",60".
                                strSetValue = String.Format("{0},{1}", cON, txtResendTime.Text);
                            }
                            else
                            {
                                strSetValue = String.Format("{0},{1}", cOFF, txtResendTime.Text);
                            }
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.NODE_REGISTER, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODE_REGISTER, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_REGISTER);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_SEND_CYCLE);
                            // The report cycle is sent verbatim from txtReport. Its empty check,
                            // like the others, returns from inside the try and skips everything
                            // after it.
                            if (txtReport.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("BASIC_SET_REPORTCYCLE") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                return;
                            }
                            strSetValue = txtReport.Text;
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.NODE_SEND_CYCLE, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODE_SEND_CYCLE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_SEND_CYCLE);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODENO);
                            // NODENO is written from txtNodeNum as typed. This is the last node
                            // setting on the voltage report path.
                            if (txtNodeNum.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("BASIC_SET_NODENUM") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                return;
                            }
                            strSetValue = txtNodeNum.Text;
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.NODENO, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODENO, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODENO);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                #region 接口配置
                #region 通道
                // The channel count is written only while the dual-channel button is enabled. When
                // it is disabled, the device's CHANELS value is left unchanged.
                if (rdbtnDualCh.Enabled)
                {
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CHANELS);
                    // Dual gives "2" and single gives "1". With neither checked, the value from
                    // the last step of the driver section is reused.
                    if (rdbtnDualCh.Checked == true)
                    {
                        strSetValue = "2";
                    }
                    else if (rdbtnSingleCh.Checked == true)
                    {
                        strSetValue = "1";
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.CHANELS, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CHANELS, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CHANELS);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region "端口1"
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HWVR1);

                // The port 1 rate must be non-empty, but it is not checked further. Whitespace or
                // non-numeric text passes and is sent as typed.
                if (string.IsNullOrEmpty(txtChannel1Rate.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH1RATE") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                    return;
                }
                strSetValue = txtChannel1Rate.Text;
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.HWVR1, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HWVR1, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HWVR1);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.UART1_RATE);
                // UART1_RATE takes the combo box text with no empty check. An empty text is
                // compared as "" and written as an empty value.
                strSetValue = cmbChannel1Speed.Text;
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.UART1_RATE, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.UART1_RATE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.UART1_RATE);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ERP1);
                // ERP1 is taken from the power combo box text in the same way, without validation.
                strSetValue = cmbChannel1Power.Text;
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.ERP1, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ERP1, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ERP1);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FEC);
                // FEC for port 1 follows chbChannel1Fec with the cON and cOFF strings.
                if (chbChannel1Fec.Checked == true)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.FEC, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.FEC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FEC);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                #endregion
                #region "端口2"
                // Port 2 settings are written only when dual channel is checked. With single
                // channel, HWVR2, UART2_RATE, ERP2 and FEC2 are neither validated nor sent.
                if (rdbtnDualCh.Checked == true)
                {
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HWVR2);
                    // An empty port 2 rate stops the run only in dual-channel mode, since this
                    // check sits inside that branch.
                    if (string.IsNullOrEmpty(txtChannel2Rate.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH2RATE") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                        return;
                    }
                    strSetValue = txtChannel2Rate.Text;
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.HWVR2, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HWVR2, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HWVR2);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.UART2_RATE);
                    //获取参数值，
                    strSetValue = cmbChannel2Speed.Text;
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.UART2_RATE, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.UART2_RATE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.UART2_RATE);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ERP2);
                    //获取参数值，
                    strSetValue = cmbChannel2Power.Text;
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.ERP2, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ERP2, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ERP2);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FEC2);
                    // FEC2 follows chbChannel2Fec with the cON and cOFF strings.
                    if (chbChannel2Fec.Checked == true)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.FEC2, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.FEC2, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FEC2);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                #endregion "端口2"
                #region 串口配置
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.COM_PARAMS);
                // The four serial fields are joined with commas in baud, data, stop, check order,
                // for example "115200,8,1,NONE". An empty combo leaves an empty field, such as
                // "115200,,1,NONE".
                strSetValue = String.Format("{0},{1},{2},{3}", cmbBaudRate.Text, cmbData.Text, cmbStop.Text, cmbCheck.Text);
                // Only this comparison trims the cached value. A cached "115200,8,1,NONE " with a
                // trailing space counts as equal and is not rewritten.
                if ((qp == null) || (qp.param.Trim() != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.COM_PARAMS, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.COM_PARAMS, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.COM_PARAMS);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }

                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.INTERVAL);
                //获取参数值，
                if (chbE.Checked == true)
                {
                    // INTERVAL follows chbE with the cON and cOFF strings, and it is written on
                    // every link type the method handles.
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.INTERVAL, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.INTERVAL, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.INTERVAL);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                #endregion
                #region 网口配置

                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DHCP_EN);
                // Only the first combo entry turns DHCP on. Any other index, including -1 with
                // nothing selected, writes cOFF.
                if (cmbIPAddrType.SelectedIndex == 0)//"DHCP模式"
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.DHCP_EN, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DHCP_EN, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DHCP_EN);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                // The static address fields are required and written only for the second combo
                // entry. With DHCP selected they are not checked, so empty text boxes do not stop
                // the run.
                if (cmbIPAddrType.SelectedIndex == 1)//"静态IP"
                {
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FIX_IP);
                    //获取参数值，
                    if (string.IsNullOrEmpty(txtStaticIP.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                        return;
                    }
                    strSetValue = txtStaticIP.Text;
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.FIX_IP, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.FIX_IP, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FIX_IP);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FIX_NETMASK);
                    // The subnet mask follows the same required-text rule as the static IP.
                    if (string.IsNullOrEmpty(txtSubnetMask.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                        return;
                    }
                    strSetValue = txtSubnetMask.Text;
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.FIX_NETMASK, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.FIX_NETMASK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FIX_NETMASK);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FIX_GATEWAY);
                    // The gateway is the last static field. Its empty check ends the run before
                    // NETPRIORITY and every remote setting.
                    if (string.IsNullOrEmpty(txtGateWayAddr.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                        return;
                    }
                    strSetValue = txtGateWayAddr.Text;
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.FIX_GATEWAY, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.FIX_GATEWAY, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FIX_GATEWAY);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                //以太网优先
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NETPRIORITY);
                //获取参数值，
                if (rdbtnNetFirst.Checked == true)
                {
                    // Ethernet first gives "ETH" and 4G first gives "LTE". With neither checked,
                    // the value from the previous network step is reused.
                    strSetValue = "ETH";
                }
                else if (rdbtn4GFirst.Checked == true)
                {
                    strSetValue = "LTE";
                }
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.NETPRIORITY, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NETPRIORITY, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NETPRIORITY);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                #endregion
                #endregion
                #region 远程配置
                #region Socket
                // All remote settings are written only in network transparent mode. Otherwise
                // CLOUD_EN, Socket, MQTT and AliCloud values are not validated or sent, and the
                // method continues with the edge settings.
                if (rdbtnNet.Checked)
                {
                    // The cloud switch is written only for the Socket mode or the FenrinixCloud
                    // protocol.
                    if (rdbtnSocket.Checked || rdbtnFenrinixCloud.Checked)
                    {
                        // CLOUD_EN follows chbFenrinixCloudEnable with the cON and cOFF strings.
                        qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CLOUD_EN);
                        //获取参数值，
                        if (chbFenrinixCloudEnable.Checked == true)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if ((qp == null) || (qp.param != strSetValue))
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                            {
                                oc.AddSave(Cmd.CLOUD_EN, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                            {
                                byte[] rcvData;
                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CLOUD_EN, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.CLOUD_EN);
                                    if (qm != null)
                                    {
                                        qm.param = strSetValue;
                                    }
                                }
                            }
                        }
                        if (chbFenrinixCloudEnable.Checked)
                        {
                            // NODE_MODE is cOFF when node cloud is unchecked, "TRANS" when cloud
                            // transparent is checked, and "EDGE" otherwise. For example, node
                            // cloud and cloud transparent both checked gives "TRANS".
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_MODE);
                            if (chbNodeCloud.Checked == false)
                            {
                                strSetValue = cOFF;
                            }
                            else if (chbCloudTran.Checked)
                            {
                                strSetValue = "TRANS";

                            }
                            else
                            {
                                strSetValue = "EDGE";
                            }
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.NODE_MODE, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODE_MODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_MODE);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.GW_LIVE_TIME);
                            // The gateway cloud heartbeat cycle is required whenever the cloud
                            // switch is on, and it is sent as typed.
                            if (string.IsNullOrEmpty(txtGateWayHeartCycle.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                return;
                            }
                            strSetValue = txtGateWayHeartCycle.Text;
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.GW_LIVE_TIME, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GW_LIVE_TIME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.GW_LIVE_TIME);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            // The node heartbeat cycle is validated and written only when node
                            // cloud is also on. With node cloud off, an empty txtNodeHeartCycle
                            // does not stop the run.
                            if (chbNodeCloud.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_LIVE_TIME);
                                if (string.IsNullOrEmpty(txtNodeHeartCycle.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("USRCLOUD_NODE_CLOUD_HEARTED_CYCLE") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                strSetValue = txtNodeHeartCycle.Text;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.NODE_LIVE_TIME, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODE_LIVE_TIME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_LIVE_TIME);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The Socket, MQTT and AliCloud settings are all skipped under the
                    // FenrinixCloud protocol.
                    if (!rdbtnFenrinixCloud.Checked)
                    {
                        // Socket mode writes the Socket A and B settings, while the else branch
                        // covers MQTT and AliCloud. With SP mode checked, the else branch is
                        // entered but neither inner test matches, so nothing is written there.
                        if (rdbtnSocket.Checked)
                        {
                            #region Socket优先模式
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKETEN);
                            // SOCKETEN packs both socket switches as "A,B". The four branches
                            // cover every combination. For example, A on and B off gives cON
                            // followed by "," and cOFF.
                            if (chbSocketAEnable.Checked == true && chbSockBEnable.Checked == true)
                            {
                                strSetValue = String.Format("{0},{1}", cON, cON);
                            }
                            else if (chbSocketAEnable.Checked == false && chbSockBEnable.Checked == true)
                            {
                                strSetValue = String.Format("{0},{1}", cOFF, cON);
                            }
                            else if (chbSocketAEnable.Checked == true && chbSockBEnable.Checked == false)
                            {
                                strSetValue = String.Format("{0},{1}", cON, cOFF);
                            }
                            else if (chbSocketAEnable.Checked == false && chbSockBEnable.Checked == false)
                            {
                                strSetValue = String.Format("{0},{1}", cOFF, cOFF);
                            }
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.SOCKETEN, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKETEN, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKETEN);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            // Socket A's address, packets, SSL and timeout are validated and
                            // written only when Socket A is enabled.
                            if (chbSocketAEnable.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find(tx => { return tx.cmd == Cmd.FSERVADDR; });
                                if (string.IsNullOrEmpty(txtServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // Both server IP and port must be non-empty before the address
                                // value is built, but neither is checked for format.
                                if (string.IsNullOrEmpty(txtServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_PORT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // FSERVADDR has four fields: role, server IP, server port and
                                // local port. A client writes "TCPC,<ip>,<port>," followed by
                                // 65536 for the first local port entry, or by the combo text
                                // otherwise. With neither role checked, the SOCKETEN value is
                                // reused.
                                if (rdbtnTcpclient.Checked)
                                {
                                    if (cmbLocalPort.SelectedIndex == 0)//"随机"
                                    {
                                        strSetValue = String.Format("{0},{1},{2},{3}", "TCPC", txtServerIp.Text, txtServerPort.Text, 65536);
                                    }
                                    else
                                    {
                                        strSetValue = String.Format("{0},{1},{2},{3}", "TCPC", txtServerIp.Text, txtServerPort.Text, cmbLocalPort.Text);
                                    }

                                }
                                else if (rdbtnTcpServer.Checked)
                                {
                                    // A server writes "TCPS,<ip>,<port>,<local>", with the local
                                    // port taken from txtSockALocalPort, which is not checked for
                                    // being empty.
                                    strSetValue = String.Format("{0},{1},{2},{3}", "TCPS", txtServerIp.Text, txtServerPort.Text, txtSockALocalPort.Text);
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.FSERVADDR, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.FSERVADDR, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FSERVADDR);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGISTPK);
                                // The registration content is required even when the registration
                                // packet checkbox is off. This is because the value carries the
                                // content in both states.
                                if (string.IsNullOrEmpty(txtRegInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                if (chbRegPack.Checked)
                                {
                                    // The switch comes first, then the content. For example, a
                                    // checked box gives cON, a comma, and the text exactly as
                                    // typed.
                                    strSetValue = String.Format("{0},{1}", cON, txtRegInfo.Text);
                                }
                                else
                                {
                                    strSetValue = String.Format("{0},{1}", cOFF, txtRegInfo.Text);
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.REGISTPK, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.REGISTPK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGISTPK);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                // The heartbeat goes to HEARTEN for a TCP client and to HEARTPK
                                // for a TCP server, with the same "switch,cycle,content" layout.
                                // With neither role checked, no heartbeat command is written.
                                if (rdbtnTcpclient.Checked)
                                {
                                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTEN);
                                    if (string.IsNullOrEmpty(txtHeartInfo.Text))
                                    {
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                        return;
                                    }
                                    if (chbHeartPack.Checked)
                                    {
                                        // The heartbeat cycle is not validated. An empty cycle
                                        // gives cON followed by ",,content", with an empty middle
                                        // field.
                                        strSetValue = String.Format("{0},{1},{2}", cON, txtSockaHeartCycle.Text, txtHeartInfo.Text);
                                    }
                                    else
                                    {
                                        strSetValue = String.Format("{0},{1},{2}", cOFF, txtSockaHeartCycle.Text, txtHeartInfo.Text);
                                    }
                                    if ((qp == null) || (qp.param != strSetValue))
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                                        {
                                            oc.AddSave(Cmd.HEARTEN, strSetValue);
                                        }
                                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                        {
                                            byte[] rcvData;
                                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTEN, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                            {
                                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTEN);
                                                if (qm != null)
                                                {
                                                    qm.param = strSetValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (rdbtnTcpServer.Checked)
                                {
                                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTPK);
                                    if (string.IsNullOrEmpty(txtHeartInfo.Text))
                                    {
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                        return;
                                    }
                                    if (chbHeartPack.Checked)
                                    {
                                        // The server heartbeat value is built exactly like the
                                        // client one, but it is compared with and written to
                                        // HEARTPK.
                                        strSetValue = String.Format("{0},{1},{2}", cON, txtSockaHeartCycle.Text, txtHeartInfo.Text);
                                    }
                                    else
                                    {
                                        strSetValue = String.Format("{0},{1},{2}", cOFF, txtSockaHeartCycle.Text, txtHeartInfo.Text);
                                    }
                                    if ((qp == null) || (qp.param != strSetValue))
                                    {
                                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                                        {
                                            oc.AddSave(Cmd.HEARTPK, strSetValue);
                                        }
                                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                        {
                                            byte[] rcvData;
                                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.HEARTPK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                            {
                                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.HEARTPK);
                                                if (qm != null)
                                                {
                                                    qm.param = strSetValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SSL);
                                // The SSL choice becomes its index as text, from "0" to "3". With
                                // no selection the index is -1, and no branch matches, so the
                                // previous step's value is reused.
                                if (cmbSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (cmbSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (cmbSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (cmbSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                // SSLA records the selected index before the comparison. It is set
                                // even when nothing is written or the device does not answer OK,
                                // and it is -1 with no selection.
                                SSLA = cmbSSL.SelectedIndex;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.SSL, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SSL, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SSL);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DATA_RETIME);
                                // The reconnect timeout is required in both switch states. The
                                // value is "switch,timeout", for example cOFF followed by ",300".
                                if (string.IsNullOrEmpty(txtNoDataReConnectTimeout.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                if (chbNoDataRecon.Checked)
                                {
                                    strSetValue = String.Format("{0},{1}", cON, txtNoDataReConnectTimeout.Text);
                                }
                                else
                                {
                                    strSetValue = String.Format("{0},{1}", cOFF, txtNoDataReConnectTimeout.Text);
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.DATA_RETIME, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DATA_RETIME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DATA_RETIME);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }
                            // Socket B settings are validated and written only when Socket B is
                            // enabled, independently of Socket A.
                            if (chbSockBEnable.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_SERIP);
                                if (string.IsNullOrEmpty(txtSockBServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                if (string.IsNullOrEmpty(txtSockBServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_PORT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // Socket B has no role choice and is written as a client with
                                // "TCPC". The first local port entry sends the fixed number 65536.
                                if (cmbSockBLocalPort.SelectedIndex == 0)//"随机"
                                {
                                    strSetValue = String.Format("{0},{1},{2},{3}", "TCPC", txtSockBServerIp.Text, txtSockBServerPort.Text, 65536);
                                }
                                else
                                {
                                    // When the combo text is this placeholder label, it is
                                    // replaced by "1234" in the control itself. The page then
                                    // shows "1234" after saving, and that text is what gets sent.
                                    if (cmbSockBLocalPort.Text == "制定")
                                    {
                                        cmbSockBLocalPort.Text = "1234";
                                    }
                                    strSetValue = String.Format("{0},{1},{2},{3}", "TCPC", txtSockBServerIp.Text, txtSockBServerPort.Text, cmbSockBLocalPort.Text);
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.SOCKB_SERIP, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKB_SERIP, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_SERIP);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_REGPACK);
                                // Socket B's registration content is required whenever B is
                                // enabled. The switch and content are joined as for Socket A.
                                if (string.IsNullOrEmpty(txtSockBRegInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                if (chbSockbRegPacket.Checked)
                                {
                                    strSetValue = String.Format("{0},{1}", cON, txtSockBRegInfo.Text);
                                }
                                else
                                {
                                    strSetValue = String.Format("{0},{1}", cOFF, txtSockBRegInfo.Text);
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.SOCKB_REGPACK, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKB_REGPACK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_REGPACK);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_HEARTPACK);
                                // Socket B's heartbeat always uses SOCKB_HEARTPACK with
                                // "switch,cycle,content", and the cycle field is not validated.
                                if (string.IsNullOrEmpty(txtSockBHeartInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                if (chbSockbHeartPacket.Checked)
                                {
                                    strSetValue = String.Format("{0},{1},{2}", cON, txtSockbHeartCycle.Text, txtSockBHeartInfo.Text);
                                }
                                else
                                {
                                    strSetValue = String.Format("{0},{1},{2}", cOFF, txtSockbHeartCycle.Text, txtSockBHeartInfo.Text);
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.SOCKB_HEARTPACK, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKB_HEARTPACK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_HEARTPACK);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_SSL);
                                if (cmbSockBSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (cmbSockBSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (cmbSockBSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (cmbSockBSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                // SSLB stores Socket B's selected SSL index in the same way SSLA
                                // stores Socket A's, before and regardless of the write.
                                SSLB = cmbSockBSSL.SelectedIndex;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.SOCKB_SSL, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKB_SSL, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_SSL);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_DATA_RETIME);
                                // Socket B's no-data reconnect timeout follows the Socket A rule:
                                // required text, switch first.
                                if (string.IsNullOrEmpty(txtSockBNoDataReConnectTimeout.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                if (chbSockbNodataRecon.Checked)
                                {
                                    strSetValue = String.Format("{0},{1}", cON, txtSockBNoDataReConnectTimeout.Text);
                                }
                                else
                                {
                                    strSetValue = String.Format("{0},{1}", cOFF, txtSockBNoDataReConnectTimeout.Text);
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.SOCKB_DATA_RETIME, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKB_DATA_RETIME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKB_DATA_RETIME);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }
                            //MODBUS透传
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MODBUS_TCPTORTU);
                            // MODBUS_TCPTORTU packs the two sockets' Modbus flags as "A,B". It is
                            // written in Socket mode even when either socket is disabled. The
                            // final else covers both boxes unchecked.
                            if (chbModbusTcprtu.Checked == true && chbSockbModbusTcprtu.Checked == true)
                            {
                                strSetValue = String.Format("{0},{1}", cON, cON);
                            }
                            else if (chbModbusTcprtu.Checked == false && chbSockbModbusTcprtu.Checked == true)
                            {
                                strSetValue = String.Format("{0},{1}", cOFF, cON);
                            }
                            else if (chbModbusTcprtu.Checked == true && chbSockbModbusTcprtu.Checked == false)
                            {
                                strSetValue = String.Format("{0},{1}", cON, cOFF);
                            }
                            else
                            {
                                strSetValue = String.Format("{0},{1}", cOFF, cOFF);
                            }
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.MODBUS_TCPTORTU, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MODBUS_TCPTORTU, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MODBUS_TCPTORTU);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NO_DATA_RERESIT_TIME);
                            // The no-data restart timeout is required for every Socket mode write.
                            // It is checked after both socket blocks, so an empty value here still
                            // leaves the socket settings above already applied.
                            if (string.IsNullOrEmpty(txtNoDataReStartTimeout.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_NO_DATA_RESTART_TIMEOUT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                return;
                            }
                            if (chbNoDataRestart.Checked)
                            {
                                strSetValue = String.Format("{0},{1}", cON, txtNoDataReStartTimeout.Text);
                            }
                            else
                            {
                                strSetValue = String.Format("{0},{1}", cOFF, txtNoDataReStartTimeout.Text);
                            }
                            if ((qp == null) || (qp.param != strSetValue))
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.COM)
                                {
                                    oc.AddSave(Cmd.NO_DATA_RERESIT_TIME, strSetValue);
                                }
                                else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                {
                                    byte[] rcvData;
                                    rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NO_DATA_RERESIT_TIME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NO_DATA_RERESIT_TIME);
                                        if (qm != null)
                                        {
                                            qm.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region MQTT
                            // MQTT settings are written only with MQTT mode checked. Each required
                            // field stops the run when it is empty.
                            if (rdbtnMqtt.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_VERSION);
                                // Only the first version entry gives "3". Every other index,
                                // including -1 with no selection, gives "4".
                                if (cmbMqttVer.SelectedIndex == 0)
                                {
                                    strSetValue = "3";
                                }
                                else
                                {
                                    strSetValue = "4";
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.MQTT_VERSION, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTT_VERSION, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_VERSION);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTTADDR);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtMqttServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_IP") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                if (string.IsNullOrEmpty(txtMqttServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_PORT") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // MQTTADDR joins server and port as "<ip>,<port>", with no format
                                // check on either part.
                                strSetValue = String.Format("{0},{1}", txtMqttServerIp.Text, txtMqttServerPort.Text);
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.MQTTADDR, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTTADDR, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTTADDR);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_CLIENT_ID);
                                if (string.IsNullOrEmpty(txtMqttID.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_CLIENT_ID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // Formatting with a single placeholder yields the text unchanged,
                                // so the client ID is sent as typed.
                                strSetValue = String.Format("{0}", txtMqttID.Text);
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.MQTT_CLIENT_ID, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTT_CLIENT_ID, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_CLIENT_ID);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_USERNAME);
                                if (string.IsNullOrEmpty(txtUserName.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_USERNAME") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // The username is required and is sent verbatim.
                                strSetValue = String.Format("{0}", txtUserName.Text);
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.MQTT_USERNAME, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTT_USERNAME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_USERNAME);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_PASSWD);
                                if (string.IsNullOrEmpty(txtMqttPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PASSWORD") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // The password is required and is sent verbatim, like the other
                                // MQTT text fields.
                                strSetValue = String.Format("{0}", txtMqttPwd.Text);
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.MQTT_PASSWD, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTT_PASSWD, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_PASSWD);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_SUBTOPIC);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SUBTOPIC") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // Ten topic boxes are visited by name, from 1 to 10. Each one
                                // sends "index,text", so an empty fourth box sends "4,". A name
                                // that is not found, or that is not a TextBox, is skipped.
                                for (int i = 1; i < 11; i++)
                                {
                                    String strControlsName = "txtSubTopic" + i.ToString();
                                    // Controls.Find with true searches child containers as well,
                                    // so the topic boxes may sit inside panels or tabs.
                                    Control[] arrC = this.Controls.Find(strControlsName, true);
                                    if (arrC.Length != 0 && (arrC[0] is TextBox))
                                    {
                                        TextBox txtb = (TextBox)arrC[0];

                                        strSetValue = String.Format("{0},{1}", i.ToString(), txtb.Text);
                                        // All ten topic strings are compared with the single
                                        // cached MQTT_SUBTOPIC entry. A topic is skipped only when
                                        // its "index,text" string equals that entry.
                                        if ((qp == null) || (qp.param != strSetValue))
                                        {
                                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                                            {
                                                oc.AddSave(Cmd.MQTT_SUBTOPIC, strSetValue);
                                            }
                                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                            {
                                                byte[] rcvData;
                                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTT_SUBTOPIC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_SUBTOPIC);
                                                    if (qm != null)
                                                    {
                                                        // After an acknowledged NET write the cached entry
                                                        // holds the latest topic string. The next topic in
                                                        // the loop is then compared with that string.
                                                        qm.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_PUBLISH);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtMqttPublishTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PUBTOPIC") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // Publish topics follow the subscribe rules: the first box is
                                // required, ten boxes are sent as "index,text", and all are
                                // compared with the one cached MQTT_PUBLISH entry.
                                for (int i = 1; i < 11; i++)
                                {
                                    String strControlsName = "txtMqttPublishTopic" + i.ToString();
                                    Control[] arrC = this.Controls.Find(strControlsName, true);
                                    if (arrC.Length != 0 && (arrC[0] is TextBox))
                                    {
                                        TextBox txtb = (TextBox)arrC[0];
                                        strSetValue = String.Format("{0},{1}", i.ToString(), txtb.Text);
                                        if ((qp == null) || (qp.param != strSetValue))
                                        {
                                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                                            {
                                                oc.AddSave(Cmd.MQTT_PUBLISH, strSetValue);
                                            }
                                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                            {
                                                byte[] rcvData;
                                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTT_PUBLISH, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_PUBLISH);
                                                    if (qm != null)
                                                    {
                                                        qm.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTTREBOOT);
                                if (string.IsNullOrEmpty(txtMqttPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PASSWORD") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // MQTTREBOOT joins the switch with txtMQTTREBOOT's text, which is
                                // not validated. For example, rbMQTTREBOOTON unchecked gives cOFF
                                // followed by "," and that text.
                                if (rbMQTTREBOOTON.Checked)
                                {
                                    strSetValue = String.Format("{0},{1}", cON, txtMQTTREBOOT.Text);
                                }
                                else
                                {
                                    strSetValue = String.Format("{0},{1}", cOFF, txtMQTTREBOOT.Text);
                                }
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.MQTTREBOOT, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTTREBOOT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTTREBOOT);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_QOS);
                                // QoS is the combo index as text, so the first entry gives "0".
                                // With no selection, "-1" is compared and sent.
                                int nIndex = cmbMqttQos.SelectedIndex;
                                strSetValue = nIndex.ToString();
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.MQTT_QOS, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTT_QOS, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_QOS);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_SSL);
                                // The MQTT SSL index maps to "0" through "3". With no selection,
                                // the QoS value from the step above is reused.
                                if (cmbMqttSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (cmbMqttSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (cmbMqttSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (cmbMqttSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                // SSLMQTT stores the MQTT SSL index before the write, like SSLA
                                // and SSLB.
                                SSLMQTT = cmbMqttSSL.SelectedIndex;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.MQTT_SSL, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MQTT_SSL, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.MQTT_SSL);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region Ali
                            else if (rdbtnAliCloud.Checked)
                            {
                                // AliCloud settings are written only with AliCloud mode checked.
                                // The area, product key, device name, password and host are each
                                // required and are sent as typed.
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_AREA_ID);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtAliArea.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_AREA") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                strSetValue = txtAliArea.Text;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.ALI_AREA_ID, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ALI_AREA_ID, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_AREA_ID);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_PRODUCTKEY);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtAliProductKey.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_PRODUCT_KEY") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // The product key must be non-empty. Its content is otherwise
                                // passed through unchanged.
                                strSetValue = txtAliProductKey.Text;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.ALI_PRODUCTKEY, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ALI_PRODUCTKEY, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_PRODUCTKEY);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_DEVICENAME);
                                if (string.IsNullOrEmpty(txtAliDevName.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_DEVICE_NAME") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // The device name is sent exactly as typed.
                                strSetValue = txtAliDevName.Text;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.ALI_DEVICENAME, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ALI_DEVICENAME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_DEVICENAME);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_DEVICEPWD);
                                if (string.IsNullOrEmpty(txtDevPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_DEVICE_PASSWORD") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // The device password is required, like the MQTT password, and is
                                // sent verbatim.
                                strSetValue = txtDevPwd.Text;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.ALI_DEVICEPWD, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ALI_DEVICEPWD, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_DEVICEPWD);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_SUBTOPIC);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtAliSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_SUBTOPIC") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // The first AliCloud subscribe topic is written on its own as
                                // "1,text" before the host.
                                strSetValue = String.Format("1,{0}", txtAliSubTopic1.Text);
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.ALI_SUBTOPIC, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ALI_SUBTOPIC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_SUBTOPIC);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_HOST);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtMqttHost.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_MQTT_HOST") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // ALI_HOST takes its value from txtMqttHost, which is a text box
                                // on the AliCloud part of the page.
                                strSetValue = txtMqttHost.Text;
                                if ((qp == null) || (qp.param != strSetValue))
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                                    {
                                        oc.AddSave(Cmd.ALI_HOST, strSetValue);
                                    }
                                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                    {
                                        byte[] rcvData;
                                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ALI_HOST, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_HOST);
                                            if (qm != null)
                                            {
                                                qm.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                // The subscribe topics are then written again, covering indexes 1
                                // to 10. On NET, if the single "1,text" write above was
                                // acknowledged, the cache already holds "1,text", so index 1
                                // compares equal and is skipped in the loop.
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_SUBTOPIC);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtAliSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_SUBTOPIC") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                for (int i = 1; i < 11; i++)
                                {
                                    String strControlsName = "txtAliSubTopic" + i.ToString();
                                    Control[] arrC = this.Controls.Find(strControlsName, true);
                                    if (arrC.Length != 0 && (arrC[0] is TextBox))
                                    {
                                        TextBox txtb = (TextBox)arrC[0];
                                        // Each AliCloud subscribe topic is sent as "index,text",
                                        // and empty boxes after the first send "index,".
                                        strSetValue = String.Format("{0},{1}", i.ToString(), txtb.Text);
                                        if ((qp == null) || (qp.param != strSetValue))
                                        {
                                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                                            {
                                                oc.AddSave(Cmd.ALI_SUBTOPIC, strSetValue);
                                            }
                                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                            {
                                                byte[] rcvData;
                                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ALI_SUBTOPIC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_SUBTOPIC);
                                                    if (qm != null)
                                                    {
                                                        qm.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_PUBTOPIC);
                                //获取参数值
                                if (string.IsNullOrEmpty(txtAliPubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_PUBTOPIC") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Exclamation);
                                    return;
                                }
                                // AliCloud publish topics use the same ten-box loop, and only
                                // txtAliPubTopic1 is required.
                                for (int i = 1; i < 11; i++)
                                {
                                    String strControlsName = "txtAliPubTopic" + i.ToString();
                                    Control[] arrC = this.Controls.Find(strControlsName, true);
                                    if (arrC.Length != 0 && (arrC[0] is TextBox))
                                    {
                                        TextBox txtb = (TextBox)arrC[0];
                                        strSetValue = String.Format("{0},{1}", i.ToString(), txtb.Text);
                                        if ((qp == null) || (qp.param != strSetValue))
                                        {
                                            if (ConnectConfig.Instance.Type == ConnectType.COM)
                                            {
                                                oc.AddSave(Cmd.ALI_PUBTOPIC, strSetValue);
                                            }
                                            else if (ConnectConfig.Instance.Type == ConnectType.NET)
                                            {
                                                byte[] rcvData;
                                                rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.ALI_PUBTOPIC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.ALI_PUBTOPIC);
                                                    if (qm != null)
                                                    {
                                                        qm.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                #endregion
                #endregion
                // NODE_INTERNETACCESS sits outside the remote configuration block, so it is
                // written in every mode and on both link types.
                qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_INTERNETACCESS);
                //获取参数值，
                if (chbLOCALEDGE.Checked == true)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if ((qp == null) || (qp.param != strSetValue))
                {
                    if (ConnectConfig.Instance.Type == ConnectType.COM)
                    {
                        oc.AddSave(Cmd.NODE_INTERNETACCESS, strSetValue);
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.NET)
                    {
                        byte[] rcvData;
                        rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODE_INTERNETACCESS, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NODE_INTERNETACCESS);
                            if (qm != null)
                            {
                                qm.param = strSetValue;
                            }
                        }
                    }
                }
                // The five edge JSON flags are written only while local edge is on. With it off,
                // their checkboxes are ignored and the device values stay as they are.
                if (chbLOCALEDGE.Checked == true)
                {
                    // EDGEJSONDIR follows its checkbox with the cON and cOFF strings. The four
                    // flags after it use the same rule.
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONDIR);
                    if (chbEDGEJSONDIR.Checked == true)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.EDGEJSONDIR, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.EDGEJSONDIR, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONDIR);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    // EDGEJSONCON follows chbEDGEJSONCON.
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONCON);
                    if (chbEDGEJSONCON.Checked == true)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.EDGEJSONCON, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.EDGEJSONCON, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONCON);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    // EDGEJSONRSSI follows chbEDGEJSONRSSI.
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONRSSI);
                    if (chbEDGEJSONRSSI.Checked == true)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.EDGEJSONRSSI, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.EDGEJSONRSSI, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONRSSI);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    // EDGEJSONTIME follows chbEDGEJSONTIME.
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONTIME);
                    if (chbEDGEJSONTIME.Checked == true)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.EDGEJSONTIME, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.EDGEJSONTIME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONTIME);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                    // EDGEJSONVER is the last write of the method. It runs only if no earlier
                    // validation return was taken.
                    qp = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONVER);
                    if (chbEDGEJSONVER.Checked == true)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if ((qp == null) || (qp.param != strSetValue))
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.COM)
                        {
                            oc.AddSave(Cmd.EDGEJSONVER, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.NET)
                        {
                            byte[] rcvData;
                            rcvData = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.EDGEJSONVER, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (oc.ParseSetRcvData(rcvData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qm = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.EDGEJSONVER);
                                if (qm != null)
                                {
                                    qm.param = strSetValue;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs after a full pass, after any validation return inside the try, and when an
                // exception occurs. On COM with orders listed, the send timer's tick handler is
                // called directly to begin sending what this run handed over.
                if ((OrderCmd.lisSendOrders.Count > 0) && (ConnectConfig.Instance.Type == ConnectType.COM))
                {
                    // The handler is called with null sender and arguments. setFlag is not cleared
                    // on this path, so further SetParam calls return at the queryFlag or setFlag
                    // check until it is cleared.
                    tmrSendTimer_Tick(null, null);
                }
                else if ((OrderCmd.lisSendOrders.Count == 0) && (ConnectConfig.Instance.Type == ConnectType.COM) ||
                    ConnectConfig.Instance.Type == ConnectType.NET)
                {
                    // The condition groups as (no orders and COM) or NET. A NET run, whose writes
                    // were already sent and awaited, clears setFlag even if some replies lacked
                    // OK. A link type that is neither COM nor NET matches no branch, and setFlag
                    // then stays set.
                    setFlag = false;
                }
            }
        }
        #endregion
    }
}
