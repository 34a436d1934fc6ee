/*
 * Estimates radio timing for a network of nodes and fills in three cycle values: collection,
 * offline check and report. The chosen rate level is looked up in a fixed table of spreading
 * factor and bandwidth. From these the code derives symbol time, preamble time, payload time and
 * packet time, and then the cycles in the unit of the wake-up field (ms, per its range message),
 * divided by 1000 and rounded up. The mode radio buttons choose which cycles are computed and
 * which inputs are enabled. Fill hands the three texts to FillEvent subscribers and closes the
 * form.
 */
using ContentCore.Abstracts;
using ContentCore.Models;
using Localization;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LG210_H
{
    public partial class frmAuxiliary : Form
    {
        /// <summary>
        /// The parameters come in the order report cycle, offline check, collection cycle.
        /// btnFill_Click passes the three result boxes in that order.
        /// </summary>
        public delegate void FillEventDelegate(string strReportCycle, string strOfflinCheck, string strCollection);

        public event FillEventDelegate FillEvent;

        /// <summary>
        /// Built once in the constructor and read only by the lookup in btnCal_Click.
        /// </summary>
        private List<RateModel> lisRateModels = new List<RateModel>();

        private readonly ISimpleLogger logger;

        /// <summary>
        /// 辅助窗体
        /// </summary>
        public frmAuxiliary(ISimpleLogger logger)
        {
            InitializeComponent();
            this.logger = logger;
            rateModelAddAll();
        }

        /// <summary>
        /// 将扩频工作参数组合为集合
        /// </summary>
        private void rateModelAddAll()
        {
            // Twelve levels, 0 to 11. Within each bandwidth the spreading factor drops by one per
            // level: 62.5 has 12 to 10, 125 has 11 to 9, 250 has 10 to 8, and 500 has 9 to 7.
            RateModel rateModel = new RateModel()
            {
                RateLevel = 0,
                SpreadingFactor = 12,
                BandWidth = 62.5,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 1,
                SpreadingFactor = 11,
                BandWidth = 62.5,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 2,
                SpreadingFactor = 10,
                BandWidth = 62.5,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 3,
                SpreadingFactor = 11,
                BandWidth = 125,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 4,
                SpreadingFactor = 10,
                BandWidth = 125,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 5,
                SpreadingFactor = 9,
                BandWidth = 125,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 6,
                SpreadingFactor = 10,
                BandWidth = 250,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 7,
                SpreadingFactor = 9,
                BandWidth = 250,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 8,
                SpreadingFactor = 8,
                BandWidth = 250,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 9,
                SpreadingFactor = 9,
                BandWidth = 500,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 10,
                SpreadingFactor = 8,
                BandWidth = 500,
            };
            lisRateModels.Add(rateModel);
            rateModel = new RateModel()
            {
                RateLevel = 11,
                SpreadingFactor = 7,
                BandWidth = 500,
            };
            lisRateModels.Add(rateModel);
        }

        /// <summary>
        /// 计算公式:Tsym = 2^SF / BW
        /// 参数描述:Tsym:symbol时间 2^SF:扩频因子 BW带宽
        /// </summary>
        /// <param name="SF"></param>
        /// <param name="BW"></param>
        /// <returns></returns>
        private double CalculateSymbolTime(double SF,double BW)
        {
            double dsymbol = 0;
            try
            {
                // Example: SF 10 and BW 250 give 1024 / 250 = 4.096.
                dsymbol = Math.Pow(2, SF) / BW;//符号持续时间=码元时长  注意这里的symboltime=t{sym}
            }
            catch (Exception ex)
            { 
                MessageBox.Show("CalculateSymbolTime:" + ex.Message);
            }
            return dsymbol;
        }

        /// <summary>
        /// 计算公式:Tpreamble = (nPreamble + 4.25) * Tsym
        /// 参数描述:Tsym:symbol时间  nPreamble:本次实验设置的 Preamble_len=6
        /// 节点低功耗时前导时间取唤醒周期
        /// </summary>
        /// <param name="dCalculateSymbolTime"></param>
        /// <param name="nPreamble"></param>
        /// <returns></returns>
        private double CalculatePreamble(double dCalculateSymbolTime, double nPreamble)
        {
            // The wake-up text is parsed before the try block, so it must be a valid number even
            // when low power is off. A parse failure goes to the catch in btnCal_Click.
            double dRetVal = double.Parse(txtWakeUP.Text);
            try
            {
                if (!chbNodeLowPower.Checked)
                {
                    // Without low power, the preamble is 6 + 4.25 symbols. With Tsym 4.096 that
                    // gives 10.25 × 4.096 = 41.984. With low power the wake-up value is used as
                    // is.
                    dRetVal = (nPreamble + 4.25) * dCalculateSymbolTime;
                }
            }
            catch (Exception ex)
            { 
                MessageBox.Show("CalculatePreamble:" + ex.Message);
            }
            return dRetVal;
        }

        /// <summary>
        /// 计算公式1:
        /// 无预纠错
        /// Payload_Symbol_Nb = 8 + max[ceil( (8*PL- 4*SF+28+16-20*H)/(4*(SF - 2*DE)) ) * (CR+4),0]
        /// Tpayload = Payload_Symbol_Nb * Tsym
        /// 参数描述:CR:编码速率 CR=1对应(4,/5)   有预纠错  CR=2对应(4,/6)
        ///          SF: 扩频因子 SF 设置在7-12 之间
        ///          PL: 用户数据长度 
        ///          H: 是否打开IH=1
        ///          DE: 低速率优化打开DE=1,反之DE=0;
        /// </summary>
        /// <param name="nDataLen">用户数据长度</param>
        /// <param name="dSF">扩频因子 SF 设置在7-12 之间</param>
        /// <param name="H">Whether enable Implicit Header or not.IC=1 or disable.IC=0</param>
        /// <param name="E">Whether enable Low Data Rate Optimize or not.E=1 or disable.E=0</param>
        /// <param name="dCR">编码速率 CR=1对应(4,/5)  CR=2对应(4,/6)</param>
        /// <param name="dCalculateSymbolTime">symbol时间</param>
        /// <returns></returns>
        private double CalculatePayloadTime(double nDataLen, double dSF,  double H, double E, double dCR, double dCalculateSymbolTime)
        {
            double dRetVal = 0;
            try
            {
                // Example: PL 29, SF 10, H 0, E 0, CR 1. The numerator is 232 − 40 + 44 = 236, and
                // 236 / 40 = 5.9 rounds up to 6. Then 6 × 5 = 30, plus 8 gives 38 symbols, and 38
                // × 4.096 = 155.648. Math.Max keeps the added symbol count from going below zero.
                dRetVal = (8 + Math.Max(Math.Ceiling((8 * nDataLen - 4 * dSF + 28 + 16 - 20 * H) / (4 * (dSF - 2 * E))) * (dCR + 4), 0)) * dCalculateSymbolTime;
            }
            catch (Exception ex)
            {
                MessageBox.Show("CalculatePreamble:" + ex.Message);                
            }
            return dRetVal;
        }

        /// <summary>
        /// 计算公式:TPacket = Tpayload + Tpreamble
        ///参数描述:Tpreamble:前导时间 Tpayload:数据发送时间
        /// </summary>
        /// <param name="dPayloadTime"></param>
        /// <param name="dPreamble"></param>
        /// <returns></returns>
        private double CalculatePacketTime(double dPayloadTime, double dPreamble)
        {
            // Example: 155.648 + 41.984 = 197.632.
            return dPayloadTime + dPreamble;
        }

        /// <summary>
        /// 计算公式:TCollection = (TPacket * 2 * 1.5 *  nNode)/1000
        ///参数描述: TPacket:数据包加前导时间 nNode:实例化设备时设置的节点数
        /// </summary>
        /// <param name="dPacketTime"></param>
        /// <param name="nNode"></param>
        /// <returns></returns>
        private double CalculateCollectionCycle(double dPacketTime, double nNode)
        {
            double dRetVal = 0;
            try
            {
                // Example: packet 197.632 and 10 nodes give 197.632 × 3 × 10 / 1000 = 5.929, which
                // rounds up to 6.
                dRetVal = Math.Ceiling(dPacketTime * 2 * 1.5 * nNode/1000);
            }
            catch (Exception ex)
            {
                MessageBox.Show("CalculateCollectionCycle:" + ex.Message);
            }
            return dRetVal;
        }

        /// <summary>
        /// 定义变量TOfflineCheck=采集周期*3
        /// </summary>
        /// <param name="dCollection"></param>
        /// <returns></returns>
        private double CalculateOfflineChecked(double dCollection)
        {
            // Example: a collection cycle of 6 gives 18.
            return dCollection * 3;
        }

        /// <summary>
        /// 定义变量TOfflineCheck=上报周期*3 
        /// </summary>
        /// <param name="dReport"></param>
        /// <returns></returns>
        private double CalculateOfflineChecked2(double dReport)
        {
            // Example: report cycle 21 gives 63, and 39 gives 117.
            return dReport * 3;
        }

        /// <summary>
        /// 计算公式:TReportCycle = (TPacket * 2 + dSlot*1000) * 1.5 * TNumber /1000
        ///参数描述:TPacket:数据包与前导组成的时间 dSlot:
        ///				上第交互时隙。TNumber:实际参与设备数
        /// </summary>
        /// <param name="dPacket"></param>
        /// <param name="dSlot"></param>
        /// <param name="nNode"></param>
        /// <returns></returns>
        private double CalculateReportCycle(double dPacket, double dSlot, double nNode)
        {
            double dRetVal = 0;
            try
            {
                // Example: packet 197.632, slot 1 and 10 nodes give (395.264 + 1000) × 15 / 1000 =
                // 20.93, which rounds up to 21.
                dRetVal = Math.Ceiling((dPacket * 2 + dSlot * 1000) * 1.5 * nNode / 1000);
            }
            catch (Exception ex)
            {
                MessageBox.Show("CalculateReportCycle:" + ex.Message);
            }
            return dRetVal;
        }

        /// <summary>
        /// 计算公式:TReportCycle = (TPacket * 8 + dSlot*1000) * 1.5 * TNumber /1000
        ///参数描述:TPacket:数据包与前导组成的时间 dSlot:
        ///				上第交互时隙。TNumber:实际参与设备数
        /// </summary>
        /// <param name="dPacket"></param>
        /// <param name="dSlot"></param>
        /// <param name="nNode"></param>
        /// <returns></returns>
        private double CalculateReportCycle2(double dPacket, double dSlot, double nNode)
        {
            double dRetVal = 0;
            try
            {
                // The same inputs with a factor of 8 give (1581.056 + 1000) × 0.015 = 38.72, which
                // rounds up to 39.
                dRetVal = Math.Ceiling((dPacket * 8 + dSlot * 1000) * 1.5 * nNode / 1000);
            }
            catch (Exception ex)
            {
                MessageBox.Show("CalculateReportCycle:" + ex.Message);
            }
            return dRetVal;
        }

        /// <summary>
        /// Checks the inputs in order: wake-up, data length, node count, then the report slot when
        /// it is needed. Each failed check shows a message and returns without changing the result
        /// boxes. Any later exception, such as a non-numeric text reaching double.Parse, is
        /// reported by the outer catch.
        /// </summary>
        private void btnCal_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtWakeUP.Text))
                {
                    MessageBox.Show(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("MSG_WAKEUP_CYCLE"), LanguageManager.Instance.getLocaltionStr("ControlNull")));
                    txtWakeUP.Focus();
                    return;
                }
                else
                {
                    try
                    {
                        // Parsing and writing back normalizes the box, for example "0100" becomes
                        // "100".
                        int number = int.Parse(txtWakeUP.Text);
                        txtWakeUP.Text = number.ToString();
                        // The wake-up time must be between 500 and 5000. A value outside that
                        // range is reset to 2000 and the calculation stops, so the user must press
                        // Calculate again.
                        if (number < 500 || number > 5000)
                        {
                            MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "500~5000ms", LanguageManager.Instance.getLocaltionStr("MSG_WAKEUP_CYCLE"), "2000"));
                            txtWakeUP.Text = "2000";
                            return;
                        }
                    }
                    catch { }
                }
                // Data length is only checked for being non-empty. Its numeric value is not
                // range-checked here.
                if (string.IsNullOrEmpty(txtDataLen.Text))
                {
                    MessageBox.Show(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("MSG_DATA_LENGTH"), LanguageManager.Instance.getLocaltionStr("ControlNull")));
                    txtDataLen.Focus();
                    return;
                }
                #region 节点数量校验,超出1~200时提示并恢复为10
                if (string.IsNullOrEmpty(txtNodeNum.Text))
                {
                    MessageBox.Show(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("MSG_NODE_NUM"), LanguageManager.Instance.getLocaltionStr("ControlNull")));
                    txtNodeNum.Focus();
                    return;
                }
                else
                {
                    try
                    {
                        int number = int.Parse(txtNodeNum.Text);
                        txtNodeNum.Text = number.ToString();
                        // The node count must be between 1 and 200. A value outside that range is
                        // reset to 10 and the calculation stops.
                        if (number < 1 || number > 200)
                        {
                            MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~200", LanguageManager.Instance.getLocaltionStr("MSG_NODE_NUM"), "10"));
                            txtNodeNum.Text = "10";
                            return;
                        }
                    }
                    catch { }
                }
                #endregion


                // The combo text is parsed as a number and matched against RateLevel. If no level
                // matches, Find returns null, and the next line throws into the outer catch.
                RateModel rateModel = lisRateModels.Find(tx => tx.RateLevel == double.Parse(cmbChannel1Speed.Text));
                double dChannel1SF = rateModel.SpreadingFactor;//扩频因子
                double dChannel1B = rateModel.BandWidth;//带宽
                double dCalculateSymbolTime = CalculateSymbolTime(dChannel1SF, dChannel1B);//Tsym = symbol时间 2^SF:扩频因子 BW带宽
                double dChannel1P = CalculatePreamble(dCalculateSymbolTime, 6);//Tpreamble = 前导时间 nPreamble:Preamble_len=6 
                // 19 is added to the entered length before it enters the payload formula as PL.
                // For example, 10 becomes 29.
                double dChannel1L = (double.Parse(txtDataLen.Text) + 19);//用户数据长度
                // Coding rate 1 is used without FEC and 2 with it, matching CR in
                // CalculatePayloadTime.
                double dChannel1Fec = 1;//是否开启预纠错
                if (chbChannel1Fec.Checked)
                {
                    dChannel1Fec = 2;
                }
                // Implicit header and low-data-rate optimization are both passed as 0.
                double dCalculateDataTime = CalculatePayloadTime(dChannel1L, dChannel1SF, 0, 0, dChannel1Fec, dCalculateSymbolTime);
                double dCalculatePacketTime = CalculatePacketTime(dCalculateDataTime, dChannel1P);

                // Any cycle the chosen mode does not compute keeps this default of 60.
                double dCollectionCycle = 60;
                double dOfflineCheck = 60;
                double dReportCycle = 60;
                if (rdBtnNoZW.Checked)
                {
                    // In this mode the node box is disabled by rdBtn_CheckedChanged, but its
                    // current text is still used here.
                    dCollectionCycle = CalculateCollectionCycle(dCalculatePacketTime, double.Parse(txtNodeNum.Text));
                }
                else
                {
                    if (rdbtnBroadTran.Checked || rdbtnSpecNode.Checked)
                    {
                        dCollectionCycle = CalculateCollectionCycle(dCalculatePacketTime, double.Parse(txtNodeNum.Text));
                        // The offline check is derived from the collection cycle only when
                        // heartbeat is unchecked. Otherwise it stays 60.
                        if (!chbHearted.Checked)
                        {
                            dOfflineCheck = CalculateOfflineChecked(dCollectionCycle);
                        }
                    }
                    else
                    {
                        // Only initiative-report mode needs a report slot. It must be between 1
                        // and 3600, and a value outside that range is reset to 1 and the
                        // calculation stops.
                        if (string.IsNullOrEmpty(txtReportInterval.Text))
                        {
                            MessageBox.Show(string.Format("{0}{1}",LanguageManager.Instance.getLocaltionStr("MSG_REPORT_SLOT"), LanguageManager.Instance.getLocaltionStr("ControlNull")));
                            txtReportInterval.Focus();
                            return;
                        }
                        else
                        {
                            try
                            {
                                int number = int.Parse(txtReportInterval.Text);
                                txtReportInterval.Text = number.ToString();
                                if (number < 1 || number > 3600)
                                {
                                    MessageBox.Show(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~3600",LanguageManager.Instance.getLocaltionStr("MSG_REPORT_SLOT"), "1"));
                                    txtReportInterval.Text = "1";
                                    return;
                                }
                            }
                            catch { }
                        }

                        // With resend checked the packet time is weighted by 2, and without it by
                        // 8. The offline check is then three times the report cycle.
                        if (chbResend.Checked)
                        {
                            dReportCycle = CalculateReportCycle(dCalculatePacketTime, double.Parse(txtReportInterval.Text), double.Parse(txtNodeNum.Text));
                        }
                        else
                        {
                            dReportCycle = CalculateReportCycle2(dCalculatePacketTime, double.Parse(txtReportInterval.Text), double.Parse(txtNodeNum.Text));
                        }
                        dOfflineCheck = CalculateOfflineChecked2(dReportCycle);
                    }
                }
                txtCollectionCycle.Text = dCollectionCycle.ToString();
                txtOfflineCheck.Text = dOfflineCheck.ToString();
                txtReport.Text = dReportCycle.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("btnCal_Click:" + ex.Message);
            }
        }

        private void btnFill_Click(object sender, EventArgs e)
        {
            // Without a subscriber the click does nothing and the form stays open.
            if (FillEvent != null)
            {
                FillEvent(txtReport.Text, txtOfflineCheck.Text, txtCollectionCycle.Text);
                Close();
            }
        }

        /// <summary>
        /// Shared by all five radio buttons. The two mode buttons share groupBox1, and the three
        /// transfer buttons sit in panel1, so each set forms its own exclusive group. A change
        /// fires the handler for both the button turned on and the one turned off. Because the
        /// handler reads only the current states, both runs reach the same result.
        /// </summary>
        private void rdBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnNoZW.Checked)
            {
                // Initiative report is disabled in this mode, so a checked one moves to broadcast.
                // That change fires this handler again, which then skips this branch.
                if (rdbtnInitiativeReport.Checked)
                {
                    rdbtnBroadTran.Checked = true;
                }
                rdbtnInitiativeReport.Enabled = false;
                chbHearted.Enabled = chbResend.Enabled = false;
                txtOfflineCheck.Enabled = false;
                txtReport.Enabled = false;
                txtReportInterval.Enabled = false;
                txtNodeNum.Enabled = false;
                txtWakeUP.Enabled = true;
                chbNodeLowPower.Enabled = true;
            }
            else
            {
                rdbtnInitiativeReport.Enabled = true;
                chbHearted.Enabled = chbResend.Enabled = true;
                txtOfflineCheck.Enabled = true;
                txtReport.Enabled = true;
                txtReportInterval.Enabled = true;
                txtNodeNum.Enabled = true;
                txtWakeUP.Enabled = true;
                // Broadcast and specific-node transfer have no report cycle, so resend, report and
                // slot are disabled. Initiative report instead disables wake-up, offline check and
                // heartbeat.
                if (rdbtnBroadTran.Checked || rdbtnSpecNode.Checked)
                {
                    chbResend.Enabled = false;
                    txtReport.Enabled = false;
                    txtReportInterval.Enabled = false;
                }
                else
                {
                    if (rdbtnInitiativeReport.Checked)
                    {
                        txtWakeUP.Enabled = false;
                        txtOfflineCheck.Enabled = false;
                        chbHearted.Enabled = false;
                    }
                }
            }
        }

        private void txtNodeNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A space is turned into '\0' so that it is rejected.
            if (e.KeyChar == ' ')
            {
                e.KeyChar = '\0';
            }

            // A leading minus is allowed only when the box is empty, because "-" alone does not
            // parse.
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
            {
                return;
            }
            
            // Control keys such as backspace are not checked. A printable key is kept only if the
            // current text with the key added at the end still parses as a number. For example,
            // "12" plus 'a' is rejected. The check ignores the caret position and any selection.
            if (e.KeyChar > ' ')
            {
                try
                {
                    double.Parse(((TextBox)sender).Text + e.KeyChar);
                }
                catch
                {
                    e.KeyChar = '\0';
                }
            }
        }

        private void frmAuxiliary_Load(object sender, EventArgs e)
        {
            // Each assignment fires its change handler, so the enabled controls are set up for
            // no-ZW broadcast mode before the form is shown. Index 6 selects the seventh item in
            // the speed list.
            cmbChannel1Speed.SelectedIndex = 6;
            rdBtnNoZW.Checked = true;
            rdbtnBroadTran.Checked = true;
        }
    }
}
