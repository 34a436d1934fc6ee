/*
 * Copies a device configuration between an INI file and the controls of this panel, and resets
 * those controls to default values. ImportParams reads every key from the single section
 * "L101-L-H20" and turns each value into text, a combo selection or a checked radio button. UIinit
 * fills the three channel lists, sets default selections and values, restores a stored dontModify
 * flag and refreshes localized tooltips. Both methods detach the SelectedIndexChanged handlers of
 * cmbChannel220, cmbRcvChannel and cmbSendChannel before changing selections in bulk and reattach
 * them afterwards. ImportParams matches channel values against the channel lists that UIinit
 * fills.
 */
using Localization;
using System;
using System.Linq;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Util;
using ContentCore.Log;
using System.Linq.Expressions;
using System.Drawing.Drawing2D;

namespace L101_L_H20
{
    public partial class WH_L101_LPanel : BaseContent
    {
        /// <summary> Function: 导入ini文件
        /// </summary>
        /// <param name="path">ini文件路径</param>
        public override void ImportParams(string path)
        {
            // The whole import sits in one try block. If any step throws, the remaining keys are
            // skipped, but the values already written to controls stay, so a bad file can leave a
            // partly imported form.
            try
            {
                // The handlers are removed so that setting channel selections below does not run
                // them once per assignment. A delegate built with new compares equal to the one
                // attached earlier (same target and method), so -= removes it. The same handler
                // method is attached to both cmbRcvChannel and cmbSendChannel.
                cmbChannel220.SelectedIndexChanged -= new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                cmbRcvChannel.SelectedIndexChanged -= new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                cmbSendChannel.SelectedIndexChanged -= new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);

                // Every read below uses the section "L101-L-H20" of the file given by path.
                IniFiles ini = new IniFiles(path);
                txtDeviceID.Text = ini.IniReadValue("L101-L-H20", "NID");
                txtFwVer.Text = ini.IniReadValue("L101-L-H20", "VER");
                string mode = ini.IniReadValue("L101-L-H20", "LORAPROT");                
                // This is a substring test, checked in order, so a value holding both "LG210" and
                // "LG220" selects index 0. A value containing neither, whatever it is, falls
                // through to index 2.
                if (mode.Contains("LG210"))
                {
                    cmbProtolSelect.SelectedIndex = 0;
                }
                else if (mode.Contains("LG220"))
                {
                    cmbProtolSelect.SelectedIndex = 1;
                }
                else
                {
                    cmbProtolSelect.SelectedIndex = 2;
                }               
                mode = ini.IniReadValue("L101-L-H20", "WMODE");
                // If the value contains neither "TRANS" nor "NET", neither radio button is
                // touched, and the mode shown before the import stays selected.
                if (mode.Contains("TRANS"))
                {
                    rdBtnTc.Checked = true;
                }
                else if (mode.Contains("NET"))
                {
                    rdBtnZw.Checked = true;
                }

                txtLoraGateWayID.Text = ini.IniReadValue("L101-L-H20", "GWID");
                mode = ini.IniReadValue("L101-L-H20", "FEC");
                // FEC is compared exactly, while CAD further down uses Contains. A value like "ON
                // " with a trailing space therefore sets no FEC button but would still match for
                // CAD.
                if (mode == "ON")
                {
                    rdbtnFecOpen.Checked = true;
                }
                else if (mode == "OFF")
                {
                    rdbtnFecClose.Checked = true;
                }
                // ComboBox.FindString returns the index of the first item that starts with the
                // given text, ignoring case, or -1 if none does. Assigning -1 clears the
                // selection, so an unknown value empties the combo rather than keeping its old
                // choice. The same read-then-assign pattern repeats for the other combos.
                int iselect = cmbPnum.FindString(ini.IniReadValue("L101-L-H20", "PNUM"));
                cmbPnum.SelectedIndex = iselect;
                iselect = cmbChannl1Rate.FindString(ini.IniReadValue("L101-L-H20", "SPD1"));
                cmbChannl1Rate.SelectedIndex = iselect;
                iselect = cmbChannl2Rate.FindString(ini.IniReadValue("L101-L-H20", "SPD2"));
                cmbChannl2Rate.SelectedIndex = iselect;
                txtChannel1Rate.Text = ini.IniReadValue("L101-L-H20", "CH1");
                txtChannel2Rate.Text = ini.IniReadValue("L101-L-H20", "CH2");
                iselect = cmbTranPower1.FindString(ini.IniReadValue("L101-L-H20", "PWR"));
                cmbTranPower1.SelectedIndex = iselect;
                mode = ini.IniReadValue("L101-L-H20", "CAD");
                if (mode.Contains("OFF"))
                {
                    rdbtnCADClose.Checked = true;
                }
                else if (mode.Contains("ON"))
                {
                    rdbtnCADOpen.Checked = true;
                }
                // MCU210 holds two comma-separated parts: wake-up data, then a wake-up style
                // matched by prefix. Parts after the second are ignored. With fewer than two
                // parts, both controls keep their current values.
                string s210 = ini.IniReadValue("L101-L-H20", "MCU210");
                string[] s210arr = s210.Split(',');
                if (s210arr.Length >= 2)
                {
                    txt210WakeUpData.Text = s210arr[0];
                    iselect = cmb210WakeUpStyle.FindString(s210arr[1]);
                    cmb210WakeUpStyle.SelectedIndex = iselect;
                }
                mode = ini.IniReadValue("L101-L-H20", "MFLAG210");
                if (mode.Contains("OFF"))
                {
                    rdbtn210WakeupDataOff.Checked = true;
                }
                else if (mode.Contains("ON"))
                {
                    rdbtn210WakeupDataOpen.Checked = true;
                }
                txtAppId.Text = ini.IniReadValue("L101-L-H20", "AID");
                iselect = cmbTranPow220.FindString(ini.IniReadValue("L101-L-H20", "PWR220"));
                cmbTranPow220.SelectedIndex = iselect;
                iselect = cmbRate220.FindString(ini.IniReadValue("L101-L-H20", "SPD"));
                cmbRate220.SelectedIndex = iselect;
                // Channel items read "N(xxxM)", so a stored "72" matches "72(470M)". Because
                // matching is by prefix and takes the first hit, a stored "1" matches "1(399M)"
                // before "10(408M)".
                iselect = cmbChannel220.FindString(ini.IniReadValue("L101-L-H20", "CH220"));
                cmbChannel220.SelectedIndex = iselect;
                mode = ini.IniReadValue("L101-L-H20", "FEC220");
                if (mode == "ON")
                {
                    rdbtn220FecOpen.Checked = true;
                }
                else if (mode == "OFF")
                {
                    rdbtn220FecOff.Checked = true;
                }
                mode = ini.IniReadValue("L101-L-H20", "CAD220");
                if (mode.Contains("OFF"))
                {
                    rdbtn220CADOff.Checked = true;
                }
                else if (mode.Contains("ON"))
                {
                    rdbtn220CADOpen.Checked = true;
                }
                txt220FreeTime.Text = ini.IniReadValue("L101-L-H20", "ITM");
                // The wake-up time is written as combo text, not matched by FindString.
                cmb220WakeUp.Text = ini.IniReadValue("L101-L-H20", "WTM");
                txt220SpWaitTime.Text = ini.IniReadValue("L101-L-H20", "PTM");
                txt220SendTO.Text = ini.IniReadValue("L101-L-H20", "STM");
                txt220RcvTO.Text = ini.IniReadValue("L101-L-H20", "RTO");
                string getLora = ini.IniReadValue("L101-L-H20", "PROTSEL");
                // Only an exact "0" selects version 1. Any other value selects version 2.
                if (getLora == "0")
                {
                    rdbtnVer1.Checked = true;
                }
                else
                {
                    rdbtnVer2.Checked = true;
                }

                // Unlike WMODE above, these node modes are matched exactly. A value outside the
                // listed ones leaves the radio group unchanged.
                mode = ini.IniReadValue("L101-L-H20", "WMODENode");
                if (mode == "TRANS")
                {
                    rdbtnPtoPTran.Checked = true;
                }
                else if (mode == "FP")
                {
                    rdBtnDd.Checked = true;
                }
                // PMODE accepts exactly RUN, WU, LR or LSR. Anything else changes no button.
                string pToPMode = ini.IniReadValue("L101-L-H20", "PMODE");
                if (pToPMode == "RUN")
                {
                    rdbtnRun.Checked = true;
                }
                else if (pToPMode == "WU")
                {
                    rdbtnWu.Checked = true;
                }
                else if (pToPMode == "LR")
                {
                    rdbtnLR.Checked = true;
                }
                else if (pToPMode == "LSR")
                {
                    rdbtnLSR.Checked = true;
                }
                // The keys ending in "Node" describe the node settings and are separate from ITM,
                // WTM and RTO used for the 220 fields above.
                txtFreeTime.Text = ini.IniReadValue("L101-L-H20", "ITMNode");
                cmbWakeUpTime.Text = ini.IniReadValue("L101-L-H20", "WTMNode");
                txtRcvTimeout.Text = ini.IniReadValue("L101-L-H20", "RTONode");
                txtLRIdleTime.Text = ini.IniReadValue("L101-L-H20", "LRTO");
                string updown = ini.IniReadValue("L101-L-H20", "FDMODE");
                if (updown == "ON")
                {
                    rdbUpDownOpen.Checked = true;
                }
                else if (updown == "OFF")
                {
                    rdbUpDownClose.Checked = true;
                }
                // These assignments change cmbSendChannel and cmbRcvChannel while their handlers
                // are detached, so no handler reaction runs here.
                iselect = cmbSendChannel.FindString(ini.IniReadValue("L101-L-H20", "TXCH"));
                cmbSendChannel.SelectedIndex = iselect;
                iselect = cmbRcvChannel.FindString(ini.IniReadValue("L101-L-H20", "CHNode"));
                cmbRcvChannel.SelectedIndex = iselect;
                iselect = cmbPtoPRate.FindString(ini.IniReadValue("L101-L-H20", "SPDNode"));
                cmbPtoPRate.SelectedIndex = iselect;
                txtTaAddress.Text = ini.IniReadValue("L101-L-H20", "ADDR");
                iselect = cmbPtoPPwr.FindString(ini.IniReadValue("L101-L-H20", "PWRNode"));
                cmbPtoPPwr.SelectedIndex = iselect;
                mode = ini.IniReadValue("L101-L-H20", "FECNode");
                if (mode == "ON")
                {
                    rdbtnPToPFECOpen.Checked = true;
                }
                else if (mode == "OFF")
                {
                    rdbtnPToPFECClose.Checked = true;
                }
                string lbt = ini.IniReadValue("L101-L-H20", "LBT");
                // LBT, like FDMODE, leaves both buttons as they were when the value is neither
                // "ON" nor "OFF".
                if (lbt == "ON")
                {
                    rdbLBTOpen.Checked = true;
                }
                else if (lbt == "OFF")
                {
                    rdbLBTClose.Checked = true;
                }
                txtSPTimeout.Text = ini.IniReadValue("L101-L-H20", "UARTFT");
                // UART must split into exactly five comma fields: baud rate, data bits, stop bits,
                // parity and flow, in the order of the combos below. Any other field count skips
                // the whole group. In the fifth field, only "485" selects flow index 1, and every
                // other text selects index 0.
                string[] strArray = ini.IniReadValue("L101-L-H20", "UART").Split(',');
                if (strArray.Length == 5)
                {                    
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(strArray[0]);
                    cmbData.SelectedIndex = cmbData.FindString(strArray[1]);
                    cmbStop.SelectedIndex = cmbStop.FindString(strArray[2]);
                    cmbCheck.SelectedIndex = cmbCheck.FindString(strArray[3]);
                    if (strArray[4] == "485")
                    {
                        cmbFlow.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbFlow.SelectedIndex = 0;
                    }                    
                }
                ///子节点
                string s = ini.IniReadValue("L101-L-H20", "WMODENode2");
                // These keys with the "Node2" suffix configure the sub node and fill the controls
                // prefixed PP.
                if (s == "TRANS")
                {
                    rdbtnPPTran.Checked = true;
                }
                else if (s == "FP")
                {
                    rdbtnPPFixPoint.Checked = true;
                }
                else if (s == "MS")
                {
                    rdbtnPPMasterSlave.Checked = true;
                }
                s = ini.IniReadValue("L101-L-H20", "TMODENode2");
                // TMODENode2 is binary: "0" means slave, and every other value means master.
                if (s == "0")
                {
                    rdbtnPPSlave.Checked = true;
                }
                else
                {
                    rdbtnPPMaster.Checked = true;
                }
                s = ini.IniReadValue("L101-L-H20", "PMODENode2");
                // Here LSR is tested before LR. Both tests use exact equality, so the order does
                // not change the result.
                if (s == "RUN")
                {
                    rdbtnPPRUN.Checked = true;
                }
                else if (s == "WU")
                {
                    rdbtnPPWU.Checked = true;
                }
                else if (s == "LSR")
                {
                    rdbtnPPLSR.Checked = true;
                }
                else if (s == "LR")
                {
                    rdbtnPPLR.Checked = true;
                }
                s = ini.IniReadValue("L101-L-H20", "ITMNode2");
                txtPPFreeTime.Text = s;
                s = ini.IniReadValue("L101-L-H20", "WTMNode2");
                txtPPWakeupTime.Text = s;
                s = ini.IniReadValue("L101-L-H20", "RTONode2");
                txtPPRcvTimeOut.Text = s;
                s = ini.IniReadValue("L101-L-H20", "LRTONode2");
                txtPPSendTimeout.Text = s;
                s = ini.IniReadValue("L101-L-H20", "SPDNode2");
                // SPDNode2, PWRNode2 and FECNode2 are matched by prefix, while CHNode2 is written
                // as text.
                cmbPPRate.SelectedIndex = cmbPPRate.FindString(s);
                s = ini.IniReadValue("L101-L-H20", "CHNode2");
                cmbPPRcbCH.Text = s;
                s = ini.IniReadValue("L101-L-H20", "PWRNode2");
                cmbPPPower.SelectedIndex = cmbPPPower.FindString(s);
                s = ini.IniReadValue("L101-L-H20", "ADDRNode2");
                txtPPDesAddr.Text = s;
                s = ini.IniReadValue("L101-L-H20", "FECNode2");
                cmbPPForCoError.SelectedIndex = cmbPPForCoError.FindString(s);

                s = ini.IniReadValue("L101-L-H20", "LBTNode2");
                // Unlike LBT above, this pair always ends with one button checked: anything other
                // than "ON" selects Close.
                if (s == "ON")
                {
                    rdbtnPPLBTOpen.Checked = true;
                }
                else
                {
                    rdbtnPPLBTClose.Checked = true;
                }
                s = ini.IniReadValue("L101-L-H20", "UARTFTNode2");
                txtPPSpInterval.Text = s;
                strArray = ini.IniReadValue("L101-L-H20", "UARTNode2").Split(',');
                // UARTNode2 uses the same five-field layout as UART, with "485" again choosing
                // flow index 1.
                if (strArray.Length == 5)
                {
                   
                    cmbPPBaudRate.SelectedIndex = cmbBaudRate.FindString(strArray[0]);
                    cmbPPDate.SelectedIndex = cmbData.FindString(strArray[1]);
                    cmbPPStop.SelectedIndex = cmbStop.FindString(strArray[2]);
                    cmbPPCheck.SelectedIndex = cmbCheck.FindString(strArray[3]);
                    if (strArray[4] == "485")
                    {
                        cmbPPFlowCon.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbPPFlowCon.SelectedIndex = 0;
                    }
                }
                s = ini.IniReadValue("L101-L-H20", "UARTRESENDNode2");
                // The value is used directly as an index. Text that is not an integer makes
                // int.Parse throw, and an index outside the item list makes the setter throw.
                // Either way the catch block runs and every key after this one is left unimported.
                cmbResendNum.SelectedIndex = int.Parse(s);
                s = ini.IniReadValue("L101-L-H20", "FDMODENode2");
                if (s == "ON")
                {
                    rdbtnUpDownOpen.Checked = true;
                }
                else
                {
                    rdbtnUpDownClose.Checked = true;
                }
                s = ini.IniReadValue("L101-L-H20", "TXCHNode2");
                txtPPSendCh.Text = s;
                s = ini.IniReadValue("L101-L-H20", "SENDOKNode2");
                // SENDOKNode2, PFLAGNode2 and RELAYNode2 treat exactly "1" as on and any other
                // value as off.
                if (s == "1")
                {
                    rdbtnSendOkOpen.Checked = true;
                }
                else
                {
                    rdbtnSendOkClose.Checked = true;
                }
                s = ini.IniReadValue("L101-L-H20", "MTUNode2");
                cmbLoRaPack.SelectedIndex = cmbLoRaPack.FindString(s);
                s = ini.IniReadValue("L101-L-H20", "DATAMODENode2");
                // DATAMODENode2 is also parsed as a raw index, with the same failure path as
                // UARTRESENDNode2.
                cmbAddData.SelectedIndex = int.Parse(s);
                s = ini.IniReadValue("L101-L-H20", "RFTONode2");
                txtNoDataRestart.Text = s;
                s = ini.IniReadValue("L101-L-H20", "PFLAGNode2");
                if (s == "1")
                {
                    rdbtnQuickLowOpen.Checked = true;
                }
                else
                {
                    rdbtnQuickLowClose.Checked = true;
                }
                s = ini.IniReadValue("L101-L-H20", "PDATENode2");
                // PDATENode2 must be exactly "data,style". With any other part count, both
                // controls keep their values.
                string[] ss = s.Split(',');
                if (ss.Length == 2)
                {
                    txtLowData.Text = ss[0];
                    cmbPdata.SelectedIndex = cmbPdata.FindString(ss[1]);
                }
                s = ini.IniReadValue("L101-L-H20", "RELAYNode2");
                if (s == "1")
                {
                    rdbtnRelayOpen.Checked = true;
                }
                else
                {
                    rdbtnRelayClose.Checked = true;
                }
                s = ini.IniReadValue("L101-L-H20", "RELAYGIDNode2");
                txtRelayGID.Text = s;
                s = ini.IniReadValue("L101-L-H20", "RELAYPULENode2");
                // RELAYPULENode2 fills the two relay rule boxes only when it holds exactly two
                // comma fields.
                ss = s.Split(',');
                if (ss.Length == 2)
                {
                    txtRelayRule1.Text = ss[0];
                    txtRelayRule2.Text = ss[1];
                }
                s = ini.IniReadValue("L101-L-H20", "LORACSQNode2");
                // This is a three-way choice: "0" turns the signal report off, "1" selects RSSI,
                // and every other value selects SNR.
                if (s == "0")
                {
                    rdbtnRssiClose.Checked = true;
                }
                else if (s == "1")
                {
                    rdbtnRssi.Checked = true;
                }
                else
                {
                    rdbtnSNR.Checked = true;
                }
                // The handlers are reattached only after all controls are set. From here on they
                // react only to later selection changes.
                cmbChannel220.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            }
            catch (System.Exception ee)
            {
                // The try block's reattach never ran, so it is repeated here. Without it the
                // channel combos would stay without handlers after a failed import. The message
                // shows the exception text, and fields imported before the failure remain filled.
                cmbChannel220.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                MessageBox.Show(ee.Message);
            }
        }
        /// <summary> Function: 用于重新加载文本
        /// </summary>
        public void UIinit()
        {
            // The cmbInit calls pass a range pair and a target combo for each rate and power list.
            publicFun pf = new publicFun();
            pf.cmbInit(4, 11, this.cmbChannl1Rate);
            pf.cmbInit(4, 11, this.cmbChannl2Rate);
            pf.cmbInit(1, 10, this.cmbRate220);
            pf.cmbInit(1, 10, this.cmbPtoPRate);
            pf.cmbInit(1, 12, this.cmbPPRate);
            cmbChannel220.Items.Clear();
            // This adds 128 entries, for channels 0 to 127, each labelled with its number and
            // number + 398, so index 72 becomes "72(470M)". Because the list index equals the
            // channel number, the SelectedIndex values set below pick channels directly. The same
            // loop builds the receive and send channel lists.
            for (int i = 0; i <= 127; i++)
            {
                this.cmbChannel220.Items.Add(i.ToString() + "(" + (i + 398).ToString() + "M" + ")");
            }
            cmbRcvChannel.Items.Clear();
            for (int i = 0; i <= 127; i++)
            {
                this.cmbRcvChannel.Items.Add(i.ToString() + "(" + (i + 398).ToString() + "M" + ")");
            }
            cmbSendChannel.Items.Clear();
            for (int i = 0; i <= 127; i++)
            {
                this.cmbSendChannel.Items.Add(i.ToString() + "(" + (i + 398).ToString() + "M" + ")");
            }
            pf.cmbInit(10, 22, this.cmbTranPower1);
            pf.cmbInit(10, 22, this.cmbTranPow220);
            pf.cmbInit(10, 22, this.cmbPtoPPwr);
            pf.cmbInit(10, 22, this.cmbPPPower);
            ///S节点
            this.cmbBaudRate.SelectedIndex = 7;
            this.cmbCheck.SelectedIndex = 0;
            this.cmbData.SelectedIndex = 1;
            this.cmbStop.SelectedIndex = 0;
            this.cmbFlow.SelectedIndex = 0;
            ///子节点
            this.cmbPPBaudRate.SelectedIndex = 7;
            this.cmbPPCheck.SelectedIndex = 0;
            this.cmbPPDate.SelectedIndex = 1;
            this.cmbPPStop.SelectedIndex = 0;
            this.cmbPPFlowCon.SelectedIndex = 0;
            this.cmbPPForCoError.SelectedIndex = 0;
            this.cmbPPForCoError.SelectedIndex = 0;
            this.cmb210WakeUpStyle.SelectedIndex = 0;
            this.rdbtn210WakeupDataOff.Checked = true;
            this.rdbtnPPRUN.Checked = true;
            this.chbAdvSet.Checked = false;
            this.chbEnvTest.Checked = false;
            this.cmbResendNum.SelectedIndex = 0;
            this.rdbtnSendOkClose.Checked = true;

            this.rdbtnRelayClose.Checked = true;
            this.txtRelayGID.Text = "1";
            this.txtRelayRule1.Text = "0";
            this.txtRelayRule2.Text = "0";

            // Defaults for the sub-node packet, data mode, restart, low-power and relay fields,
            // the same fields that ImportParams fills from keys ending in "Node2".
            this.cmbLoRaPack.SelectedIndex = 3;
            this.cmbAddData.SelectedIndex = 0;
            this.txtNoDataRestart.Text = "60";
            this.rdbtnQuickLowClose.Checked = true;
            this.txtLowData.Text = "012345";
            this.cmbPdata.SelectedIndex = 0;
            this.txtPPSendCh.Text = "4700";
            this.rdbtnUpDownClose.Checked = true;
            this.rdbtnRssiClose.Checked = true;
            this.cmbPPRate.SelectedIndex = 9;
            ///参数初始化
            string dontModify = OperateIniFile.ReadInIPara("LG101LH20", "dontModify");
            if (dontModify != "")
            {
                this.chbdontModify.Checked = bool.Parse(dontModify);               
            }

            // The channel handlers are detached before selections 72 are set on the three channel
            // combos, so setting defaults does not trigger them. They are reattached right after
            // the last default.
            cmbChannel220.SelectedIndexChanged -= new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
            cmbRcvChannel.SelectedIndexChanged -= new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            cmbSendChannel.SelectedIndexChanged -= new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);

