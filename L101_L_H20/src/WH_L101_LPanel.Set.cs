/*
 * Turns the panel's form fields into a batch of device parameter commands and starts sending them,
 * using one of three layouts picked by cmbProtolSelect: index 0 stages LG210 settings, index 1
 * LG220 settings and index 2 NODE settings, and the NODE layout splits again on the rdbtnVer1
 * radio button. Fields are checked in a fixed order. The first empty required field or unselected
 * required option logs a warning, usually focuses that control, clears the shared
 * OrderCmd.lisSendOrders list and returns, so a failed attempt leaves no partial batch behind.
 * Values that pass are staged with oc.AddSave under a Cmd key. Only when the list is non-empty at
 * the end does the method raise setFlag, queue a Cmd.SAVE query and call TmrSendTimer_Tick
 * directly; while queryFlag or setFlag is set, later calls return at once.
 */
using ContentCore;
using ContentCore.Events;
using ContentCore.Models;
using System;
using System.Windows.Forms;
using Localization;

namespace L101_L_H20
{
    public partial class WH_L101_LPanel : BaseContent
    {
        /// <summary>
        /// Checking is limited to empty fields, required radio choices and two cross-field rules.
        /// No text is parsed as a number, so a non-numeric rate, channel or time is staged exactly
        /// as typed and only the device can reject it.
        /// </summary>
        public override void SetParam()
        {
            // A query or an earlier save still in progress blocks a new attempt. setFlag is raised
            // at the bottom of this method, so a second click while the first batch is pending
            // returns here before the shared list is touched.
            if (queryFlag || setFlag)
            {
                return;
            }
            // This is reset on every attempt before any check, and nothing later in this method
            // raises it again.
            SetErrParamNum = 0;//清空参数设置错误的标记
            // This drops whatever an earlier, unfinished call left in the shared list. The batch
            // built below then holds only this call's values, and the Count test at the end
            // reflects this call alone.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }

            // Index 0 selects the LG210 layout. Any index other than 0, 1 or 2, such as -1 when
            // nothing is selected, matches no branch and stages nothing, so the final Count test
            // finds the list empty and no save is sent.
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                //设备ID
                if (txtDeviceID.Text == "") //空
                {//设置设备ID
                    // The device ID is checked before anything is staged, so the list is already
                    // empty here. The clear and return only abort the attempt, and the warning is
                    // built from two localized strings: the field name followed by the shared
                    // empty-field text.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DeviceID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtDeviceID.Focus();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.NID, txtDeviceID.Text);
                }
                // The protocol tag is added right after the device ID, so NID comes before
                // LORAPROT in call order. The tag is a fixed literal for each branch: LG210 here,
                // LG220 and NODE in the others.
                oc.AddSave(Cmd.LORAPROT, "LG210");

                //工作模式
                if (rdBtnTc.Checked)//透传
                {
                    oc.AddSave(Cmd.WMODE, "TRANS");
                }
                else if (rdBtnZw.Checked)//组网
                {
                    oc.AddSave(Cmd.WMODE, "NET");
                }
                else
                {
                    // Neither work-mode button is checked. The attempt is abandoned with an
                    // untranslated warning, no control is focused, and the clear drops the device
                    // ID and protocol tag already staged.
                    logger.Trace("Working mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                //网关号
                if (txtLoraGateWayID.Text == "") //空
                {
                    // Reaching this point means the device ID, protocol and work mode are already
                    // staged. Emptying the list discards them, so no partial batch from this
                    // attempt goes out.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("GateWayID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtLoraGateWayID.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.GWID, txtLoraGateWayID.Text);
                }

                //FEC
                if (rdbtnFecOpen.Checked)//ON
                {
                    // FEC is sent as the literal ON or OFF from two radio buttons. When neither is
                    // checked, the branch below aborts the whole attempt, unlike MFLAG further
                    // down, which is simply skipped.
                    oc.AddSave(Cmd.FEC, "ON");
                }
                else if (rdbtnFecClose.Checked)//OFF
                {
                    oc.AddSave(Cmd.FEC, "OFF");
                }
                else
                {
                    logger.Trace("FEC mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                //频点数
                if (cmbPnum.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("PNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbPnum.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // The frequency-point count is sent as the combo box text, not its position,
                    // so a typed or edited entry goes out unchanged.
                    oc.AddSave(Cmd.PNUM, cmbPnum.Text);
                }

                //通道1与通道2的速率和信道不能完全相同
                bool ifCh1Ch12Same = cmbChannl1Rate.Text == cmbChannl2Rate.Text && txtChannel1Rate.Text == txtChannel2Rate.Text;
                // The comparison is on text, so it also fires when all four boxes are empty: two
                // empty rates and two empty channels compare equal, and this warning is logged
                // instead of the empty-field warnings below, with no control focused. For example,
                // rates 5 and 5 with channels 10 and 10 are rejected, while rates 5 and 5 with
                // channels 10 and 11 pass.
                if (ifCh1Ch12Same)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Ch1Ch2Set"), TraceType.Warning);
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }

                // Emptiness is checked field by field only after the pair comparison. The first
                // empty field in the order rate 1, rate 2, channel 1, channel 2 decides which
                // control gets focus.
                if (cmbChannl1Rate.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbChannl1Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // SPD1 and SPD2 carry the two rate combo texts. CH1 and CH2 below are filled
                    // from txtChannel1Rate and txtChannel2Rate, so those text boxes feed the
                    // channel keys.
                    oc.AddSave(Cmd.SPD1, cmbChannl1Rate.Text);
                }

                if (cmbChannl2Rate.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbChannl2Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.SPD2, cmbChannl2Rate.Text);
                }

                if (txtChannel1Rate.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtChannel1Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.CH1, txtChannel1Rate.Text);
                }

                if (txtChannel2Rate.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtChannel2Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.CH2, txtChannel2Rate.Text);
                }

                //发射功率
                if (cmbTranPower1.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbTranPower1.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // In this layout the power comes from cmbTranPower1 as plain combo text. The
                    // LG220 and NODE layouts read their own power boxes instead.
                    oc.AddSave(Cmd.PWR, cmbTranPower1.Text);
                }

                //CAD
                if (rdbtnCADOpen.Checked)//ON
                {
                    // CAD follows the same rule as FEC: ON or OFF is required, and leaving both
                    // buttons unchecked aborts the attempt with an untranslated warning.
                    oc.AddSave(Cmd.CAD, "ON");
                }
                else if (rdbtnCADClose.Checked)//OFF
                {
                    oc.AddSave(Cmd.CAD, "OFF");
                }
                else
                {
                    logger.Trace("CAD is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                //无线唤醒数据
                if (txt210WakeUpData.Text == "") //空
                {
                    // The wake-up data is required, but unlike the other empty checks, no control
                    // is focused on failure. The staged MCU value joins the text and the wake-up
                    // style combo as data,style, so data AB with style X gives AB,X. The style box
                    // itself is not checked, and an empty one leaves a trailing comma.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    return;
                }
                else//不为空
                {
                    oc.AddSave(Cmd.MCU, String.Format("{0},{1}", txt210WakeUpData.Text, cmb210WakeUpStyle.Text));
                }
                //开关
                if (rdbtn210WakeupDataOpen.Checked)//ON
                {
                    // The wake-up switch is optional. With neither button checked, no MFLAG entry
                    // is staged and the attempt continues.
                    oc.AddSave(Cmd.MFLAG, "ON");
                }
                else if (rdbtn210WakeupDataOff.Checked)//OFF
                {
                    oc.AddSave(Cmd.MFLAG, "OFF");
                }


                //串口字符间隔时间
                if (txtSPTimeout.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtSPTimeout.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // txtSPTimeout supplies UARTFT for index 0, index 1 and the first NODE
                    // sub-branch. The second NODE sub-branch reads txtPPSpInterval instead.
                    oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
                }

                //串口参数设置
                String SerialPortSeting = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                // The five serial fields are joined with commas in the fixed order cmbBaudRate,
                // cmbData, cmbStop, cmbCheck, cmbFlow, so boxes reading A, B, C, D and E give
                // A,B,C,D,E. None of them is checked for emptiness; if all five are empty, the
                // value is four commas alone.
                oc.AddSave(Cmd.UART, SerialPortSeting);
            }
            else if (cmbProtolSelect.SelectedIndex == 1)
            {
                //设备ID
                if (txtDeviceID.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DeviceID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtDeviceID.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.NID, txtDeviceID.Text);
                }
                // Index 1 selects the LG220 layout. It repeats the device ID and protocol steps of
                // index 0, then stages a single power, rate and channel instead of pairs, adds
                // AID, and adds a run of timing keys.
                oc.AddSave(Cmd.LORAPROT, "LG220");


                //APP ID
                if (txtAppId.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("APPID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtAppId.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // The application ID is required in this layout only and is sent as typed.
                    oc.AddSave(Cmd.AID, txtAppId.Text);
                }

                //发射功率
                if (cmbTranPow220.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbTranPow220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // Power here comes from cmbTranPow220, a separate control from the LG210 power
                    // box.
                    oc.AddSave(Cmd.PWR, cmbTranPow220.Text);
                }

                //速率
                if (cmbRate220.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbRate220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // Only one rate is staged here, so the channel-pair comparison of index 0 has
                    // no counterpart in this layout.
                    oc.AddSave(Cmd.SPD, cmbRate220.Text);
                }


                //通道
                if (cmbChannel220.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbChannel220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // Only the part before the first '(' is sent. A channel item shown as
                    // 12(extra) goes out as 12, text with no '(' is sent whole, and text that
                    // starts with '(' sends an empty value.
                    oc.AddSave(Cmd.CH, cmbChannel220.Text.Split('(')[0]);
                }

                //FEC
                if (rdbtn220FecOpen.Checked)//ON
                {
                    // FEC and CAD below are both required here, as in index 0; unchecked pairs
                    // abort the attempt.
                    oc.AddSave(Cmd.FEC, "ON");
                }
                else if (rdbtn220FecOff.Checked)//OFF
                {
                    oc.AddSave(Cmd.FEC, "OFF");
                }
                else
                {
                    logger.Trace("FEC mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                //CAD
                if (rdbtn220CADOpen.Checked)//ON
                {
                    oc.AddSave(Cmd.CAD, "ON");
                }
                else if (rdbtn220CADOff.Checked)//OFF
                {
                    oc.AddSave(Cmd.CAD, "OFF");
                }
                else
                {
                    logger.Trace("CAD is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                //空闲时间
                if (txt220FreeTime.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("FreeTime220") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txt220FreeTime.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // The timing keys follow a fixed order: ITM, WTM, RTO, STM, PTM, then UARTFT.
                    // Each is required and staged as raw text with no range check.
                    oc.AddSave(Cmd.ITM, txt220FreeTime.Text);
                }

                //唤醒间隔
                if (cmb220WakeUp.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmb220WakeUp.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // Wake-up interval is sent as the combo text, so a typed value not in the list
                    // is passed through unchanged.
                    oc.AddSave(Cmd.WTM, cmb220WakeUp.Text);
                }

                //接收超时
                if (txt220RcvTO.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DataTimeout") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txt220RcvTO.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // Receive timeout, send wait and serial wait use three separate text boxes,
                    // each aborting the attempt and focusing itself when empty.
                    oc.AddSave(Cmd.RTO, txt220RcvTO.Text);
                }

                //发送等待
                if (txt220SendTO.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SendWaitTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txt220SendTO.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.STM, txt220SendTO.Text);
                }

                //串口等待
                if (txt220SpWaitTime.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SPWaitTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txt220SpWaitTime.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    // PTM comes from txt220SpWaitTime. It is a different field from the
                    // character-interval UARTFT that follows, which uses the shared txtSPTimeout
                    // box.
                    oc.AddSave(Cmd.PTM, txt220SpWaitTime.Text);
                }

                //串口字符间隔时间
                if (txtSPTimeout.Text == "") //空
                {
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtSPTimeout.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
                }

                //串口参数设置
                String SerialPortSeting = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                // The serial string uses the same five combo boxes as index 0, so both layouts
                // always send identical UART settings for the same form state.
                oc.AddSave(Cmd.UART, SerialPortSeting);
            }
            else if (cmbProtolSelect.SelectedIndex == 2)
            {
                // Index 2 selects the NODE layout. It has no device-ID step: the protocol tag is
                // staged first, then PROTSEL, and everything after depends on rdbtnVer1.
                oc.AddSave(Cmd.LORAPROT, "NODE");

                //LoRa版本
                String LoraVer;
                // With rdbtnVer1 checked, PROTSEL 0 is staged and the first sub-branch runs. Any
                // other state, including neither version button checked, stages 1 and runs the
                // else sub-branch, so the staged value always matches the branch taken.
                if (rdbtnVer1.Checked)
                {
                    LoraVer = "0";
                }
                else
                {
                    LoraVer = "1";
                }
                oc.AddSave(Cmd.PROTSEL, LoraVer);
                if (rdbtnVer1.Checked)
                {
                    //工作模式
                    if (rdbtnPtoPTran.Checked)
                    {
                        // Work mode here is TRANS or FP. With neither button checked, no WMODE
                        // entry is staged and the attempt goes on, unlike index 0, which aborts.
                        // rdbtnPtoPTran is tested again below to decide whether the link-direction
                        // settings apply.
                        String WorkMode = "TRANS";
                        oc.AddSave(Cmd.WMODE, WorkMode);
                    }
                    else if (rdBtnDd.Checked)
                    {
                        String WorkMode = "FP";
                        oc.AddSave(Cmd.WMODE, WorkMode);
                    }

                    //继电器上线消息
                    String RelayMsg;
                    // One of four relay message literals is staged, or none if no button is
                    // checked. In this sub-branch the choice does not change which timing fields
                    // are required; the else sub-branch gates them by choice.
                    if (rdbtnRun.Checked)
                    {
                        RelayMsg = "RUN";
                        oc.AddSave(Cmd.PMODE, RelayMsg);
                    }
                    else if (rdbtnWu.Checked)
                    {
                        RelayMsg = "WU";
                        oc.AddSave(Cmd.PMODE, RelayMsg);
                    }
                    else if (rdbtnLSR.Checked)
                    {
                        RelayMsg = "LSR";
                        oc.AddSave(Cmd.PMODE, RelayMsg);
                    }
                    else if (rdbtnLR.Checked)
                    {
                        RelayMsg = "LR";
                        oc.AddSave(Cmd.PMODE, RelayMsg);
                    }

                    //空闲时间
                    if (txtFreeTime.Text == "") //空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("FreeTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtFreeTime.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        // In this sub-branch, idle time, wake-up interval and receive timeout are
                        // all required whatever relay message was picked.
                        oc.AddSave(Cmd.ITM, txtFreeTime.Text);
                    }

                    //唤醒间隔时间
                    if (cmbWakeUpTime.Text == "") //空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbWakeUpTime.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.WTM, cmbWakeUpTime.Text);
                    }

                    //接收超时时间
                    if (txtRcvTimeout.Text == "") //空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("RcTimeOut") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtRcvTimeout.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.RTO, txtRcvTimeout.Text);
                    }

                    //点到点透传
                    if (rdbtnPtoPTran.Checked)
                    {
                        //携带上下行链路标识
                        String IdFlag;
                        // This applies only in point-to-point transparent mode. ON stages FDMODE
                        // ON and then requires a send channel; OFF stages FDMODE OFF with no TXCH;
                        // neither button checked stages nothing and continues.
                        if (rdbUpDownOpen.Checked)
                        {
                            IdFlag = "ON";
                            oc.AddSave(Cmd.FDMODE, IdFlag);
                            if (cmbSendChannel.Text == "")//空
                            {
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                cmbSendChannel.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else
                            {
                                // The send channel is cut at the first '(' just like the receive
                                // channel, so an item such as 7(extra) sends 7.
                                oc.AddSave(Cmd.TXCH, cmbSendChannel.Text.Split('(')[0]);
                            }
                        }
                        else if (rdbUpDownClose.Checked)
                        {
                            IdFlag = "OFF";
                            oc.AddSave(Cmd.FDMODE, IdFlag);
                        }
                    }

                    //接收信道
                    if (cmbRcvChannel.Text == "")//空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbRcvChannel.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        // The receive channel is required in both work modes of this sub-branch
                        // and is staged as the text before the first '('.
                        oc.AddSave(Cmd.CH, cmbRcvChannel.Text.Split('(')[0]);
                    }

                    //速率
                    if (cmbPtoPRate.Text == "") //空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPtoPRate.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.SPD, cmbPtoPRate.Text);
                    }

                    //发射功率
                    if (cmbPtoPPwr.Text == "") //空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPtoPPwr.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        // Rate and power are required combo texts, checked in that order, so an
                        // empty rate is reported before an empty power.
                        oc.AddSave(Cmd.PWR, cmbPtoPPwr.Text);
                    }

                    //FEC
                    String FecFlag = "";
                    if (rdbtnPToPFECOpen.Checked)//ON
                    {
                        FecFlag = "ON";
                    }
                    else if (rdbtnPToPFECClose.Checked)//OFF
                    {
                        FecFlag = "OFF";
                    }
                    // The empty initial value marks that neither FEC button is checked. That state
                    // aborts the attempt, because FEC is required in this sub-branch.
                    if (FecFlag == "")
                    {
                        logger.Trace("FEC  is not selected", TraceType.Warning);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.FEC, FecFlag);
                    }

                    //LBT
                    String CanFlag = "";
                    if (rdbLBTOpen.Checked)
                    {
                        CanFlag = "ON";
                    }
                    else if (rdbLBTClose.Checked)
                    {
                        CanFlag = "OFF";
                    }
                    // LBT uses the same empty-marker pattern and is required here. In the else
                    // sub-branch an unchecked LBT pair is simply skipped.
                    if (CanFlag == "")
                    {
                        logger.Trace("LBT  is not selected", TraceType.Warning);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.LBT, CanFlag);
                    }

                    //目的地址
                    if (txtTaAddress.Text == "")//为空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtTaAddress.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        // The destination address is required in both NODE sub-branches and is
                        // sent as typed.
                        oc.AddSave(Cmd.ADDR, txtTaAddress.Text);
                    }

