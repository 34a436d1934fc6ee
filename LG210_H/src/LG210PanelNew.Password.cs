/*
 * Handles three panel controls: the MQTT SSL choice, a password change and the password lock time.
 * The password change and lock-time handlers refuse to start while the shared static queryFlag or
 * setFlag is set. Otherwise they raise setFlag, reset the shared send queue and reply state, and
 * send either AT commands through CommandSender or packets built by oc.NetSet through
 * udpSocketDeviceManager, depending on ConnectConfig's connection type. The password change logs
 * in with the old password before writing the new one, and lowers setFlag on every return.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Properties;
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// Stores the raw combo index in SSLMQTT, so a cleared box gives -1 rather than one of the
        /// listed options.
        /// </summary>
        private void cmbMqttSSL_SelectedIndexChanged(object sender, EventArgs e)
        {
            SSLMQTT = cmbMqttSSL.SelectedIndex;
        }

        // 修改密码
        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            using (ChangePassword f = new ChangePassword())
            {
                // The async handler answers false when the panel is busy or a step is refused, and
                // true once both steps have been sent.
                f.OnOk = async delegate ()
                {
                    #region 标志位

                    // Returns without touching setFlag, so an operation already in progress keeps
                    // ownership of the flag.
                    if (queryFlag || setFlag)
                    {
                        return false;
                    }

                    #endregion
                    #region 清空

                    // Clears queued orders, the receive buffer, the error count and the node table
                    // so leftovers from earlier commands are not read as this login's reply.
                    if (OrderCmd.lisSendOrders.Count > 0) { OrderCmd.lisSendOrders.Clear(); }
                    rcv = "";
                    SetErrParamNum = 0;
                    setFlag = true;
                    dtNodeInfo.Rows.Clear();

                    #endregion
                    #region 发送登录口令

                    if (ConnectConfig.Instance.Type == ConnectType.UART)
                    {
                        // A null result from WriteWait means no reply arrived; setFlag is lowered
                        // before returning so later operations are not blocked.
                        if (CommandSender.Instance.WriteWait(this, $"AT+PASSLOGIN={f.OldPassword}\r\n") == null)
                        {
                            setFlag = false;
                            return false;
                        }
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.Socket)
                    {

                        // Network path: a refused or missing login reply aborts the change, as on
                        // the serial path.
                        var bs = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.PASSLOGIN, f.OldPassword, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(30), 3);
                        (bool orderStatus, char addr) = oc.ParseQueryRcvData(bs, ContentCore.Models.Cmd.PASSLOGIN);
                        if (!orderStatus)
                        {
                            setFlag = false;
                            return false;
                        }
                    }

                    #endregion
                    #region 清空

                    // Reset again because the login exchange may have filled the same shared
                    // buffers before the write is sent.
                    if (OrderCmd.lisSendOrders.Count > 0) { OrderCmd.lisSendOrders.Clear(); }
                    rcv = "";
                    SetErrParamNum = 0;
                    setFlag = true;
                    dtNodeInfo.Rows.Clear();

                    #endregion
                    #region 发送写入口令

                    if (ConnectConfig.Instance.Type == ConnectType.UART)
                    {
                        var bs = CommandSender.Instance.WriteWait(this, $"AT+PASSWRITE={f.NewPassword}\r\n");
                    }
                    else if (ConnectConfig.Instance.Type == ConnectType.Socket)
                    {

                        // A refused or missing write reply keeps the dialog open, as the login does.
                        var bs = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.PASSWRITE, f.NewPassword, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(30), 3);
                        (bool orderStatus, char addr) = oc.ParseQueryRcvData(bs, ContentCore.Models.Cmd.PASSWRITE);
                        if (!orderStatus)
                        {
                            setFlag = false;
                            return false;
                        }
                    }

                    #endregion

                    // Also reached when the connection type is neither UART nor Socket, in which
                    // case nothing was sent but true is still returned.
                    setFlag = false;
                    return true;

                };
                // The using block disposes the dialog once the modal ShowDialog call returns.
                f.ShowDialog();
            }
        }

        private async void btnChangeLockTime_Click(object sender, EventArgs e)
        {

            #region 标志位

            // Same busy check as the password change, read through the class name since the flags
            // are static and shared across instances.
            if (LG210PanelNew.queryFlag || LG210PanelNew.setFlag)
            {
                return;
            }

            #endregion
            #region 清空

            if (OrderCmd.lisSendOrders.Count > 0) { OrderCmd.lisSendOrders.Clear(); }
            rcv = "";
            SetErrParamNum = 0;
            LG210PanelNew.setFlag = true;
            dtNodeInfo.Rows.Clear();

            #endregion
            #region 发送口令锁定的时间

            // The lock time is the one-based combo position: index 0 sends "1", index 4 sends "5",
            // and no selection (-1) sends "0".
            string LockTime = string.Format("{0}", combLockTime.SelectedIndex + 1);

            if (ConnectConfig.Instance.Type == ConnectType.UART)
            {
                var bs = CommandSender.Instance.WriteWait(this, $"AT+PASSTIME={LockTime}\r\n");
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
            {

                var b = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.PASSTIME, LockTime, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(30), 3);
                (bool orderStatus, char addr) = oc.ParseQueryRcvData(b, ContentCore.Models.Cmd.PASSTIME);
            }

            #endregion

            // Lowering the flag here lets the other set and query handlers run again.
            LG210PanelNew.setFlag = false;
        }
    }
}
