/*
 * Saves the panel's settings to an INI file and loads them back, all under one "LG207" section,
 * and rates a received signal value as a localized quality label. ExportParams reads each control
 * and writes one key per setting. Text boxes and most combo boxes are stored as their display
 * text, radio groups as fixed tokens such as ON/OFF, 0/1, FP/MS/TRANS or WU/RUN, and a few combo
 * boxes as their numeric SelectedIndex. ImportParams reads the same keys in roughly the same order
 * and maps each one back onto its control, with three channel SelectedIndexChanged handlers
 * detached for the whole load and reattached on both the success and the failure path. Both
 * methods catch any exception and show its message, and export also confirms success. RssiLevel
 * picks its thresholds from the text of cmbPPRate.
 */
using System;
using Localization;
using System.Linq;
using System.Windows.Forms;
using ContentCore.Util;
using UserControls;

namespace LG207
{
    public partial class LG207Panel : ContentCore.BaseContent
    {
        /// <summary>
        /// Writes every setting as a key in the "LG207" section of the file at path, one
        /// IniWriteValue call per key. The calls run in a fixed order, and an exception from any of
        /// them skips every later write and goes straight to the catch.
        /// </summary>
        public override void ExportParams(string path)
        {
            try
            {
                var ini = new ContentCore.Util.IniFiles(path);
                ini.IniWriteValue("LG207", "NID", txtDeviceID.Text);
                ini.IniWriteValue("LG207", "VER", txtFwVer.Text);

                // Only index 0 (LG210) and index 1 (NODE) write a LORAPROT value, so with nothing
                // selected (index -1) no LORAPROT write happens. Import treats any value not
                // containing "LG210" as index 1.
                if (cmbProtolSelect.SelectedIndex == 0)
                {
                    ini.IniWriteValue("LG207", "LORAPROT", "LG210");
                }
                else if (cmbProtolSelect.SelectedIndex == 1)
                {
                    ini.IniWriteValue("LG207", "LORAPROT", "NODE");
                }

                // Any state other than rdBtnZw checked is written as TRANS. Import maps TRANS back
                // to rdBtnTc and NET back to rdBtnZw.
                if (rdBtnZw.Checked)
                {
                    ini.IniWriteValue("LG207", "WMODE", "NET");
                }
                else
                {
                    ini.IniWriteValue("LG207", "WMODE", "TRANS");
                }

                ini.IniWriteValue("LG207", "GWID", txtLoraGateWayID.Text);
                // Stored 1-based: SelectedIndex 2 is written as "3", and no selection (-1) is
                // written as "0".
                ini.IniWriteValue("LG207", "FEC", (cmbFec210.SelectedIndex + 1).ToString());
                // These combo boxes are stored by display text. Import restores each one by
                // prefix-matching that text with FindString.
                ini.IniWriteValue("LG207", "PNUM", cmbPnum.Text);
                ini.IniWriteValue("LG207", "PWR", cmbTranPower1.Text);
                ini.IniWriteValue("LG207", "SPD1", cmbChannl1Rate.Text);
                ini.IniWriteValue("LG207", "SPD2", cmbChannl2Rate.Text);
                ini.IniWriteValue("LG207", "CH1", txtChannel1Rate.Text);
                ini.IniWriteValue("LG207", "CH2", txtChannel2Rate.Text);

                // ON is written only when the open radio is checked. Every other state, including
                // neither radio checked, becomes OFF.
                if (rdbtnCADOpen.Checked == true)
                {
                    ini.IniWriteValue("LG207", "CAD", "ON");
                }
                else
                {
                    ini.IniWriteValue("LG207", "CAD", "OFF");
                }

                ini.IniWriteValue("LG207", "AID", txtAppId.Text);

                ini.IniWriteValue("LG207", "PWR220", cmbTranPow220.Text);
                ini.IniWriteValue("LG207", "SPD", cmbRate220.Text);
                ini.IniWriteValue("LG207", "CH220", cmbChannel220.Text);
                // Same 1-based shift as FEC, so SelectedIndex 0 is written as "1".
                ini.IniWriteValue("LG207", "FEC220", (cmbFec220.SelectedIndex + 1).ToString());

                // The test is on the Off radio here, the reverse of CAD above, so neither radio
                // checked writes ON.
                if (rdbtn220CADOff.Checked == true)
                {
                    ini.IniWriteValue("LG207", "CAD220", "OFF");
                }
                else
                {
                    ini.IniWriteValue("LG207", "CAD220", "ON");
                }

                // Import reads "0" back as rdbtnVer1 and any other value as rdbtnVer2.
                if (rdbtnVer1.Checked == true)
                {
                    ini.IniWriteValue("LG207", "PROTSEL", "0");
                }
                else
                {
                    ini.IniWriteValue("LG207", "PROTSEL", "1");
                }

                // rdBtnDd is tested first, then rdbMS. TRANS is the fallback, which also covers
                // the case where none of the three radios is checked.
                if (rdBtnDd.Checked)
                {
                    ini.IniWriteValue("LG207", "WMODENode1", "FP");
                }
                else if (rdbMS.Checked)
                {
                    ini.IniWriteValue("LG207", "WMODENode1", "MS");
                }
                else
                {
                    ini.IniWriteValue("LG207", "WMODENode1", "TRANS");
                }

                // Import maps "1" to rdbtnMaster and "0" to rdbtnSlave.
                if (rdbtnMaster.Checked)
                {
                    ini.IniWriteValue("LG207", "TMODE", "1");
                }
                else
                {
                    ini.IniWriteValue("LG207", "TMODE", "0");
                }

                ini.IniWriteValue("LG207", "RSNUM", txtRepeatNo.Text);
                ini.IniWriteValue("LG207", "SLOT", txtRepeatInterval.Text);

                // WU only when the wake-up radio is checked, otherwise RUN.
                if (rdbtnSleepWu.Checked == true)
                {
                    ini.IniWriteValue("LG207", "PMODE", "WU");
                }
                else
                {
                    ini.IniWriteValue("LG207", "PMODE", "RUN");
                }

                ini.IniWriteValue("LG207", "WTM", txtWakeupInterval.Text);


                // Stored as ON/OFF, and import compares these tokens with exact equality.
                if (rdbUpDownOpen.Checked == true)
                {
                    ini.IniWriteValue("LG207", "FDMODE", "ON");
                }
                else
                {
                    ini.IniWriteValue("LG207", "FDMODE", "OFF");
                }

                ini.IniWriteValue("LG207", "CHNode", cmbRcvChannel.Text);
                ini.IniWriteValue("LG207", "TXCH", cmbSendChannel.Text);
                ini.IniWriteValue("LG207", "SPDNode", cmbPtoPRate.Text);
                ini.IniWriteValue("LG207", "ADDR", txtTaAddress.Text);
                ini.IniWriteValue("LG207", "PWRNode", cmbPtoPPwr.Text);


                // Stored as ON/OFF from the open radio alone. Neither radio checked counts as OFF.
                if (rdbtnPToPFECOpen.Checked)
                {
                    ini.IniWriteValue("LG207", "FECNode", "ON");
                }
                else
                {
                    ini.IniWriteValue("LG207", "FECNode", "OFF");
                }

                if (rdbLBTOpen.Checked)
                {
                    ini.IniWriteValue("LG207", "LBT", "ON");
                }
                else
                {
                    ini.IniWriteValue("LG207", "LBT", "OFF");
                }
                //a,b

                ini.IniWriteValue("LG207", "MCU", string.Format("{0},{1}", txt210WakeUpData.Text, cmb210WakeUpStyle.Text));

                // The UART value is five combo texts joined by commas in the order baud, data,
                // stop, check, flow, for example "a,b,c,d,e". Import only restores them when the
                // split yields exactly five parts.
                ini.IniWriteValue("LG207", "UARTFT", txtSPTimeout.Text);
                ini.IniWriteValue("LG207", "UART", cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text);

                // MasterSlave is tested before FixPoint, and TRANS is written when neither is
                // checked.
                if (rdbtnPPMasterSlave.Checked == true)
                {
                    ini.IniWriteValue("LG207", "WMODENode2", "MS");
                }
                else if (rdbtnPPFixPoint.Checked == true)
                {
                    ini.IniWriteValue("LG207", "WMODENode2", "FP");
                }
                else
                {
                    ini.IniWriteValue("LG207", "WMODENode2", "TRANS");
                }

                // Import treats only "0" as slave. Any other value, including the "1" written
                // here, checks the master radio.
                if (rdbtnPPMaster.Checked == true)
                {
                    ini.IniWriteValue("LG207", "TMODENode2", "1");
                }
                else
                {
                    ini.IniWriteValue("LG207", "TMODENode2", "0");
                }

                // Written as WU or RUN. On import, a value that is neither leaves both radios
                // unchanged.
                if (rdbtnPPWU.Checked == true)
                {
                    ini.IniWriteValue("LG207", "PMODENode2", "WU");
                }
                else
                {
                    ini.IniWriteValue("LG207", "PMODENode2", "RUN");
                }

                ini.IniWriteValue("LG207", "WTMNode2", txtPPWakeupTime.Text);

                // Stored as display text. Import restores CHNode2 by assigning Text and the others
                // through FindString.
                ini.IniWriteValue("LG207", "SPDNode2", cmbPPRate.Text);
                ini.IniWriteValue("LG207", "CHNode2", cmbPPRcbCH.Text);
                ini.IniWriteValue("LG207", "PWRNode2", cmbPPPower.Text);
                ini.IniWriteValue("LG207", "ADDRNode2", txtPPDesAddr.Text);
                ini.IniWriteValue("LG207", "FECNode2", cmbPPForCoError.Text);

                if (rdbtnPPLBTOpen.Checked == true)
                {
                    ini.IniWriteValue("LG207", "LBTNode2", "ON");
                }
                else
                {
                    ini.IniWriteValue("LG207", "LBTNode2", "OFF");
                }

                ini.IniWriteValue("LG207", "UARTFTNode2", txtPPSpInterval.Text);

                // Same five-part, comma-joined layout as the UART key above.
                string tmp = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text + "," + cmbPPFlowCon.Text;
                ini.IniWriteValue("LG207", "UARTNode2", tmp);

                // Stored as the index, not the text: the third item is written as "2", and no
                // selection as "-1". Import feeds the value straight to int.Parse.
                ini.IniWriteValue("LG207", "UARTRESENDNode2", cmbResendNum.SelectedIndex.ToString());

                // Written as "1" when the open radio is checked, otherwise "0". Import maps "1"
                // back to the open radio and anything else to the closed radio.
                if (rdbtnSendOkOpen.Checked)
                {
                    ini.IniWriteValue("LG207", "SENDOKNode2", "1");
                }
                else
                {
                    ini.IniWriteValue("LG207", "SENDOKNode2", "0");
                }


                ini.IniWriteValue("LG207", "MTUNode2", cmbLoRaPack.Text);
                // DATAMODENode2 and RELAYNode2 below are also stored as indexes and parsed back
                // with int.Parse.
                ini.IniWriteValue("LG207", "DATAMODENode2", cmbAddData.SelectedIndex.ToString());

                ini.IniWriteValue("LG207", "RFTONode2", txtNoDataRestart.Text);
                ini.IniWriteValue("LG207", "RELAYNode2", cmbRelayMode.SelectedIndex.ToString());
                ini.IniWriteValue("LG207", "RELAYGIDNode2", txtRelayGID.Text);
                // The two rule texts are joined with one comma. Import needs exactly two parts, so
                // a comma inside either text makes import skip both fields: "a,b,c" splits into
                // three parts.
                ini.IniWriteValue("LG207", "RELAYPULENode2", string.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text));

                // Rssi writes "1", SNR writes "2", and everything else writes "0". Import maps "0"
                // to the close radio, "1" to Rssi, and any other value to SNR.
                if (rdbtnRssi.Checked == true)
                {
                    ini.IniWriteValue("LG207", "LORACSQNode2", "1");
                }
                else if (rdbtnSNR.Checked == true)
                {
                    ini.IniWriteValue("LG207", "LORACSQNode2", "2");
                }
                else
                {
                    ini.IniWriteValue("LG207", "LORACSQNode2", "0");
                }

                // Reached only after every write has succeeded.
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so callers cannot tell a failed export from a
                // successful one.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Loads the keys written by ExportParams into the controls. Tokens become radio choices,
        /// text becomes combo selections through FindString, and stored indexes go through
        /// int.Parse. A radio key whose value matches none of its tokens usually leaves that group
        /// as it was.
        /// </summary>
        public override void ImportParams(string path)
        {
            try
            {
                // Detached so that the SelectedIndex assignments below do not run the channel
                // handlers midway through loading. Removing a handler that is not attached does
                // nothing. Every exit path must add each handler back exactly once, or it would be
                // lost or fire twice. cmbSendChannel shares cmbRcvChannel's handler.
                cmbChannel220.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;

                var ini = new ContentCore.Util.IniFiles(path);
                txtDeviceID.Text = ini.IniReadValue("LG207", "NID");
                txtFwVer.Text = ini.IniReadValue("LG207", "VER");

                // Contains, not equality, so any value holding "LG210" selects index 0. A missing
                // or other value selects index 1.
                if (ini.IniReadValue("LG207", "LORAPROT").Contains("LG210"))
                {
                    cmbProtolSelect.SelectedIndex = 0;
                }
                else
                {
                    cmbProtolSelect.SelectedIndex = 1;
                }

                string wmode = ini.IniReadValue("LG207", "WMODE");
                // If the value holds neither token, neither radio is touched and the previous
                // choice stays.
                if (wmode.Contains("TRANS"))
                {
                    rdBtnTc.Checked = true;
                }
                else if (wmode.Contains("NET"))
                {
                    rdBtnZw.Checked = true;
                }

                txtLoraGateWayID.Text = ini.IniReadValue("LG207", "GWID");

                // FindString returns the first item that starts with the given text, ignoring
                // case, or -1 when none does. Setting SelectedIndex to -1 clears the selection.
                // Because this is a prefix match, a stored "1" lands on an item "10" if that item
                // comes first in the list.
                int index = cmbFec210.FindString(ini.IniReadValue("LG207", "FEC"));
                // The items are the 1-based values that export wrote, so a stored "1" finds index 0.
                cmbFec210.SelectedIndex = index;

                // Every combo restored below through FindString follows the same
                // prefix-match-or-clear rule.
                index = cmbPnum.FindString(ini.IniReadValue("LG207", "PNUM"));
                cmbPnum.SelectedIndex = index;

                index = cmbTranPower1.FindString(ini.IniReadValue("LG207", "PWR"));
                cmbTranPower1.SelectedIndex = index;

                index = cmbChannl1Rate.FindString(ini.IniReadValue("LG207", "SPD1"));
                cmbChannl1Rate.SelectedIndex = index;

                index = cmbChannl2Rate.FindString(ini.IniReadValue("LG207", "SPD2"));
                cmbChannl2Rate.SelectedIndex = index;

                // Plain text boxes take the stored string as is. A missing key yields whatever
                // IniReadValue returns for it.
                txtChannel1Rate.Text = ini.IniReadValue("LG207", "CH1");
                txtChannel2Rate.Text = ini.IniReadValue("LG207", "CH2");

                string CAD = ini.IniReadValue("LG207", "CAD");

                // OFF is tested before ON. A value containing neither leaves both radios as they
                // were.
                if (CAD.Contains("OFF"))
                {
                    rdbtnCADClose.Checked = true;
                }
                else if (CAD.Contains("ON"))
                {
                    rdbtnCADOpen.Checked = true;
                }


                txtAppId.Text = ini.IniReadValue("LG207", "AID");

                index = cmbTranPow220.FindString(ini.IniReadValue("LG207", "PWR220"));
                cmbTranPow220.SelectedIndex = index;

                index = cmbRate220.FindString(ini.IniReadValue("LG207", "SPD"));
                cmbRate220.SelectedIndex = index;

                index = cmbChannel220.FindString(ini.IniReadValue("LG207", "CH220"));
                cmbChannel220.SelectedIndex = index;

                index = cmbChannel220.FindString(ini.IniReadValue("LG207", "FEC220"));
                cmbFec220.SelectedIndex = index - 1;


                // Decoded the same way as CAD above, by Contains on OFF and then ON.
                CAD = ini.IniReadValue("LG207", "CAD220");

                if (CAD.Contains("OFF"))
                {
                    rdbtn220CADOff.Checked = true;
                }
                else if (CAD.Contains("ON"))
                {
                    rdbtn220CADOpen.Checked = true;
                }

                // Exact match on "0" only. A missing or any other value checks rdbtnVer2.
                if (ini.IniReadValue("LG207", "PROTSEL") == "0")
                {
                    rdbtnVer1.Checked = true;
                }
                else
                {
                    rdbtnVer2.Checked = true;
                }

                wmode = ini.IniReadValue("LG207", "WMODENode1");

                // From here on, the radio tokens are compared with case-sensitive equality rather
                // than Contains, so "trans" matches nothing and leaves the group unchanged.
                if (wmode == "TRANS")
                {
                    rdbtnPtoPTran.Checked = true;
                }
                else if (wmode == "FP")
                {
                    rdBtnDd.Checked = true;
                }
                else if (wmode == "MS")
                {
                    rdbMS.Checked = true;
                }

                // Only "0" and "1" are recognized. Any other value leaves master and slave as they
                // were.
                string TMODE = ini.IniReadValue("LG207", "TMODE");

                if (TMODE == "0")
                {
                    rdbtnSlave.Checked = true;
                }
                else if (TMODE == "1")
                {
                    rdbtnMaster.Checked = true;
                }

                txtRepeatNo.Text = ini.IniReadValue("LG207", "RSNUM");
                txtRepeatInterval.Text = ini.IniReadValue("LG207", "SLOT");

                // RUN and WU are recognized. Any other value leaves the sleep radios unchanged.
                string sleep = ini.IniReadValue("LG207", "PMODE");

                if (sleep == "RUN")
                {
                    rdbtnSleepRun.Checked = true;
                }
                else if (sleep == "WU")
                {
                    rdbtnSleepWu.Checked = true;
                }

                txtWakeupInterval.Text = ini.IniReadValue("LG207", "WTM");

                string UpDown = ini.IniReadValue("LG207", "FDMODE");

                if (UpDown == "ON")
                {
                    rdbUpDownOpen.Checked = true;
                }
                else if (UpDown == "OFF")
                {
                    rdbUpDownClose.Checked = true;
                }

                // Because the handlers are detached above, these two assignments do not trigger
                // cmbRcvChannel_SelectedIndexChanged.
                index = cmbRcvChannel.FindString(ini.IniReadValue("LG207", "CHNode"));
                cmbRcvChannel.SelectedIndex = index;

                index = cmbSendChannel.FindString(ini.IniReadValue("LG207", "TXCH"));
                cmbSendChannel.SelectedIndex = index;

                index = cmbPtoPRate.FindString(ini.IniReadValue("LG207", "SPDNode"));
                cmbPtoPRate.SelectedIndex = index;


                txtTaAddress.Text = ini.IniReadValue("LG207", "ADDR");
                index = cmbPtoPPwr.FindString(ini.IniReadValue("LG207", "PWRNode"));
                cmbPtoPPwr.SelectedIndex = index;


                // FECNode, and LBT below, accept only exact "ON" or "OFF".
                string FEC = ini.IniReadValue("LG207", "FECNode");
                if (FEC == "ON")
                {
                    rdbtnPToPFECOpen.Checked = true;
                }
                else if (FEC == "OFF")
                {
                    rdbtnPToPFECClose.Checked = true;
                }


                string LBT = ini.IniReadValue("LG207", "LBT");
                if (LBT == "ON")
                {
                    rdbLBTOpen.Checked = true;
                }
                else if (LBT == "OFF")
                {
                    rdbLBTClose.Checked = true;
                }

                // Needs at least two parts, and any extra parts are ignored. For example, "A,B,C"
                // sets the text to "A" and matches the style against "B". With fewer than two
                // parts, both controls keep their values.
                string[] spl = ini.IniReadValue("LG207", "MCU").Split(',');

                if (spl.Length >= 2)
                {
                    txt210WakeUpData.Text = spl[0];
                    index = cmb210WakeUpStyle.FindString(spl[1]);
                    cmb210WakeUpStyle.SelectedIndex = index;
                }

                txtSPTimeout.Text = ini.IniReadValue("LG207", "UARTFT");

                spl = ini.IniReadValue("LG207", "UART").Split(',');
                // Requires exactly five parts. Any other count leaves all five UART combos as they
                // were.
                if (spl.Length == 5)
                {
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(spl[0]);
                    cmbData.SelectedIndex = cmbData.FindString(spl[1]);
                    cmbStop.SelectedIndex = cmbStop.FindString(spl[2]);
                    cmbCheck.SelectedIndex = cmbCheck.FindString(spl[3]);
                    cmbFlow.SelectedIndex = cmbFlow.FindString(spl[4]);
                }

                string wmodes = ini.IniReadValue("LG207", "WMODENode2");
                // Exact tokens TRANS, FP and MS. Anything else leaves the three radios unchanged.
                if (wmodes == "TRANS")
                {
                    rdbtnPPTran.Checked = true;
                }
                else if (wmodes == "FP")
                {
                    rdbtnPPFixPoint.Checked = true;
                }
                else if (wmodes == "MS")
                {
                    rdbtnPPMasterSlave.Checked = true;
                }

                wmodes = ini.IniReadValue("LG207", "TMODENode2");
                // Only "0" checks slave. A missing or any other value checks master.
                if (wmodes == "0")
                {
                    rdbtnPPSlave.Checked = true;
                }
                else
                {
                    rdbtnPPMaster.Checked = true;
                }

                // RUN and WU are recognized. Any other value leaves both radios unchanged.
                wmodes = ini.IniReadValue("LG207", "PMODENode2");
                if (wmodes == "RUN")
                {
                    rdbtnPPRUN.Checked = true;
                }
                else if (wmodes == "WU")
                {
                    rdbtnPPWU.Checked = true;
                }

                wmodes = ini.IniReadValue("LG207", "WTMNode2");
                txtPPWakeupTime.Text = wmodes;

                wmodes = ini.IniReadValue("LG207", "SPDNode2");
                cmbPPRate.SelectedIndex = cmbPPRate.FindString(wmodes);

                wmodes = ini.IniReadValue("LG207", "CHNode2");
                // Assigned through Text instead of FindString, so unlike its neighbours it is not
                // a prefix lookup.
                cmbPPRcbCH.Text = wmodes;

                wmodes = ini.IniReadValue("LG207", "PWRNode2");
                cmbPPPower.SelectedIndex = cmbPPPower.FindString(wmodes);

                wmodes = ini.IniReadValue("LG207", "ADDRNode2");
                txtPPDesAddr.Text = wmodes;

                wmodes = ini.IniReadValue("LG207", "FECNode2");
                cmbPPForCoError.SelectedIndex = cmbPPForCoError.FindString(wmodes);

                wmodes = ini.IniReadValue("LG207", "LBTNode2");

                // Only "ON" checks open. Everything else, including a missing value, checks close.
                if (wmodes == "ON")
                {
                    rdbtnPPLBTOpen.Checked = true;
                }
                else
                {
                    rdbtnPPLBTClose.Checked = true;
                }

                wmodes = ini.IniReadValue("LG207", "UARTFTNode2");
                txtPPSpInterval.Text = wmodes;

                spl = ini.IniReadValue("LG207", "UARTNode2").Split(',');
                // Exactly five parts are required, as for UART above.
                if (spl.Length == 5)
                {
                    cmbPPBaudRate.SelectedIndex = cmbBaudRate.FindString(spl[0]);
                    cmbPPDate.SelectedIndex = cmbData.FindString(spl[1]);
                    cmbPPStop.SelectedIndex = cmbStop.FindString(spl[2]);
                    cmbPPCheck.SelectedIndex = cmbCheck.FindString(spl[3]);
                    cmbPPFlowCon.SelectedIndex = cmbPPFlowCon.FindString(spl[4]);
                }

                wmodes = ini.IniReadValue("LG207", "UARTRESENDNode2");


                // int.Parse throws FormatException on text that is not an integer. A number beyond
                // the item count makes the SelectedIndex setter throw ArgumentOutOfRangeException.
                // In both cases control jumps to the catch and no later setting is loaded, while
                // "-1" simply clears the selection.
                cmbResendNum.SelectedIndex = int.Parse(wmodes);


                wmodes = ini.IniReadValue("LG207", "SENDOKNode2");

                // Only "1" checks the open radio, and all other values check close.
                if (wmodes == "1")
                {
                    rdbtnSendOkOpen.Checked = true;
                }
                else
                {
                    rdbtnSendOkClose.Checked = true;
                }

                wmodes = ini.IniReadValue("LG207", "MTUNode2");
                cmbLoRaPack.SelectedIndex = cmbLoRaPack.FindString(wmodes);


                wmodes = ini.IniReadValue("LG207", "DATAMODENode2");
                // Same int.Parse rules as UARTRESENDNode2. A failure here leaves every later field
                // unloaded.
                cmbAddData.SelectedIndex = int.Parse(wmodes);


                wmodes = ini.IniReadValue("LG207", "RFTONode2");
                txtNoDataRestart.Text = wmodes;


                wmodes = ini.IniReadValue("LG207", "RELAYNode2");
                // Same int.Parse rules, and it depends on RELAYNode2 having been written as an
                // index.
                cmbRelayMode.SelectedIndex = int.Parse(wmodes);


                wmodes = ini.IniReadValue("LG207", "RELAYGIDNode2");
                txtRelayGID.Text = wmodes;


                wmodes = ini.IniReadValue("LG207", "RELAYPULENode2");

                string[] sp = wmodes.Split(',');
                // Exactly two parts are required. Otherwise both rule boxes keep their values.
                if (sp.Length == 2)
                {
                    txtRelayRule1.Text = sp[0];
                    txtRelayRule2.Text = sp[1];
                }

                wmodes = ini.IniReadValue("LG207", "LORACSQNode2");

                // Any value other than "0" or "1", including a missing one, checks SNR.
                if (wmodes == "0")
                {
                    rdbtnRssiClose.Checked = true;
                }
                else if (wmodes == "1")
                {
                    rdbtnRssi.Checked = true;
                }
                else
                {
                    rdbtnSNR.Checked = true;
                }

                // Reattached only after every field has been set, so the handlers first run on a
                // later user change.
                cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
            }
            catch (Exception e)
            {
                // Reattached before showing the error so that a failed import still leaves the
                // handlers connected. Fields set before the failure keep their new values.
                cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 计算信号质量 
        /// </summary>
        private string RssiLevel(int rssi, bool chFlag = true)
        {
            // Stays empty, and is returned as such, when cmbPPRate.Text is not one of "1" to "12",
            // for example when nothing is selected.
            string level = "";

            // Switches on the rate's display text, not its index. Each case sets an Excellent
            // threshold, and Good covers the 15 dB just below it. For rate "8", -110 is Excellent,
            // -111 to -125 is Good, and -126 or lower is Bad.
            switch (cmbPPRate.Text)
            {
                case "1":

                    // Both bounds are inclusive. For rate "1", -122 is Excellent, -137 is still
                    // Good, and -138 is Bad.
                    if (rssi >= -122)
                    {
                        // chFlag true picks the plain label keys, and false picks the keys ending
                        // in DATA. Every branch makes this same choice.
                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -122 && rssi >= -137)
                    {
                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }

                    break;

                case "2":

                    if (rssi >= -120)
                    {
                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -120 && rssi >= -135)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }

                    break;

                case "3":

                    if (rssi >= -121)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -121 && rssi >= -136)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }

                    break;

                // Rates "4" and "5" use identical thresholds, -119 and -134.
                case "4":

                    if (rssi >= -119)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -119 && rssi >= -134)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }

                    break;

                case "5":

                    if (rssi >= -119)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -119 && rssi >= -134)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                // From rate "6" upward, the Excellent threshold rises: -116, -113, -110, -107,
                // -103, -97, -91.
                case "6":

                    if (rssi >= -116)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -116 && rssi >= -131)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "7":

                    if (rssi >= -113)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -113 && rssi >= -128)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "8":

                    if (rssi >= -110)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -110 && rssi >= -125)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "9":

                    if (rssi >= -107)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -107 && rssi >= -122)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "10":

                    if (rssi >= -103)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -103 && rssi >= -118)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }

                    break;

                case "11":

                    if (rssi >= -97)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -97 && rssi >= -112)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                // The highest listed rate has the highest thresholds. Its Good band runs from -92
                // down to -106.
                case "12":

                    if (rssi >= -91)
                    {
                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen") : LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi < -91 && rssi >= -106)
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalGood") : LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {

                        level = chFlag ? LanguageManager.Instance.getLocaltionStr("INFO_SignalBad") : LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

            }

            // Returns the localized label, or the empty string when no case matched.
            return level;
        }
    }
}
