/*
 * Saves and restores the DR206_H panel's settings through an INI file, using one section named
 * "DR206_H". ExportParams reads every input control and writes one key per setting, turning each
 * radio group into a short token such as ON/OFF, NET/TRANS or 0/1. ImportParams reads those same
 * keys back and sets the controls. Combo boxes are found by item text, radio groups are set from
 * their tokens, and a few values are parsed as numbers. During import, three channel combo boxes
 * have their SelectedIndexChanged handlers detached so that loading values does not trigger them.
 * The handlers are reattached at the end, whether the import succeeds or fails.
 */
using ContentCore;
using ContentCore.Util;
using System;
using System.Windows.Forms;
using Localization;

namespace DR206_H
{
    public partial class DR206Panel : BaseContent
    {
        /// <summary>
        /// Writes the current panel state to the INI file at path, one key after another in the
        /// "DR206_H" section. Each radio group becomes a fixed token, so ImportParams can map it
        /// back. A success message appears only after the last key is written. Any exception skips
        /// the rest of the writes and shows its message instead.
        /// </summary>
        public override void ExportParams(String path)
        {
            try
            {
                // The same ini object is used for every write below. All keys share the section
                // name "DR206_H", so the key names must stay unique within it.
                IniFiles ini = new IniFiles(path);
                ini.IniWriteValue("DR206_H", "NID", txtDeviceID.Text);
                ini.IniWriteValue("DR206_H", "VER", txtFwVer.Text);
                // The lock-time index is stored 1-based: SelectedIndex 0 is written as "1".
                // ImportParams subtracts 1 again. With no selection (-1) the value written is "0".
                ini.IniWriteValue("DR206_H", "PASSTIME", string.Format("{0}", combLockTime.SelectedIndex + 1));
                // Only index 0 counts as LG210. Any other index, including -1 for no selection, is
                // written as NODE.
                if (cmbProtolSelect.SelectedIndex == 0)
                {
                    ini.IniWriteValue("DR206_H", "LORAPROT", "LG210"); ;
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "LORAPROT", "NODE");
                }


                // The two radio buttons map to two tokens: rdBtnZw gives NET, and anything else
                // gives TRANS. On import, TRANS checks rdBtnTc.
                if (rdBtnZw.Checked)
                {
                    ini.IniWriteValue("DR206_H", "WMODE", "NET");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "WMODE", "TRANS");
                }

                ini.IniWriteValue("DR206_H", "GWID", txtLoraGateWayID.Text);
                // FEC is written as SelectedIndex + 1, so the first item becomes "1". Import looks
                // this number up by item text with FindString, not by index.
                ini.IniWriteValue("DR206_H", "FEC", (cmbFec210.SelectedIndex + 1).ToString());
                // Most combo boxes are saved by their displayed Text. On import, FindString looks
                // for the first item whose text starts with the saved string.
                ini.IniWriteValue("DR206_H", "PNUM", this.cmbPnum.Text);
                ini.IniWriteValue("DR206_H", "PWR", this.cmbTranPower1.Text);
                ini.IniWriteValue("DR206_H", "SPD1", this.cmbChannl1Rate.Text);
                ini.IniWriteValue("DR206_H", "SPD2", this.cmbChannl2Rate.Text);
                ini.IniWriteValue("DR206_H", "CH1", this.txtChannel1Rate.Text);
                ini.IniWriteValue("DR206_H", "CH2", this.txtChannel2Rate.Text);

                // Every on/off radio pair below is written as ON when its "open" button is checked
                // and OFF otherwise. So a group with neither button checked is saved as OFF.
                if (rdbtnCADOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "CAD", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "CAD", "OFF");
                }
                
                ini.IniWriteValue("DR206_H", "AID", txtAppId.Text);
                ini.IniWriteValue("DR206_H", "PWR220", this.cmbTranPow220.Text);
                ini.IniWriteValue("DR206_H", "SPD", this.cmbRate220.Text);
                ini.IniWriteValue("DR206_H", "CH220", this.cmbChannel220.Text);

