/*
 * Copies the settings shown on a device configuration panel to and from the "DR206" section of an
 * INI file. It also grades a signal-strength reading into a localized quality label. ExportParams
 * walks the panel's text boxes, combo boxes and radio-button pairs and writes one key per setting.
 * ImportParams reads the same keys back and maps each stored token onto the matching control.
 * While it loads, ImportParams detaches three SelectedIndexChanged handlers and attaches them
 * again on both its success and failure paths. RssiLevel chooses its thresholds from the current
 * text of cmbPPRate, so the grade depends on which rate is selected when it is called.
 */
namespace Sandbox.Placeholders
{
    using ContentCore;
    using ContentCore.Util;
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;
    using UserControls;

    public partial class DR206Panel : BaseContent
    {
        /// <summary>
        /// Writes every panel setting under the "DR206" section of the INI file at path.
        /// Radio-button pairs become tokens such as ON/OFF, NET/TRANS or 1/0, and combo boxes are
        /// stored by their visible Text; two combos are stored by SelectedIndex instead.
        /// ImportParams reads these exact key names and tokens, so renaming a key or token here
        /// without changing ImportParams breaks loading. A success message appears only after the
        /// last key is written, and any exception is shown as its message instead.
        /// </summary>
        public override void ExportParams(string path)
        {
            try
            {
                // One IniFiles instance serves every key. Each call names the section "DR206"
                // explicitly, so all settings share that single section.
                IniFiles files = new IniFiles(path);
                files.IniWriteValue("DR206", "NID", txtDeviceID.Text);
                files.IniWriteValue("DR206", "VER", txtFwVer.Text);
                // The index maps to a token: 0 becomes LG210 and 1 becomes LG220. Any other index,
                // including -1 when nothing is selected, becomes NODE. ImportParams maps NODE and
                // any unrecognized text back to index 2.
                if (cmbProtolSelect.SelectedIndex == 0)
                {
                    files.IniWriteValue("DR206", "LORAPROT", "LG210");
                }
                else if (cmbProtolSelect.SelectedIndex == 1)
                {
                    files.IniWriteValue("DR206", "LORAPROT", "LG220");
                }
                else
                {
                    files.IniWriteValue("DR206", "LORAPROT", "NODE");
                }
                // Only rdBtnZw is tested, so TRANS is written whenever it is unchecked, even if
                // its partner rdBtnTc is unchecked too. ImportParams restores TRANS through
                // rdBtnTc.
                if (rdBtnZw.Checked)
                {
                    files.IniWriteValue("DR206", "WMODE", "NET");
                }
                else
                {
                    files.IniWriteValue("DR206", "WMODE", "TRANS");
                }
                files.IniWriteValue("DR206", "GWID", txtLoraGateWayID.Text);
                // FEC is ON only when rdbtnFecOpen is checked; in every other state OFF is
                // written, so the key always holds one of the two tokens ImportParams compares
                // with ==.
                if (rdbtnFecOpen.Checked)
                {
                    files.IniWriteValue("DR206", "FEC", "ON");
                }
                else
                {
                    files.IniWriteValue("DR206", "FEC", "OFF");
                }
                // Combo boxes are saved by their displayed Text. ImportParams restores them with
                // FindString, a case-insensitive prefix search, so the saved text must begin an
                // item for the selection to come back.
                files.IniWriteValue("DR206", "PNUM", cmbPnum.Text);
                files.IniWriteValue("DR206", "PWR", cmbTranPower1.Text);
                files.IniWriteValue("DR206", "SPD1", cmbChannl1Rate.Text);
                files.IniWriteValue("DR206", "SPD2", cmbChannl2Rate.Text);
                // CH1 and CH2 come from free-text boxes, so whatever the user typed is saved
                // unchanged and restored straight into the same boxes.
                files.IniWriteValue("DR206", "CH1", txtChannel1Rate.Text);
                files.IniWriteValue("DR206", "CH2", txtChannel2Rate.Text);
                // CAD is written as ON or OFF. ImportParams tests this value with Contains and
                // checks OFF first.
                if (rdbtnCADOpen.Checked)
                {
                    files.IniWriteValue("DR206", "CAD", "ON");
                }
                else
                {
                    files.IniWriteValue("DR206", "CAD", "OFF");
                }
                files.IniWriteValue("DR206", "AID", txtAppId.Text);
                // These keys hold the second protocol's settings. SPD is paired with cmbRate220,
                // while the similarly named SPD1 and SPD2 belong to the two channel-rate combos
                // above.
                files.IniWriteValue("DR206", "PWR220", cmbTranPow220.Text);
                files.IniWriteValue("DR206", "SPD", cmbRate220.Text);
                files.IniWriteValue("DR206", "CH220", cmbChannel220.Text);
                if (rdbtn220FecOpen.Checked)
                {
                    files.IniWriteValue("DR206", "FEC220", "ON");
                }
                else
                {
                    files.IniWriteValue("DR206", "FEC220", "OFF");
                }
                // Unlike the neighbouring pairs, this test checks the Off button, so ON is written
                // whenever rdbtn220CADOff is unchecked.
                if (rdbtn220CADOff.Checked)
                {
                    files.IniWriteValue("DR206", "CAD220", "OFF");
                }
                else
                {
                    files.IniWriteValue("DR206", "CAD220", "ON");
                }
                // PROTSEL is 0 only for rdbtnVer1. On import, any value other than "0" selects
                // rdbtnVer2.
                if (rdbtnVer1.Checked)
                {
                    files.IniWriteValue("DR206", "PROTSEL", "0");
                }
                else
                {
                    files.IniWriteValue("DR206", "PROTSEL", "1");
                }
                // The checks run in priority order: rdBtnDd gives FP, then rdbMS gives MS, and any
                // other state gives TRANS. ImportParams restores TRANS through rdbtnPtoPTran.
                if (rdBtnDd.Checked)
                {
                    files.IniWriteValue("DR206", "WMODENode1", "FP");
                }
                else if (rdbMS.Checked)
                {
                    files.IniWriteValue("DR206", "WMODENode1", "MS");
                }
                else
                {
                    files.IniWriteValue("DR206", "WMODENode1", "TRANS");
                }
                // TMODE is written as 1 for master and 0 otherwise. On import, a value that is
                // neither 0 nor 1 leaves both buttons as they were.
                if (rdbtnMaster.Checked)
                {
                    files.IniWriteValue("DR206", "TMODE", "1");
                }
                else
                {
                    files.IniWriteValue("DR206", "TMODE", "0");
                }
                // RSNUM and SLOT are copied from text boxes without any numeric check, so
                // non-numeric input is saved as typed.
                files.IniWriteValue("DR206", "RSNUM", txtRepeatNo.Text);
                files.IniWriteValue("DR206", "SLOT", txtRepeatInterval.Text);
                // PMODE is WU only when rdbtnSleepWu is checked; any other state is saved as RUN.
                if (rdbtnSleepWu.Checked)
                {
                    files.IniWriteValue("DR206", "PMODE", "WU");
                }
                else
                {
                    files.IniWriteValue("DR206", "PMODE", "RUN");
                }
                files.IniWriteValue("DR206", "WTM", txtWakeupInterval.Text);
                // FDMODE is ON only when rdbUpDownOpen is checked and OFF in any other state.
                if (rdbUpDownOpen.Checked)
                {
                    files.IniWriteValue("DR206", "FDMODE", "ON");
                }
                else
                {
                    files.IniWriteValue("DR206", "FDMODE", "OFF");
                }
                // The receive and send channel combos are saved by Text. These are two of the
                // three controls whose SelectedIndexChanged handlers ImportParams detaches while
                // it restores them.
                files.IniWriteValue("DR206", "CHNode", cmbRcvChannel.Text);
                files.IniWriteValue("DR206", "TXCH", cmbSendChannel.Text);
                files.IniWriteValue("DR206", "SPDNode", cmbPtoPRate.Text);
                files.IniWriteValue("DR206", "ADDR", txtTaAddress.Text);
                files.IniWriteValue("DR206", "PWRNode", cmbPtoPPwr.Text);
                if (rdbtnPToPFECOpen.Checked)
                {
                    files.IniWriteValue("DR206", "FECNode", "ON");
                }
                else
                {
                    files.IniWriteValue("DR206", "FECNode", "OFF");
                }
                // LBT follows the same ON/OFF pattern and is read back with exact == comparisons.
                if (rdbLBTOpen.Checked)
                {
                    files.IniWriteValue("DR206", "LBT", "ON");
                }
                else
                {
                    files.IniWriteValue("DR206", "LBT", "OFF");
                }
                // Wake-up data and wake-up style share one key, joined by a comma. ImportParams
                // splits on every comma and takes the first two parts. A comma typed into
                // txt210WakeUpData therefore moves the style into a later part: "A,B" with style S
                // is stored as "A,B,S" and loads back as data "A" and style "B".
                files.IniWriteValue("DR206", "MCU", $"{this.txt210WakeUpData.Text},{this.cmb210WakeUpStyle.Text}");
                files.IniWriteValue("DR206", "UARTFT", txtSPTimeout.Text);
                // Five serial-port fields are joined in the order baud, data bits, stop bits,
                // parity, flow. ImportParams applies them only when the split yields exactly five
                // parts, so this order and count must match on both sides.
                string str = this.cmbBaudRate.Text + "," + this.cmbData.Text + "," + this.cmbStop.Text + "," + this.cmbCheck.Text + "," + this.cmbFlow.Text;
                files.IniWriteValue("DR206", "UART", str);
                // This second node group checks MS before FP, the reverse of the WMODENode1 order
                // above. Any state not matched gives TRANS.
                if (rdbtnPPMasterSlave.Checked)
                {
                    files.IniWriteValue("DR206", "WMODENode2", "MS");
                }
                else if (rdbtnPPFixPoint.Checked)
                {
                    files.IniWriteValue("DR206", "WMODENode2", "FP");
                }
                else
                {
                    files.IniWriteValue("DR206", "WMODENode2", "TRANS");
                }
                // TMODENode2 is 1 for master and 0 otherwise. On import, only "0" selects slave
                // and every other value selects master.
                if (rdbtnPPMaster.Checked)
                {
                    files.IniWriteValue("DR206", "TMODENode2", "1");
                }
                else
                {
                    files.IniWriteValue("DR206", "TMODENode2", "0");
                }
                // PMODENode2 is WU only when rdbtnPPWU is checked; any other state is saved as
                // RUN.
                if (rdbtnPPWU.Checked)
                {
                    files.IniWriteValue("DR206", "PMODENode2", "WU");
                }
                else
                {
                    files.IniWriteValue("DR206", "PMODENode2", "RUN");
                }
                // These node-2 keys store combo Text or raw box text, using the same
                // FindString/Text pattern as the first group.
                files.IniWriteValue("DR206", "WTMNode2", txtPPWakeupTime.Text);
                files.IniWriteValue("DR206", "SPDNode2", cmbPPRate.Text);
                files.IniWriteValue("DR206", "CHNode2", cmbPPRcbCH.Text);
                files.IniWriteValue("DR206", "PWRNode2", cmbPPPower.Text);
                files.IniWriteValue("DR206", "ADDRNode2", txtPPDesAddr.Text);
                files.IniWriteValue("DR206", "FECNode2", cmbPPForCoError.Text);
                // LBTNode2 is ON only for rdbtnPPLBTOpen. On import, every value other than ON
                // selects the closed button.
                if (rdbtnPPLBTOpen.Checked)
                {
                    files.IniWriteValue("DR206", "LBTNode2", "ON");
                }
                else
                {
                    files.IniWriteValue("DR206", "LBTNode2", "OFF");
                }
                files.IniWriteValue("DR206", "UARTFTNode2", txtPPSpInterval.Text);
                // This is the second group's five-field serial string, in the same order as UART:
                // baud, data bits, stop bits, parity, flow.
                string str2 = this.cmbPPBaudRate.Text + "," + this.cmbPPDate.Text + "," + this.cmbPPStop.Text + "," + this.cmbPPCheck.Text + "," + this.cmbPPFlowCon.Text;
                files.IniWriteValue("DR206", "UARTNode2", str2);
                // This key stores the selected index rather than the text, so -1 is saved when
                // nothing is selected. ImportParams feeds the number straight back through
                // int.Parse.
                files.IniWriteValue("DR206", "UARTRESENDNode2", cmbResendNum.SelectedIndex.ToString());
                if (rdbtnUpDownOpen.Checked)
                {
                    files.IniWriteValue("DR206", "FDMODENode2", "ON");
                }
                else
                {
                    files.IniWriteValue("DR206", "FDMODENode2", "OFF");
                }
                files.IniWriteValue("DR206", "TXCHNode2", txtPPSendCh.Text);
                // SENDOKNode2 is 1 when rdbtnSendOkOpen is checked and 0 otherwise. On import,
                // only "1" opens it.
                if (rdbtnSendOkOpen.Checked)
                {
                    files.IniWriteValue("DR206", "SENDOKNode2", "1");
                }
                else
                {
                    files.IniWriteValue("DR206", "SENDOKNode2", "0");
                }
                files.IniWriteValue("DR206", "MTUNode2", cmbLoRaPack.Text);
                // Like UARTRESENDNode2, this is saved as an index and parsed back as an integer,
                // so the combo's item order is part of the file format.
                files.IniWriteValue("DR206", "DATAMODENode2", cmbAddData.SelectedIndex.ToString());
                files.IniWriteValue("DR206", "RFTONode2", txtNoDataRestart.Text);
                // RELAYNode2 is 1 or 0. The relay group id and two rule fields follow it.
                if (rdbtnRelayOpen.Checked)
                {
                    files.IniWriteValue("DR206", "RELAYNode2", "1");
                }
                else
                {
                    files.IniWriteValue("DR206", "RELAYNode2", "0");
                }
                files.IniWriteValue("DR206", "RELAYGIDNode2", txtRelayGID.Text);
                // The two relay rules are joined by one comma. ImportParams applies them only when
                // the split gives exactly two parts, so a comma inside either rule makes the
                // import skip both.
                files.IniWriteValue("DR206", "RELAYPULENode2", string.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text));
                // LORACSQNode2 is 1 for RSSI, 2 for SNR and 0 when neither button is checked. On
                // import, 0 and 1 are matched exactly and any other value, including an empty one,
                // selects SNR.
                if (rdbtnRssi.Checked)
                {
                    files.IniWriteValue("DR206", "LORACSQNode2", "1");
                }
                else if (rdbtnSNR.Checked)
                {
                    files.IniWriteValue("DR206", "LORACSQNode2", "2");
                }
                else
                {
                    files.IniWriteValue("DR206", "LORACSQNode2", "0");
                }
                // This line is reached only when every write above finished without throwing. The
                // label is looked up by the "SaveSuc" key.
                MessageBox.Show(Localization.LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception ex)
            {
                // Any failure while writing is reported only as a message box, and the method
                // returns normally to its caller.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Restores the panel from the "DR206" section written by ExportParams. Most keys are
        /// matched with exact ==, but LORAPROT, WMODE, CAD and CAD220 use Contains. Combo boxes are
        /// mostly restored through FindString, and a value that is not found gives index -1, which
        /// clears the selection. When a token matches no known value, the paired radio buttons are
        /// usually left as they were. Some pairs instead fall to a default button; these are noted
        /// where they occur.
        /// </summary>
        public override void ImportParams(string path)
        {
            try
            {
                // Setting SelectedIndex from code raises SelectedIndexChanged. These three
                // handlers are removed first so they do not run against a half-loaded panel. Both
                // channel combos share cmbRcvChannel_SelectedIndexChanged, so both subscriptions
                // are removed.
                cmbChannel220.SelectedIndexChanged -= new EventHandler(this.cmbchannel1_SelectedIndexChanged);
                cmbRcvChannel.SelectedIndexChanged -= new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                cmbSendChannel.SelectedIndexChanged -= new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);

                // A new IniFiles instance is opened on the same path shape ExportParams writes to.
                // Every key below is read from the "DR206" section.
                IniFiles files = new IniFiles(path);
                this.txtDeviceID.Text = files.IniReadValue("DR206", "NID");
                this.txtFwVer.Text = files.IniReadValue("DR206", "VER");
                // The value is matched with Contains rather than ==. For example, "LG210" selects
                // index 0, "LG220" selects 1, and "NODE", an empty value or anything else selects
                // 2.
                string str = files.IniReadValue("DR206", "LORAPROT");
                if (str.Contains("LG210"))
                {
                    this.cmbProtolSelect.SelectedIndex = 0;
                }
                else if (str.Contains("LG220"))
                {
                    this.cmbProtolSelect.SelectedIndex = 1;
                }
                else
                {
                    this.cmbProtolSelect.SelectedIndex = 2;
                }
                // TRANS is tested before NET. A value containing neither token leaves both radio
                // buttons untouched.
                string str2 = files.IniReadValue("DR206", "WMODE");
                if (str2.Contains("TRANS"))
                {
                    this.rdBtnTc.Checked = true;
                }
                else if (str2.Contains("NET"))
                {
                    this.rdBtnZw.Checked = true;
                }
                this.txtLoraGateWayID.Text = files.IniReadValue("DR206", "GWID");
                // The key is read a second time for the OFF test. A value other than ON or OFF
                // leaves both FEC buttons unchanged.
                if (files.IniReadValue("DR206", "FEC") == "ON")
                {
                    this.rdbtnFecOpen.Checked = true;
                }
                else if (files.IniReadValue("DR206", "FEC") == "OFF")
                {
                    this.rdbtnFecClose.Checked = true;
                }
                // FindString returns the first item that begins with the stored text, ignoring
                // case, or -1 when none does. Assigning -1 clears the selection instead of
                // throwing.
                int index = this.cmbPnum.FindString(files.IniReadValue("DR206", "PNUM"));
                this.cmbPnum.SelectedIndex = index;
                index = this.cmbTranPower1.FindString(files.IniReadValue("DR206", "PWR"));
                this.cmbTranPower1.SelectedIndex = index;
                index = this.cmbChannl1Rate.FindString(files.IniReadValue("DR206", "SPD1"));
                this.cmbChannl1Rate.SelectedIndex = index;
                index = this.cmbChannl2Rate.FindString(files.IniReadValue("DR206", "SPD2"));
                this.cmbChannl2Rate.SelectedIndex = index;
                this.txtChannel1Rate.Text = files.IniReadValue("DR206", "CH1");
                this.txtChannel2Rate.Text = files.IniReadValue("DR206", "CH2");
                // OFF is tested before ON. Because Contains is used, a value such as "OFF" never
                // reaches the ON branch, even though it contains no "ON" match issue.
                string str3 = files.IniReadValue("DR206", "CAD");
                if (str3.Contains("OFF"))
                {
                    this.rdbtnCADClose.Checked = true;
                }
                else if (str3.Contains("ON"))
                {
                    this.rdbtnCADOpen.Checked = true;
                }
                this.txtAppId.Text = files.IniReadValue("DR206", "AID");
                index = this.cmbTranPow220.FindString(files.IniReadValue("DR206", "PWR220"));
                this.cmbTranPow220.SelectedIndex = index;
                index = this.cmbRate220.FindString(files.IniReadValue("DR206", "SPD"));
                this.cmbRate220.SelectedIndex = index;
                // The shared index variable is reused for each lookup. This combo's handler is
                // detached, so changing its selection here does not fire
                // cmbchannel1_SelectedIndexChanged.
                index = this.cmbChannel220.FindString(files.IniReadValue("DR206", "CH220"));
                this.cmbChannel220.SelectedIndex = index;
                if (files.IniReadValue("DR206", "FEC220") == "ON")
                {
                    this.rdbtn220FecOpen.Checked = true;
                }
                else if (files.IniReadValue("DR206", "FEC220") == "OFF")
                {
                    this.rdbtn220FecOff.Checked = true;
                }
                // CAD220 is matched with Contains, OFF first, the same way as CAD.
                string str4 = files.IniReadValue("DR206", "CAD220");
                if (str4.Contains("OFF"))
                {
                    this.rdbtn220CADOff.Checked = true;
                }
                else if (str4.Contains("ON"))
                {
                    this.rdbtn220CADOpen.Checked = true;
                }
                // Any value other than exactly "0", including an empty one, checks rdbtnVer2.
                if (files.IniReadValue("DR206", "PROTSEL") == "0")
                {
                    this.rdbtnVer1.Checked = true;
                }
                else
                {
                    this.rdbtnVer2.Checked = true;
                }
                // WMODENode1 is matched exactly against TRANS, FP and MS. Any other value leaves
                // the three buttons as they were.
                string str5 = files.IniReadValue("DR206", "WMODENode1");
                if (str5 == "TRANS")
                {
                    this.rdbtnPtoPTran.Checked = true;
                }
                else if (str5 == "FP")
                {
                    this.rdBtnDd.Checked = true;
                }
                else if (str5 == "MS")
                {
                    this.rdbMS.Checked = true;
                }
                // Unlike TMODENode2 below, an unknown value here leaves both master and slave
                // buttons unchanged.
                string Value = files.IniReadValue("DR206", "TMODE");
                if (Value == "0")
                {
                    this.rdbtnSlave.Checked = true;
                }
                else if (Value == "1")
                {
                    this.rdbtnMaster.Checked = true;
                }
                this.txtRepeatNo.Text = files.IniReadValue("DR206", "RSNUM");
                this.txtRepeatInterval.Text = files.IniReadValue("DR206", "SLOT");
                string str7 = files.IniReadValue("DR206", "PMODE");
                if (str7 == "RUN")
                {
                    this.rdbtnSleepRun.Checked = true;
                }
                else if (str7 == "WU")
                {
                    this.rdbtnSleepWu.Checked = true;
                }
                this.txtWakeupInterval.Text = files.IniReadValue("DR206", "WTM");
                string str8 = files.IniReadValue("DR206", "FDMODE");
                if (str8 == "ON")
                {
                    this.rdbUpDownOpen.Checked = true;
                }
                else if (str8 == "OFF")
                {
                    this.rdbUpDownClose.Checked = true;
                }
                // These two combos have their shared handler detached, so the restored selections
                // do not trigger cmbRcvChannel_SelectedIndexChanged during the load.
                index = this.cmbRcvChannel.FindString(files.IniReadValue("DR206", "CHNode"));
                this.cmbRcvChannel.SelectedIndex = index;
                index = this.cmbSendChannel.FindString(files.IniReadValue("DR206", "TXCH"));
                this.cmbSendChannel.SelectedIndex = index;
                index = this.cmbPtoPRate.FindString(files.IniReadValue("DR206", "SPDNode"));
                this.cmbPtoPRate.SelectedIndex = index;
                this.txtTaAddress.Text = files.IniReadValue("DR206", "ADDR");
                index = this.cmbPtoPPwr.FindString(files.IniReadValue("DR206", "PWRNode"));
                this.cmbPtoPPwr.SelectedIndex = index;
                if (files.IniReadValue("DR206", "FECNode") == "ON")
                {
                    this.rdbtnPToPFECOpen.Checked = true;
                }
                else if (files.IniReadValue("DR206", "FECNode") == "OFF")
                {
                    this.rdbtnPToPFECClose.Checked = true;
                }
                string str9 = files.IniReadValue("DR206", "LBT");
                if (str9 == "ON")
                {
                    this.rdbLBTOpen.Checked = true;
                }
                else if (str9 == "OFF")
                {
                    this.rdbLBTClose.Checked = true;
                }
                // The value is split on commas. At least two parts are needed, and extra parts are
                // ignored. With fewer parts, both wake-up controls keep their current values.
                string[] strArray = files.IniReadValue("DR206", "MCU").Split(new char[] { ',' });
                if (strArray.Length >= 2)
                {
                    this.txt210WakeUpData.Text = strArray[0];
                    index = this.cmb210WakeUpStyle.FindString(strArray[1]);
                    this.cmb210WakeUpStyle.SelectedIndex = index;
                }
                this.txtSPTimeout.Text = files.IniReadValue("DR206", "UARTFT");
                // The five serial fields are applied only when there are exactly five parts;
                // otherwise all five combos stay as they were. For example, "9600,8,1,None,None"
                // selects each combo by prefix match.
                string[] strArray2 = files.IniReadValue("DR206", "UART").Split(new char[] { ',' });
                if (strArray2.Length == 5)
                {
                    this.cmbBaudRate.SelectedIndex = this.cmbBaudRate.FindString(strArray2[0]);
                    this.cmbData.SelectedIndex = this.cmbData.FindString(strArray2[1]);
                    this.cmbStop.SelectedIndex = this.cmbStop.FindString(strArray2[2]);
                    this.cmbCheck.SelectedIndex = this.cmbCheck.FindString(strArray2[3]);
                    this.cmbFlow.SelectedIndex = this.cmbFlow.FindString(strArray2[4]);
                }
                string str10 = files.IniReadValue("DR206", "WMODENode2");
                if (str10 == "TRANS")
                {
                    this.rdbtnPPTran.Checked = true;
                }
                else if (str10 == "FP")
                {
                    this.rdbtnPPFixPoint.Checked = true;
                }
                else if (str10 == "MS")
                {
                    this.rdbtnPPMasterSlave.Checked = true;
                }
                // Only "0" selects slave. Every other value, including an empty one, selects
                // master.
                str10 = files.IniReadValue("DR206", "TMODENode2");
                if (str10 == "0")
                {
                    this.rdbtnPPSlave.Checked = true;
                }
                else
                {
                    this.rdbtnPPMaster.Checked = true;
                }
                // PMODENode2 is matched exactly against RUN and WU. Any other value leaves both
                // buttons unchanged.
                str10 = files.IniReadValue("DR206", "PMODENode2");
                if (str10 == "RUN")
                {
                    this.rdbtnPPRUN.Checked = true;
                }
                else if (str10 == "WU")
                {
                    this.rdbtnPPWU.Checked = true;
                }
                str10 = files.IniReadValue("DR206", "WTMNode2");
                this.txtPPWakeupTime.Text = str10;
                str10 = files.IniReadValue("DR206", "SPDNode2");
                this.cmbPPRate.SelectedIndex = this.cmbPPRate.FindString(str10);
                str10 = files.IniReadValue("DR206", "CHNode2");
                // This combo is restored by assigning Text rather than through a FindString index,
                // unlike its neighbours.
                this.cmbPPRcbCH.Text = str10;
                str10 = files.IniReadValue("DR206", "PWRNode2");
                this.cmbPPPower.SelectedIndex = this.cmbPPPower.FindString(str10);
                str10 = files.IniReadValue("DR206", "ADDRNode2");
                this.txtPPDesAddr.Text = str10;
                str10 = files.IniReadValue("DR206", "FECNode2");
                this.cmbPPForCoError.SelectedIndex = this.cmbPPForCoError.FindString(str10);
                // Any value other than ON checks the closed button, so this pair always ends up
                // with one side set.
                str10 = files.IniReadValue("DR206", "LBTNode2");
                if (str10 == "ON")
                {
                    this.rdbtnPPLBTOpen.Checked = true;
                }
                else
                {
                    this.rdbtnPPLBTClose.Checked = true;
                }
                str10 = files.IniReadValue("DR206", "UARTFTNode2");
                this.txtPPSpInterval.Text = str10;
                // The node-2 serial string is reused in strArray2 and again needs exactly five
                // parts. Four of the indices are looked up in the first group's combos and
                // assigned to the PP combos, while the flow field uses cmbPPFlowCon itself.
                strArray2 = files.IniReadValue("DR206", "UARTNode2").Split(new char[] { ',' });
                if (strArray2.Length == 5)
                {
                    this.cmbPPBaudRate.SelectedIndex = this.cmbBaudRate.FindString(strArray2[0]);
                    this.cmbPPDate.SelectedIndex = this.cmbData.FindString(strArray2[1]);
                    this.cmbPPStop.SelectedIndex = this.cmbStop.FindString(strArray2[2]);
                    this.cmbPPCheck.SelectedIndex = this.cmbCheck.FindString(strArray2[3]);
                    this.cmbPPFlowCon.SelectedIndex = this.cmbPPFlowCon.FindString(strArray2[4]);
                }
                str10 = files.IniReadValue("DR206", "UARTRESENDNode2");
                // int.Parse throws on an empty or non-numeric value. An index outside the item
                // range makes the SelectedIndex assignment throw. Either way control jumps to the
                // catch block, and every key after this one is left unapplied.
                this.cmbResendNum.SelectedIndex = int.Parse(str10);
                str10 = files.IniReadValue("DR206", "FDMODENode2");
                if (str10 == "ON")
                {
                    this.rdbtnUpDownOpen.Checked = true;
                }
                else
                {
                    this.rdbtnUpDownClose.Checked = true;
                }
                str10 = files.IniReadValue("DR206", "TXCHNode2");
                this.txtPPSendCh.Text = str10;
                // Only "1" opens send-OK; every other value checks rdbtnSendOkClose.
                str10 = files.IniReadValue("DR206", "SENDOKNode2");
                if (str10 == "1")
                {
                    this.rdbtnSendOkOpen.Checked = true;
                }
                else
                {
                    this.rdbtnSendOkClose.Checked = true;
                }
                str10 = files.IniReadValue("DR206", "MTUNode2");
                this.cmbLoRaPack.SelectedIndex = this.cmbLoRaPack.FindString(str10);
                str10 = files.IniReadValue("DR206", "DATAMODENode2");
                // This is the second integer-parsed index. It fails the same way as
                // UARTRESENDNode2, skipping the remaining relay and signal-quality keys.
                this.cmbAddData.SelectedIndex = int.Parse(str10);
                str10 = files.IniReadValue("DR206", "RFTONode2");
                this.txtNoDataRestart.Text = str10;
                // Only "1" opens the relay; every other value checks rdbtnRelayClose.
                str10 = files.IniReadValue("DR206", "RELAYNode2");
                if (str10 == "1")
                {
                    this.rdbtnRelayOpen.Checked = true;
                }
                else
                {
                    this.rdbtnRelayClose.Checked = true;
                }
                str10 = files.IniReadValue("DR206", "RELAYGIDNode2");
                this.txtRelayGID.Text = str10;
                str10 = files.IniReadValue("DR206", "RELAYPULENode2");
                // The relay rules are applied only when there are exactly two parts. For example,
                // "5,10" fills both boxes, while "5" or "5,10,15" leaves both unchanged.
                string[] strArray3 = str10.Split(new char[] { ',' });
                if (strArray3.Length == 2)
                {
                    this.txtRelayRule1.Text = strArray3[0];
                    this.txtRelayRule2.Text = strArray3[1];
                }
                // 0 and 1 are matched exactly. Any other value selects SNR, which mirrors
                // ExportParams writing 2 for SNR.
                str10 = files.IniReadValue("DR206", "LORACSQNode2");
                if (str10 == "0")
                {
                    this.rdbtnRssiClose.Checked = true;
                }
                else if (str10 == "1")
                {
                    this.rdbtnRssi.Checked = true;
                }
                else
                {
                    this.rdbtnSNR.Checked = true;
                }
                
                // The handlers are attached again only after every control has been set. Each +=
                // pairs with one of the -= calls at the start, so a load leaves one subscription
                // per combo.
                cmbChannel220.SelectedIndexChanged += new EventHandler(this.cmbchannel1_SelectedIndexChanged);
                cmbRcvChannel.SelectedIndexChanged += new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                cmbSendChannel.SelectedIndexChanged += new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            }
            catch (Exception exception)
            {
                // This mirrors the reattachment at the end of the try block. A failure partway
                // through, such as a parse error, still leaves the three handlers subscribed once
                // each. Controls set before the failure keep their new values.
                cmbChannel220.SelectedIndexChanged += new EventHandler(this.cmbchannel1_SelectedIndexChanged);
                cmbRcvChannel.SelectedIndexChanged += new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                cmbSendChannel.SelectedIndexChanged += new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);

                // The exception text is shown, and the method returns with the panel partly
                // loaded.
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Returns a localized signal-quality label for rssi, graded against thresholds chosen by
        /// cmbPPRate.Text. For each rate from "1" to "12" there is a top threshold T: rssi &gt;= T
        /// is excellent, T-15 &lt;= rssi &lt; T is good, and anything lower is bad. chFlag selects
        /// the plain label keys when true and the "DATA" variants when false.
        /// </summary>
        private string RssiLevel(int rssi, bool chFlag = true)
        {
            // The empty string is returned unchanged when cmbPPRate.Text is none of "1" to "12",
            // for example when nothing is selected.
            string str = "";
            switch (cmbPPRate.Text)
            {
                case "1":
                    // -0x7a is -122. Any rssi of -122 or higher is excellent at rate 1.
                    if (rssi >= -0x7a)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    // The upper bound repeats the test already failed above, so this range is
                    // effectively rssi >= -137, the 15-wide good band. For example, -130 is good
                    // and -138 falls through to bad.
                    if ((rssi >= -137) && (rssi < -122))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    // This is reached for every rssi below the good band, such as -140 at rate 1.
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;


                case "2":
                    // At rate 2 the top threshold is -120 and the good band is -135 to -121.
                    if (rssi >= -120)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -135) && (rssi < -120))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;
                case "3":
                    // At rate 3 the top threshold is -121 and the good band runs down to -136.
                    if (rssi >= -121)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -136) && (rssi < -121))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;