            rdbtnPtoPTran.Checked = true;
            // Index 2 is the same protocol choice that ImportParams falls back to when LORAPROT
            // names neither LG210 nor LG220.
            cmbProtolSelect.SelectedIndex = 2;
            rdbtnRun.Checked = true;
            cmbPtoPRate.SelectedIndex = 9;
            // Channel 72 matches the item "72(470M)" built by the loops above. Both receive and
            // send start on it, as does cmbChannel220 further down.
            cmbRcvChannel.SelectedIndex = 72;
            cmbSendChannel.SelectedIndex = 72;
            rdbUpDownClose.Checked = true;
            // Power index 12 is the same default used for all four power combos.
            cmbPtoPPwr.SelectedIndex = 12;
            cmbPPPower.SelectedIndex = 12;
            this.rdBtnTc.Checked = true;
            this.cmbPnum.SelectedIndex = 0;
            this.cmbChannl1Rate.SelectedIndex = 3;
            this.cmbChannl2Rate.SelectedIndex = 3;
            this.cmbChannel220.SelectedIndex = 72;
            this.cmbRate220.SelectedIndex = 6;
            this.cmbTranPower1.SelectedIndex = 12;
            this.cmbTranPow220.SelectedIndex = 12;
            this.rdbtnVer2.Checked = true;
            this.rdbtnPPTran.Checked = true;
            this.rdbtnPPSlave.Checked = true;
            cmbChannel220.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
            cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);


            // Tooltip text is looked up by key each time UIinit runs, so the tooltips show
            // whatever LanguageManager.Instance returns at that moment. The keys INFO_LBT and
            // INFO_FEC are shared by several panels.
            toolInfo.SetToolTip(pnlLG210LBTInfo, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            toolInfo.SetToolTip(pnlLG210InfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            toolInfo.SetToolTip(pnlInfoCh, LanguageManager.Instance.getLocaltionStr("INFO_CH"));
            toolInfo.SetToolTip(pnlLG220LBTInfo, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            toolInfo.SetToolTip(pnlLG220InfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));

            toolInfo.SetToolTip(pnl_FreeTime1, LanguageManager.Instance.getLocaltionStr("INFO_FREETIME1"));
            toolInfo.SetToolTip(pnl_WakeupTime1, LanguageManager.Instance.getLocaltionStr("INFO_WAKETIME1"));
            toolInfo.SetToolTip(pnl_RcvTo1, LanguageManager.Instance.getLocaltionStr("INFO_RCVTO1"));
            toolInfo.SetToolTip(pnl_SendTO1, LanguageManager.Instance.getLocaltionStr("INFO_SENDTO1"));
            toolInfo.SetToolTip(pnl_SPWaitTIme1, LanguageManager.Instance.getLocaltionStr("INFO_SPWAITTime"));
            
            // These tooltips explain the node timing, destination address, FEC, LBT, protocol
            // version and data retransmission settings.
            toolInfo.SetToolTip(pnlInfoFreeTime, LanguageManager.Instance.getLocaltionStr("INFO_FREETIME"));
            toolInfo.SetToolTip(pnlInfoRcvTimeOou, LanguageManager.Instance.getLocaltionStr("INFO_RCVTO"));
            toolInfo.SetToolTip(pnlInfoSPSendTO, LanguageManager.Instance.getLocaltionStr("INFO_SPSENDTO"));
            toolInfo.SetToolTip(pnlInfoWakeTime, LanguageManager.Instance.getLocaltionStr("INFO_WAKEUP"));
            toolInfo.SetToolTip(pnlInfoDesAddr, LanguageManager.Instance.getLocaltionStr("INFO_DESADDR"));

            toolInfo.SetToolTip(pnlInfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            toolInfo.SetToolTip(pnlInfoLBT, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            toolInfo.SetToolTip(pnlProtolVer, LanguageManager.Instance.getLocaltionStr("INFO_PROVER"));
            toolInfo.SetToolTip(pnlDataReTran, LanguageManager.Instance.getLocaltionStr("INFO_DATARETRAN"));
        }
    }
}