                    //LRwakeup空闲
                    if (txtLRIdleTime.Text == "")//为空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("LRwakeidleTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtLRIdleTime.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        // LRTO is required here whatever relay message is chosen. In the else
                        // sub-branch it is asked for only when LR is picked.
                        oc.AddSave(Cmd.LRTO, txtLRIdleTime.Text);
                    }

                    //串口字符间隔时间
                    if (txtSPTimeout.Text == "")//为空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtSPTimeout.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
                    }

                    //串口参数设置
                    String SerialPortSeting = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                    // The serial string reuses the index 0 and index 1 combo boxes, not the
                    // PP-prefixed ones the else sub-branch reads.
                    oc.AddSave(Cmd.UART, SerialPortSeting);

                    }


                else
                {
                    //工作模式
                    if (rdbtnPPTran.Checked)
                    {
                        // Work mode is TRANS, FP or MS. With none checked, no WMODE is staged and
                        // the attempt continues.
                        String WorkMode = "TRANS";
                        oc.AddSave(Cmd.WMODE, WorkMode);
                    }
                    else if (rdbtnPPFixPoint.Checked)
                    {
                        String WorkMode = "FP";
                        oc.AddSave(Cmd.WMODE, WorkMode);
                    }
                    else if (rdbtnPPMasterSlave.Checked)
                    {
                        String WorkMode = "MS";
                        oc.AddSave(Cmd.WMODE, WorkMode);
                    }

                    //主从模块
                    if (rdbtnPPMasterSlave.Checked)
                    {
                        //主从模式
                        String MasterSlaveFlag;
                        // TMODE exists only in master-slave mode. rdbtnPPMaster checked gives 1
                        // and anything else gives 0, so TMODE is always staged once MS is chosen.
                        if (rdbtnPPMaster.Checked)
                        {
                            MasterSlaveFlag = "1";
                            oc.AddSave(Cmd.TMODE, MasterSlaveFlag);
                        }
                        else
                        {
                            MasterSlaveFlag = "0";
                            oc.AddSave(Cmd.TMODE, MasterSlaveFlag);
                        }
                    }

                    //可编程继电器
                    if (rdbtnRelayClose.Checked)
                    {
                        //继电器上线消息
                        String RelayMsg;
                        // This block runs only while rdbtnRelayClose is checked. Otherwise no
                        // PMODE and none of the message-dependent timing fields below are staged.
                        if (rdbtnPPRUN.Checked)
                        {
                            RelayMsg = "RUN";
                            oc.AddSave(Cmd.PMODE, RelayMsg);
                        }
                        else if (rdbtnPPWU.Checked)
                        {
                            RelayMsg = "WU";
                            oc.AddSave(Cmd.PMODE, RelayMsg);
                        }
                        else if (rdbtnPPLSR.Checked)
                        {
                            RelayMsg = "LSR";
                            oc.AddSave(Cmd.PMODE, RelayMsg);
                        }
                        else if (rdbtnPPLR.Checked)
                        {
                            RelayMsg = "LR";
                            oc.AddSave(Cmd.PMODE, RelayMsg);
                        }

                        //空闲时间
                        if (rdbtnPPLR.Checked
                            || rdbtnPPLSR.Checked)
                        {
                            // Required timing fields depend on the message: LR needs ITM, WTM, RTO
                            // and LRTO; LSR needs ITM and RTO; WU needs WTM only; RUN needs none.
                            // For example, with WU checked an empty wake-up box aborts the
                            // attempt, while an empty idle-time box is ignored.
                            if (txtPPFreeTime.Text == "") //空
                            {
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("FreeTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtPPFreeTime.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else
                            {
                                oc.AddSave(Cmd.ITM, txtPPFreeTime.Text);
                            }
                        }

                        //唤醒间隔时间
                        if (rdbtnPPLR.Checked
                            || rdbtnPPWU.Checked)
                        {
                            // The wake-up interval is read from the txtPPWakeupTime text box, not
                            // a combo, and is required only for LR and WU.
                            if (txtPPWakeupTime.Text == "") //空
                            {
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtPPWakeupTime.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else
                            {
                                oc.AddSave(Cmd.WTM, txtPPWakeupTime.Text);
                            }
                        }

                        //接收超时时间
                        if (rdbtnPPLR.Checked
                            || rdbtnPPLSR.Checked)
                        {
                            // The receive timeout shares the LR-or-LSR condition with idle time,
                            // so both are checked together for those two messages.
                            if (txtPPRcvTimeOut.Text == "") //空
                            {
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("RcTimeOut") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtPPRcvTimeOut.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else
                            {
                                oc.AddSave(Cmd.RTO, txtPPRcvTimeOut.Text);
                            }
                        }

                        //LRwakeup空闲
                        if (rdbtnPPLR.Checked)
                        {
                            // For LR, the idle value staged as LRTO is read from txtPPSendTimeout.
                            if (txtPPSendTimeout.Text == "")//为空
                            {
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("LRwakeidleTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtPPSendTimeout.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else
                            {
                                oc.AddSave(Cmd.LRTO, txtPPSendTimeout.Text);
                            }
                        }
                    }

                    //速率
                    if (cmbPPRate.Text == "") //空
                    {
                        // Rate, channel, power and destination address are required in every work
                        // mode of this sub-branch, whatever the relay settings.
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPPRate.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.SPD, cmbPPRate.Text);
                    }

                    //信道
                    if (cmbPPRcbCH.Text == "") //空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPPRcbCH.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        // The channel is cut at the first '(' before staging, as in the other
                        // layouts.
                        oc.AddSave(Cmd.CH, cmbPPRcbCH.Text.Split('(')[0]);
                    }

                    //发射功率
                    if (cmbPPPower.Text == "") //空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPPPower.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.PWR, cmbPPPower.Text);
                    }

                    //目的地址
                    if (txtPPDesAddr.Text == "")//为空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtPPDesAddr.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        oc.AddSave(Cmd.ADDR, txtPPDesAddr.Text);
                    }

                    //FEC
                    oc.AddSave(Cmd.FEC, cmbPPForCoError.Text);

                    //LBT
                    String CanFlag = "";
                    // The FEC value staged just above comes straight from the combo text with no
                    // emptiness check. LBT here is optional: with neither button checked nothing
                    // is staged, whereas the version-1 sub-branch aborts.
                    if (rdbtnPPLBTOpen.Checked)
                    {
                        CanFlag = "ON";
                        oc.AddSave(Cmd.LBT, CanFlag);
                    }
                    else if (rdbtnPPLBTClose.Checked)
                    {
                        CanFlag = "OFF";
                        oc.AddSave(Cmd.LBT, CanFlag);
                    }

                    //串口字符间隔时间
                    if (txtPPSpInterval.Text == "")//为空
                    {
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtPPSpInterval.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    {
                        // This sub-branch has its own character-interval and serial boxes,
                        // PP-prefixed, separate from those the other layouts share.
                        oc.AddSave(Cmd.UARTFT, txtPPSpInterval.Text);
                    }

                    //串口参数设置
                    String SerialPortSeting = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text + "," + cmbPPFlowCon.Text;
                    oc.AddSave(Cmd.UART, SerialPortSeting);

                    // Advanced settings are staged only when the advanced box is ticked and
                    // rdbtnRssiClose is checked, the same button that gives environment-test value
                    // 0 below. Picking either other test mode skips every advanced key, including
                    // the otherwise required no-data restart time.
                    if (chbAdvSet.Checked && rdbtnRssiClose.Checked)//高级功能
                    {
                        // The resend count is the combo's position, not its text: the first item
                        // sends 0, the third sends 2, and with nothing selected SelectedIndex is
                        // -1, so -1 is sent. Position 0 is also what enables the relay group and
                        // rule settings further down.
                        oc.AddSave(Cmd.RESEND, cmbResendNum.SelectedIndex.ToString());//重发次数
                        // The link-direction flag and send channel apply only to transparent work
                        // mode with rdbtnRelayClose checked. This matches the version-1 rule that
                        // ties them to point-to-point transparent mode.
                        if (rdbtnPPTran.Checked && rdbtnRelayClose.Checked)
                        {
                            //上下行链路标志
                            String IdFlag;
                            if (rdbtnUpDownOpen.Checked)
                            {
                                IdFlag = "ON";
                                oc.AddSave(Cmd.FDMODE, IdFlag);
                            }
                            else if (rdbtnUpDownClose.Checked)
                            {
                                IdFlag = "OFF";
                                oc.AddSave(Cmd.FDMODE, IdFlag);
                            }
                            //发射信道
                            if (rdbtnUpDownOpen.Checked)
                            {
                                // The send channel is required only when link direction is ON.
                                // Although it is a text box, its text is still cut at the first
                                // '('.
                                if (txtPPSendCh.Text == "")//空
                                {
                                    if (OrderCmd.lisSendOrders.Count > 0)
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                    txtPPSendCh.Focus();
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                                else
                                {
                                    oc.AddSave(Cmd.TXCH, txtPPSendCh.Text.Split('(')[0]);
                                }
                            }
                        }

                        //回复OK标志
                        String OkFlag;
                        if (rdbtnSendOkOpen.Checked)
                        {
                            OkFlag = "1";
                        }
                        else
                        {
                            OkFlag = "0";
                        }
                        // SENDOK, MTU and DATAMODE are always staged in advanced mode without
                        // checks. MTU sends the combo text, while DATAMODE, like RESEND, sends the
                        // selected position, for example 1 for the second item.
                        oc.AddSave(Cmd.SENDOK, OkFlag);

                        //长包
                        oc.AddSave(Cmd.MTU, cmbLoRaPack.Text);

                        //拼接成功发送间隔符
                        oc.AddSave(Cmd.DATAMODE, cmbAddData.SelectedIndex.ToString());

                        //无数据重启LoRa时间
                        if (txtNoDataRestart.Text == "")//为空
                        {
                            if (OrderCmd.lisSendOrders.Count > 0)
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("NoDataTimeoutRestart") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                            txtNoDataRestart.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        else
                        {
                            // The no-data restart time is required whenever advanced settings
                            // apply.
                            oc.AddSave(Cmd.RFTO, txtNoDataRestart.Text);
                        }

                        //快速配置使能
                        String Ruck;
                        if (rdbtnQuickLowOpen.Checked)
                        {
                            Ruck = "1";
                        }
                        else
                        {
                            Ruck = "0";
                        }
                        // PFLAG is always staged as 1 or 0 in advanced mode, even when the
                        // quick-config data below is not.
                        oc.AddSave(Cmd.PFLAG, Ruck);

                        //快速配置参数
                        if (rdbtnRelayClose.Checked && rdbtnQuickLowOpen.Checked)
                        {
                            // Quick-config data is required only when quick config is on and
                            // rdbtnRelayClose is checked; otherwise PFLAG 1 can be staged with no
                            // PDATE. The value joins txtLowData and cmbPdata as first,second, so A
                            // and B give A,B, and cmbPdata is not checked.
                            if (txtLowData.Text == "")//为空
                            {
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("LowData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtLowData.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else//不为空
                            {
                                String RucPara = string.Format("{0},{1}", txtLowData.Text, cmbPdata.Text); ;
                                oc.AddSave(Cmd.PDATE, RucPara);
                            }
                        }

                        //继电器参数
                        String RelayEnableFlag;
                        if (rdbtnRelayOpen.Checked)
                        {
                            RelayEnableFlag = "1";
                        }
                        else
                        {
                            RelayEnableFlag = "0";
                        }
                        // RELAY is always staged as 1 or 0 in advanced mode.
                        oc.AddSave(Cmd.RELAY, RelayEnableFlag);
                        // Relay group and rules are required only when the resend position is 0
                        // and relay is enabled. With any other resend position, RELAY 1 is still
                        // staged but no group or rules are.
                        if (cmbResendNum.SelectedIndex == 0 && rdbtnRelayOpen.Checked)//转发重发次数为0
                        {
                            //转发组号
                            if (txtRelayGID.Text == "")//为空
                            {
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("RelayGroupNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtRelayGID.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else
                            {
                                oc.AddSave(Cmd.RELAYGID, txtRelayGID.Text);
                            }

                            //转发规则
                            if (txtRelayRule1.Text == "" || txtRelayRule2.Text == "")//为空
                            {
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("RelayRules") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                // Focus always goes to the first rule box, even when only the
                                // second is empty.
                                txtRelayRule1.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else if (txtRelayRule1.Text == "0" && txtRelayRule2.Text != "0"
                                || txtRelayRule1.Text != "0" && txtRelayRule2.Text == "0")//一个为0，另外一个必须为0
                            {
                                // && binds tighter than ||, so the condition reads as rule1 is 0
                                // and rule2 is not, or rule1 is not 0 and rule2 is. Rules 0 and 3,
                                // or 3 and 0, are rejected with no control focused; 0 and 0, or 2
                                // and 3, pass. The comparison is on text, so 00 does not count as
                                // 0.
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("Info_RelayRulesNo"), TraceType.Warning);
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }
                            else
                            {
                                // Both rules are sent as one comma-joined value, so rules 2 and 3
                                // give 2,3.
                                String RelayRules = string.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text);
                                oc.AddSave(Cmd.RELAYRULE, RelayRules);
                            }
                        }
                    }

                    //环境测试
                    if (chbEnvTest.Checked)//环境测试
                    {
                        String Way;
                        // The environment-test value is 0 for rdbtnRssiClose, 1 for rdbtnRssi, and
                        // 2 for anything else, including neither checked. It is staged only when
                        // chbEnvTest is ticked and never aborts the attempt.
                        if (rdbtnRssiClose.Checked)
                        {
                            Way = "0";
                        }
                        else if (rdbtnRssi.Checked)
                        {
                            Way = "1";
                        }
                        else
                        {
                            Way = "2";
                        }
                        oc.AddSave(Cmd.LORACSQ, Way);

                    }
                }
            }
            //参数下发
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                // setFlag is raised before sending, so the guard at the top turns away further
                // calls until something else clears it; this method never clears it.
                setFlag = true;
                // The SAVE query is queued after every parameter command, so it is the last item
                // this call adds.
                oc.AddQuery(Cmd.SAVE);
                // The send timer handler is called directly with null sender and event arguments
                // to start transmission at once. The handler must accept nulls for this call to
                // work.
                TmrSendTimer_Tick(null, null);
            }
        }
    }
}