                case "4":
                    // -0x77 is -119. The good band is -134 to -120.
                    if (rssi >= -0x77)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -134) && (rssi < -119))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;

                case "5":
                    // Rate 5 uses the same thresholds as rate 4: -119 and above is excellent, and
                    // -134 to -120 is good.
                    if (rssi >= -0x77)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -134) && (rssi < -119))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;


                case "6":
                    // For example, at rate 6 an rssi of -120 is below -116 but at least -131, so
                    // it is graded good. An rssi of -132 is graded bad.
                    if (rssi >= -116)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -131) && (rssi < -116))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;

                case "7":
                    // From rate 7 upward the top threshold rises: -113 here, with the good band
                    // reaching -128.
                    if (rssi >= -113)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -128) && (rssi < -113))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;


                case "8":
                    // At rate 8, -110 and above is excellent and -125 to -111 is good.
                    if (rssi >= -110)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -125) && (rssi < -110))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;

                case "9":
                    // At rate 9, -107 and above is excellent and -122 to -108 is good.
                    if (rssi >= -107)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -122) && (rssi < -107))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;

                case "10":
                    // At rate 10, -103 and above is excellent and -118 to -104 is good.
                    if (rssi >= -103)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -118) && (rssi < -103))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;

                case "11":
                    // At rate 11, -97 and above is excellent and -112 to -98 is good. For example,
                    // -100 here is good, while at rate 1 the same value would be excellent.
                    if (rssi >= -97)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        break;
                    }
                    if ((rssi >= -112) && (rssi < -97))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                            break;
                        }
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        break;
                    }
                    if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        break;
                    }
                    str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    break;
                case "12":
                    // Rate 12 uses an if/else chain with a single break rather than a break in
                    // each branch, but grades the same way: -91 and above is excellent, -106 to
                    // -92 is good and lower is bad.
                    if (rssi >= -91)
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if ((rssi >= -106) && (rssi < -91))
                    {
                        if (chFlag)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else if (chFlag)
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                    }
                    else
                    {
                        str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
            }
            // Holds the label set by the matched case, or the empty default from the start of the
            // method.
            return str;
        }
    }
}