                // FEC220 is read back with an exact "ON"/"OFF" comparison. CAD220 is read back
                // with Contains.
                if (rdbtn220FecOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "FEC220", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "FEC220", "OFF");
                }

                // This test looks at the 220 group's "off" button rather than the "open" one. So
                // CAD220 is saved as ON whenever rdbtn220CADOff is not checked.
                if (rdbtn220CADOff.Checked)
                {
                    ini.IniWriteValue("DR206_H", "CAD220", "OFF");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "CAD220", "ON");
                }

                // PROTSEL is 0 for rdbtnVer1 and 1 otherwise. On import, anything other than "0"
                // checks rdbtnVer2.
                if (rdbtnVer1.Checked)
                {
                    ini.IniWriteValue("DR206_H", "PROTSEL", "0");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "PROTSEL", "1");
                }

                // This is a three-way mode: FP for rdBtnDd, MS for rdbMS, and TRANS when neither
                // is checked. Import maps TRANS to rdbtnPtoPTran.
                if (rdBtnDd.Checked)
                {
                    ini.IniWriteValue("DR206_H", "WMODENode1", "FP");
                }
                else if (rdbMS.Checked)
                {
                    ini.IniWriteValue("DR206_H", "WMODENode1", "MS");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "WMODENode1", "TRANS");
                }

                // TMODE is "1" when rdbtnMaster is checked and "0" otherwise. Import checks
                // rdbtnSlave for "0" and rdbtnMaster for "1".
                if (rdbtnMaster.Checked)
                {
                    ini.IniWriteValue("DR206_H", "TMODE", "1");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "TMODE", "0");
                }

                ini.IniWriteValue("DR206_H", "RSNUM", this.txtRepeatNo.Text);
                ini.IniWriteValue("DR206_H", "SLOT", this.txtRepeatInterval.Text);

                // The power mode is WU when the sleep/wake-up button is checked and RUN otherwise.
                if (rdbtnSleepWu.Checked)
                {
                    ini.IniWriteValue("DR206_H", "PMODE", "WU");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "PMODE", "RUN");
                }

                ini.IniWriteValue("DR206_H", "WTM", this.txtWakeupInterval.Text);

                // Full-duplex mode for the first node page.
                if (rdbUpDownOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "FDMODE", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "FDMODE", "OFF");
                }

                ini.IniWriteValue("DR206_H", "CHNode", this.cmbRcvChannel.Text);
                ini.IniWriteValue("DR206_H", "TXCH", this.cmbSendChannel.Text);
                ini.IniWriteValue("DR206_H", "SPDNode", this.cmbPtoPRate.Text);
                ini.IniWriteValue("DR206_H", "ADDR", this.txtTaAddress.Text);
                ini.IniWriteValue("DR206_H", "PWRNode", this.cmbPtoPPwr.Text);

                if (rdbtnPToPFECOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "FECNode", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "FECNode", "OFF");
                }

                if (rdbLBTOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "LBT", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "LBT", "OFF");
                }

                // The wake-up data text and style are joined as "data,style". Import splits this
                // on the comma and needs at least two parts.
                ini.IniWriteValue("DR206_H", "MCU", String.Format("{0},{1}", txt210WakeUpData.Text, cmb210WakeUpStyle.Text));

                ini.IniWriteValue("DR206_H", "UARTFT", this.txtSPTimeout.Text);
                // The five serial fields are written in a fixed order: baud, data bits, stop bits,
                // parity, flow control. Import relies on this order and on there being exactly
                // five comma-separated parts.
                ini.IniWriteValue("DR206_H", "UART", this.cmbBaudRate.Text + "," + this.cmbData.Text + "," + this.cmbStop.Text + "," + this.cmbCheck.Text + "," + this.cmbFlow.Text);

                // MS is tested before FP. TRANS is written when neither of those buttons is
                // checked.
                if (rdbtnPPMasterSlave.Checked)
                {
                    ini.IniWriteValue("DR206_H", "WMODENode2", "MS");
                }
                else if (rdbtnPPFixPoint.Checked)
                {
                    ini.IniWriteValue("DR206_H", "WMODENode2", "FP");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "WMODENode2", "TRANS");
                }

                if (rdbtnPPMaster.Checked)
                {
                    ini.IniWriteValue("DR206_H", "TMODENode2", "1");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "TMODENode2", "0");
                }

                if (rdbtnPPWU.Checked)
                {
                    ini.IniWriteValue("DR206_H", "PMODENode2", "WU");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "PMODENode2", "RUN");
                }
                ini.IniWriteValue("DR206_H", "WTMNode2", this.txtPPWakeupTime.Text);
                ini.IniWriteValue("DR206_H", "SPDNode2", this.cmbPPRate.Text);
                ini.IniWriteValue("DR206_H", "CHNode2", this.cmbPPRcbCH.Text);
                ini.IniWriteValue("DR206_H", "PWRNode2", this.cmbPPPower.Text);
                ini.IniWriteValue("DR206_H", "ADDRNode2", this.txtPPDesAddr.Text);
                ini.IniWriteValue("DR206_H", "FECNode2", this.cmbPPForCoError.Text);

                if (rdbtnPPLBTOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "LBTNode2", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "LBTNode2", "OFF");
                }

                ini.IniWriteValue("DR206_H", "UARTFTNode2", this.txtPPSpInterval.Text);

                // The second node's serial settings use the same five-field, comma-joined layout
                // as the UART key.
                String value = cmbPPBaudRate.Text + "," + this.cmbPPDate.Text + "," + this.cmbPPStop.Text + "," + this.cmbPPCheck.Text + "," + this.cmbPPFlowCon.Text;

                ini.IniWriteValue("DR206_H", "UARTNode2", value);
                // The resend count is saved as the combo's 0-based SelectedIndex, not its text.
                // Import passes the parsed number straight back to SelectedIndex.
                ini.IniWriteValue("DR206_H", "UARTRESENDNode2", this.cmbResendNum.SelectedIndex.ToString());

                if (rdbtnUpDownOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "FDMODENode2", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "FDMODENode2", "OFF");
                }

                ini.IniWriteValue("DR206_H", "TXCHNode2", this.txtPPSendCh.Text);

                if (rdbtnSendOkOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "SENDOKNode2", "1");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "SENDOKNode2", "0");
                }

                ini.IniWriteValue("DR206_H", "MTUNode2", this.cmbLoRaPack.Text);
                // Like UARTRESENDNode2, the data mode is stored as a raw index, so the combo's
                // item order must not change between export and import.
                ini.IniWriteValue("DR206_H", "DATAMODENode2", this.cmbAddData.SelectedIndex.ToString());
                ini.IniWriteValue("DR206_H", "RFTONode2", txtNoDataRestart.Text);

                if (rdbtnRelayOpen.Checked)
                {
                    ini.IniWriteValue("DR206_H", "RELAYNode2", "1");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "RELAYNode2", "0");
                }

                ini.IniWriteValue("DR206_H", "RELAYGIDNode2", txtRelayGID.Text);
                // The two relay rule texts are joined with a comma. Import restores them only when
                // the value splits into exactly two parts.
                ini.IniWriteValue("DR206_H", "RELAYPULENode2", string.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text));
                
                // Signal-quality reporting is 1 for RSSI, 2 for SNR, and 0 when neither is
                // checked.
                if (rdbtnRssi.Checked)
                {
                    ini.IniWriteValue("DR206_H", "LORACSQNode2", "1");
                }
                else if (rdbtnSNR.Checked)
                {
                    ini.IniWriteValue("DR206_H", "LORACSQNode2", "2");
                }
                else
                {
                    ini.IniWriteValue("DR206_H", "LORACSQNode2", "0");
                }
                // The success text comes from LanguageManager under the "SaveSuc" key, so it
                // follows the current UI language.
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception e)
            {
                // Any exception from building the INI object or from a write lands here, and only
                // its message is shown.
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Loads settings from the INI file at path into the panel's controls. It reads keys in
        /// roughly the same order as ExportParams. Each control is changed as it is read, so if an
        /// exception occurs partway through, the controls read before it keep their new values and
        /// the rest keep their old ones.
        /// </summary>
        public override void ImportParams(String path)
        {
            try
            {
                // These three handlers are detached before any combo selection changes, so that
                // setting channel indexes from the file does not run them. The receive and send
                // combos share one handler.
                this.cmbChannel220.SelectedIndexChanged -= new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                this.cmbRcvChannel.SelectedIndexChanged -= new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                this.cmbSendChannel.SelectedIndexChanged -= new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);

                // Reads come from the same "DR206_H" section that ExportParams writes.
                IniFiles ini = new IniFiles(path);
                txtDeviceID.Text = ini.IniReadValue("DR206_H", "NID");
                txtFwVer.Text = ini.IniReadValue("DR206_H", "VER");
                // Int32.Parse throws on an empty or non-numeric value, which sends control to the
                // catch block. A stored "1" selects index 0.
                combLockTime.SelectedIndex = Int32.Parse(ini.IniReadValue("DR206_H", "PASSTIME")) - 1;
                // Contains is used here, so any value with "LG210" in it selects index 0. A
                // missing key or any other text selects index 1.
                if (ini.IniReadValue("DR206_H", "LORAPROT").Contains("LG210"))
                {
                    cmbProtolSelect.SelectedIndex = 0;
                }
                else
                {
                    cmbProtolSelect.SelectedIndex = 1; 
                }
                
                // If the value contains neither TRANS nor NET, both WMODE radio buttons are left
                // as they were.
                String val = ini.IniReadValue("DR206_H", "WMODE");

                if (val.Contains("TRANS"))
                {
                    rdBtnTc.Checked = true;
                }
                else if (val.Contains("NET"))
                {
                    rdBtnZw.Checked = true;
                }

                this.txtLoraGateWayID.Text = ini.IniReadValue("DR206_H", "GWID");
                // FindString returns -1 when no item starts with the text. Setting SelectedIndex
                // to -1 clears the selection instead of throwing.
                int index = this.cmbFec210.FindString(ini.IniReadValue("DR206_H", "FEC"));
                this.cmbFec210.SelectedIndex = index;
                index = this.cmbPnum.FindString(ini.IniReadValue("DR206_H", "PNUM"));
                this.cmbPnum.SelectedIndex = index;

                index = this.cmbTranPower1.FindString(ini.IniReadValue("DR206_H", "PWR"));
                this.cmbTranPower1.SelectedIndex = index;

                index = this.cmbChannl1Rate.FindString(ini.IniReadValue("DR206_H", "SPD1"));
                this.cmbChannl1Rate.SelectedIndex = index;

                index = this.cmbChannl2Rate.FindString(ini.IniReadValue("DR206_H", "SPD2"));
                this.cmbChannl2Rate.SelectedIndex = index;

                this.txtChannel1Rate.Text = ini.IniReadValue("DR206_H", "CH1");
                this.txtChannel2Rate.Text = ini.IniReadValue("DR206_H", "CH2");

                // OFF is checked first. A value with neither OFF nor ON leaves the CAD buttons
                // unchanged.
                val = ini.IniReadValue("DR206_H", "CAD");

                if (val.Contains("OFF"))
                {
                    this.rdbtnCADClose.Checked = true;
                }
                else if (val.Contains("ON"))
                {
                    this.rdbtnCADOpen.Checked = true;
                }

                this.txtAppId.Text = ini.IniReadValue("DR206_H", "AID");
                index = this.cmbTranPow220.FindString(ini.IniReadValue("DR206_H", "PWR220"));
                this.cmbTranPow220.SelectedIndex = index;

                index = this.cmbRate220.FindString(ini.IniReadValue("DR206_H", "SPD"));
                this.cmbRate220.SelectedIndex = index;

                index = this.cmbChannel220.FindString(ini.IniReadValue("DR206_H", "CH220"));
                this.cmbChannel220.SelectedIndex = index;

                // This uses exact comparison, unlike the Contains checks on CAD and CAD220. A
                // value such as " ON" with a leading space would match neither branch.
                val = ini.IniReadValue("DR206_H", "FEC220");

                if (val == "ON")
                {
                    this.rdbtn220FecOpen.Checked = true;
                }
                else if (val == "OFF")
                {
                    this.rdbtn220FecOff.Checked = true;
                }

                // Reads back the CAD220 token written by ExportParams. A value containing neither
                // token leaves both buttons unchanged.
                val = ini.IniReadValue("DR206_H", "CAD220");

                if (val.Contains("OFF"))
                {
                    this.rdbtn220CADOff.Checked = true;
                }
                else if (val.Contains("ON"))
                {
                    this.rdbtn220CADOpen.Checked = true;
                }

                // A missing PROTSEL key gives a value other than "0", so rdbtnVer2 is checked.
                if (ini.IniReadValue("DR206_H", "PROTSEL") == "0")
                {
                    rdbtnVer1.Checked = true;
                }
                else
                {
                    rdbtnVer2.Checked = true;
                }
                // Only the three exact tokens that ExportParams writes are recognised. Anything
                // else leaves this group untouched.
                val = ini.IniReadValue("DR206_H", "WMODENode1");

                if (val == "TRANS")
                {
                    this.rdbtnPtoPTran.Checked = true;
                }
                else if (val == "FP")
                {
                    this.rdBtnDd.Checked = true;
                }
                else if (val == "MS")
                {
                    this.rdbMS.Checked = true;
                }

                // TMODE sets a button only for "0" or "1". TMODENode2, further down, falls through
                // to master for any value other than "0".
                val = ini.IniReadValue("DR206_H", "TMODE");

                if (val == "0")
                {
                    this.rdbtnSlave.Checked = true;
                }
                else if (val == "1")
                {
                    this.rdbtnMaster.Checked = true;
                }

                this.txtRepeatNo.Text = ini.IniReadValue("DR206_H", "RSNUM");
                this.txtRepeatInterval.Text = ini.IniReadValue("DR206_H", "SLOT");
                val = ini.IniReadValue("DR206_H", "PMODE");

                if (val == "RUN")
                {
                    this.rdbtnSleepRun.Checked = true;
                }
                else if (val == "WU")
                {
                    this.rdbtnSleepWu.Checked = true;
                }

                this.txtWakeupInterval.Text = ini.IniReadValue("DR206_H", "WTM");
                val = ini.IniReadValue("DR206_H", "FDMODE");

                if (val == "ON")
                {
                    this.rdbUpDownOpen.Checked = true;
                }
                else if (val == "OFF")
                {
                    this.rdbUpDownClose.Checked = true;
                }

                // These SelectedIndex assignments would run cmbRcvChannel_SelectedIndexChanged if
                // the handler had not been detached above.
                index = this.cmbRcvChannel.FindString(ini.IniReadValue("DR206_H", "CHNode"));
                this.cmbRcvChannel.SelectedIndex = index;
                index = this.cmbSendChannel.FindString(ini.IniReadValue("DR206_H", "TXCH"));
                this.cmbSendChannel.SelectedIndex = index;
                index = this.cmbPtoPRate.FindString(ini.IniReadValue("DR206_H", "SPDNode"));
                this.cmbPtoPRate.SelectedIndex = index;
                this.txtTaAddress.Text = ini.IniReadValue("DR206_H", "ADDR");
                index = this.cmbPtoPPwr.FindString(ini.IniReadValue("DR206_H", "PWRNode"));
                this.cmbPtoPPwr.SelectedIndex = index;
                val = ini.IniReadValue("DR206_H", "FECNode");

                if (val == "ON")
                {
                    this.rdbtnPToPFECOpen.Checked = true;
                }
                else if (val == "OFF")
                {
                    this.rdbtnPToPFECClose.Checked = true;
                }

                val = ini.IniReadValue("DR206_H", "LBT");

                if (val == "ON")
                {
                    this.rdbLBTOpen.Checked = true;
                }
                else if (val == "OFF")
                {
                    this.rdbLBTClose.Checked = true;
                }

                // An entry such as "AB,xyz" splits into ["AB","xyz"]: the first part fills the
                // text box and the second is looked up in the style combo.
                String[] vals = ini.IniReadValue("DR206_H", "MCU").Split(new Char[] { ',' });

                if (vals.Length >= 2)
                {
                    txt210WakeUpData.Text = vals[0];
                    index = cmb210WakeUpStyle.FindString(vals[1]);
                    cmb210WakeUpStyle.SelectedIndex = index;
                }

                this.txtSPTimeout.Text = ini.IniReadValue("DR206_H", "UARTFT");
                // A missing or malformed UART entry splits into fewer than five parts, so all five
                // serial combos keep their current selections.
                String[] ss = ini.IniReadValue("DR206_H", "UART").Split(new Char[] { ',' });

                // The array indexes 0 to 4 follow the field order that ExportParams writes.
                if (ss.Length == 5)
                {
                    this.cmbBaudRate.SelectedIndex = this.cmbBaudRate.FindString(ss[0]);
                    this.cmbData.SelectedIndex = this.cmbData.FindString(ss[1]);
                    this.cmbStop.SelectedIndex = this.cmbStop.FindString(ss[2]);
                    this.cmbCheck.SelectedIndex = this.cmbCheck.FindString(ss[3]);
                    this.cmbFlow.SelectedIndex = this.cmbFlow.FindString(ss[4]);
                }

                val = ini.IniReadValue("DR206_H", "WMODENode2");

                if (val == "TRANS")
                {
                    this.rdbtnPPTran.Checked = true;
                }
                else if (val == "FP")
                {
                    this.rdbtnPPFixPoint.Checked = true;
                }
                else if (val == "MS")
                {
                    this.rdbtnPPMasterSlave.Checked = true;
                }

                // Any value other than "0", including an empty one, checks rdbtnPPMaster.
                val = ini.IniReadValue("DR206_H", "TMODENode2");

                if (val == "0")
                {
                    this.rdbtnPPSlave.Checked = true;
                }
                else
                {
                    this.rdbtnPPMaster.Checked = true;
                }

                val = ini.IniReadValue("DR206_H", "PMODENode2");

                if (val == "RUN")
                {
                    this.rdbtnPPRUN.Checked = true;
                }
                else if (val == "WU")
                {
                    this.rdbtnPPWU.Checked = true;
                }

                val = ini.IniReadValue("DR206_H", "WTMNode2");
                this.txtPPWakeupTime.Text = val;
                val = ini.IniReadValue("DR206_H", "SPDNode2");
                this.cmbPPRate.SelectedIndex = this.cmbPPRate.FindString(val);
                val = ini.IniReadValue("DR206_H", "CHNode2");
                // The receive channel is restored by assigning Text directly rather than by a
                // FindString lookup like the neighbouring combos.
                this.cmbPPRcbCH.Text = val;
                val = ini.IniReadValue("DR206_H", "PWRNode2");
                this.cmbPPPower.SelectedIndex = this.cmbPPPower.FindString(val);
                val = ini.IniReadValue("DR206_H", "ADDRNode2");
                this.txtPPDesAddr.Text = val;
                val = ini.IniReadValue("DR206_H", "FECNode2");
                this.cmbPPForCoError.SelectedIndex = this.cmbPPForCoError.FindString(val);

                val = ini.IniReadValue("DR206_H", "LBTNode2");

                // Any value other than ON, including a missing key, checks the close button.
                if (val == "ON")
                {
                    this.rdbtnPPLBTOpen.Checked = true;
                }
                else
                {
                    this.rdbtnPPLBTClose.Checked = true;
                }

                val = ini.IniReadValue("DR206_H", "UARTFTNode2");
                this.txtPPSpInterval.Text = val;
                ss = ini.IniReadValue("DR206_H", "UARTNode2").Split(new Char[] { ',' });

                if (ss.Length == 5)
                {
                    this.cmbPPBaudRate.SelectedIndex = this.cmbBaudRate.FindString(ss[0]);
                    this.cmbPPDate.SelectedIndex = this.cmbData.FindString(ss[1]);
                    this.cmbPPStop.SelectedIndex = this.cmbStop.FindString(ss[2]);
                    this.cmbPPCheck.SelectedIndex = this.cmbCheck.FindString(ss[3]);
                    this.cmbPPFlowCon.SelectedIndex = this.cmbPPFlowCon.FindString(ss[4]);
                }

                val = ini.IniReadValue("DR206_H", "UARTRESENDNode2");
                // An empty or non-numeric value makes Int32.Parse throw, which ends the import. A
                // number outside the combo's range also throws when it is assigned to
                // SelectedIndex.
                this.cmbResendNum.SelectedIndex = Int32.Parse(val);

                val = ini.IniReadValue("DR206_H", "FDMODENode2");

                if (val == "ON")
                {
                    this.rdbtnUpDownOpen.Checked = true;
                }
                else
                {
                    this.rdbtnUpDownClose.Checked = true;
                }

                val = ini.IniReadValue("DR206_H", "TXCHNode2");
                this.txtPPSendCh.Text = val;

                val = ini.IniReadValue("DR206_H", "SENDOKNode2");

                if (val == "1")
                {
                    this.rdbtnSendOkOpen.Checked = true;
                }
                else
                {
                    this.rdbtnSendOkClose.Checked = true;
                }

                val = ini.IniReadValue("DR206_H", "MTUNode2");
                this.cmbLoRaPack.SelectedIndex = this.cmbLoRaPack.FindString(val);
                val = ini.IniReadValue("DR206_H", "DATAMODENode2");
                // The raw index is passed straight back to SelectedIndex. It must be within the
                // item count, or -1.
                this.cmbAddData.SelectedIndex = Int32.Parse(val);
                val = ini.IniReadValue("DR206_H", "RFTONode2");
                this.txtNoDataRestart.Text = val;

                val = ini.IniReadValue("DR206_H", "RELAYNode2");

                if (val == "1")
                {
                    this.rdbtnRelayOpen.Checked = true;
                }
                else
                {
                    this.rdbtnRelayClose.Checked = true;
                }

                val = ini.IniReadValue("DR206_H", "RELAYGIDNode2");
                this.txtRelayGID.Text = val;
                val = ini.IniReadValue("DR206_H", "RELAYPULENode2");
                // Exactly two parts are needed. For example, "5,9" sets rule 1 to "5" and rule 2
                // to "9". Any other count leaves both rule boxes unchanged.
                string[] relayRules = val.Split(new char[] { ',' });
                if (relayRules.Length == 2)
                {
                    txtRelayRule1.Text = relayRules[0];
                    txtRelayRule2.Text = relayRules[1];
                }

                val = ini.IniReadValue("DR206_H", "LORACSQNode2");

                // The mapping is 0 → off and 1 → RSSI. Any other value, including an empty one,
                // selects SNR.
                if (val == "0")
                {
                    this.rdbtnRssiClose.Checked = true;
                }
                else if (val == "1")
                {
                    this.rdbtnRssi.Checked = true;
                }
                else
                {
                    this.rdbtnSNR.Checked = true;
                }
                // The handlers are reattached only after every control is loaded, so they run
                // again on later user changes.
                this.cmbChannel220.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                this.cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                this.cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            }
            catch (Exception e)
            {
                // The same handlers are reattached on failure, so an error partway through the
                // import still leaves the channel combos responding to user changes.
                this.cmbChannel220.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                this.cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                this.cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                MessageBox.Show(e.Message);
            }
        }
    }
}
