/*
 * Saves the panel's device settings to an INI file and restores them, all under the single section
 * "LG207_H", and maps a received signal value to a localized quality label. ExportParams reads
 * each control and writes one key per setting. Radio buttons become tokens such as ON/OFF or
 * FP/MS/TRANS, and combo boxes are stored as their text or their index. ImportParams reads the
 * same keys back into the controls, matching combo items by prefix with FindString. While it does
 * so it detaches three SelectedIndexChanged handlers so the bulk update does not invoke them. Both
 * methods report a failure in a message box instead of throwing, and RssiLevel picks its
 * thresholds from the rate shown in cmbPPRate.
 */
using System;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Util;
using System.Resources;
using Localization;
namespace LG207_H
{
    public partial class LG207Panel : BaseContent
    {
        ///
        /// 保存
        /// 

        public override void ExportParams(string path)
        {
            // Writes every setting to the INI file at path in a fixed order, then shows the
            // localized "SaveSuc" message. If any control access or write throws, the catch shows
            // the exception text and the success message is skipped. Keys already written before
            // the exception are not undone by this method.
            try
            {
                // One IniFiles instance is built from the given path, and every write in this
                // method goes through it.
                IniFiles ini = new IniFiles(path);

                
                // Text box values are written exactly as typed, with no validation or trimming,
                // and ImportParams copies them straight back.
                ini.IniWriteValue("LG207_H", "NID", txtDeviceID.Text);  //设备ID
                ini.IniWriteValue("LG207_H", "VER", txtFwVer.Text);  //固件版本
                // Stores the lock time's one-based position: index 0 becomes "1" and index 3
                // becomes "4". With nothing selected the index is -1, so "0" is written.
                // ImportParams subtracts 1 when reading the value back.
                ini.IniWriteValue("LG207_H", "PASSTIME", String.Format("{0}", combLockTime.SelectedIndex + 1));  //锁定时间

                // Only indexes 0 and 1 are mapped. Any other index, including -1 for no selection,
                // writes no LORAPROT key in this call.
                if (cmbProtolSelect.SelectedIndex == 0)
                    ini.IniWriteValue("LG207_H", "LORAPROT", "LG210");
                else if (cmbProtolSelect.SelectedIndex == 1)
                    ini.IniWriteValue("LG207_H", "LORAPROT", "NODE");


                // NET is written only when the networking radio is checked. Every other state,
                // including neither radio checked, is saved as TRANS.
                if (rdBtnZw.Checked == true)
                    ini.IniWriteValue("LG207_H", "WMODE", "NET");   //组网模式
                else
                    ini.IniWriteValue("LG207_H", "WMODE", "TRANS"); //透传模式
                ini.IniWriteValue("LG207_H", "GWID", txtLoraGateWayID.Text);           //网关ID
                // FEC is saved as the selected index plus one, so the first item is stored as "1"
                // and no selection gives "0".
                ini.IniWriteValue("LG207_H", "FEC", (cmbFec210.SelectedIndex + 1).ToString());            //FEC
                // The combo boxes from here on are saved by their displayed Text. ImportParams
                // later matches that text against the items by prefix with FindString.
                ini.IniWriteValue("LG207_H", "PNUM", cmbPnum.Text);           //前导码长度
                ini.IniWriteValue("LG207_H", "PWR", cmbTranPower1.Text);             //发射功率
                ini.IniWriteValue("LG207_H", "SPD1", cmbChannl1Rate.Text);             //通道1速率
                ini.IniWriteValue("LG207_H", "SPD2", cmbChannl2Rate.Text);             //通道2速率
                ini.IniWriteValue("LG207_H", "CH1", txtChannel1Rate.Text);             //通道1频点
                ini.IniWriteValue("LG207_H", "CH2", txtChannel2Rate.Text);             //通道2频点
                // The test is on the open button, so any state other than CAD open, including
                // neither radio checked, writes OFF.
                if (rdbtnCADOpen.Checked == true)
                    ini.IniWriteValue("LG207_H", "CAD", "ON");   //CAD开
                else
                    ini.IniWriteValue("LG207_H", "CAD", "OFF");         //CAD关
                ini.IniWriteValue("LG207_H", "AID", txtAppId.Text);        //应用ID


              
                //直连模式
                ini.IniWriteValue("LG207_H", "PWR220", cmbTranPow220.Text);//发射功率
                // The key is named "SPD", separate from "SPD1" and "SPD2" above. ImportParams
                // reads this same key back into cmbRate220.
                ini.IniWriteValue("LG207_H", "SPD", cmbRate220.Text);//空中速率
                ini.IniWriteValue("LG207_H", "CH220", cmbChannel220.Text);//运行通道
                // Stored one-based like the FEC key above: the first item is written as "1".
                ini.IniWriteValue("LG207_H", "FEC220", (cmbFec220.SelectedIndex + 1).ToString());//FEC开关
                // Unlike the CAD key above, this test is on the off button. When neither 220 CAD
                // radio is checked, the saved value is ON.
                if (rdbtn220CADOff.Checked == true)
                    ini.IniWriteValue("LG207_H", "CAD220", "OFF");  //CAD开关
                else
                    ini.IniWriteValue("LG207_H", "CAD220", "ON");       //CAD开关
                // PROTSEL is "0" only for version 1 and "1" otherwise. ImportParams treats every
                // value except "0" as version 2.
                if (rdbtnVer1.Checked == true)  //协议
                    ini.IniWriteValue("LG207_H", "PROTSEL", "0");   //版本1
                else
                    ini.IniWriteValue("LG207_H", "PROTSEL", "1");       //版本2
                // A three-way mode that falls back to TRANS when neither FP nor MS is checked.
                // ImportParams compares these tokens exactly, not by substring.
                if (rdBtnDd.Checked == true)
                    ini.IniWriteValue("LG207_H", "WMODENode1", "FP");   //定频模式
                else if (rdbMS.Checked == true)
                    ini.IniWriteValue("LG207_H", "WMODENode1", "MS");   //主从模式
                else
                    ini.IniWriteValue("LG207_H", "WMODENode1", "TRANS");    //透传
                // "1" is written only when the master radio is checked; every other state is saved
                // as "0".
                if (rdbtnMaster.Checked == true)
                    ini.IniWriteValue("LG207_H", "TMODE", "1");      //主机模式
                else
                    ini.IniWriteValue("LG207_H", "TMODE", "0");      //从机

                ini.IniWriteValue("LG207_H", "RSNUM", txtRepeatNo.Text);      //中继次数
                ini.IniWriteValue("LG207_H", "SLOT", txtRepeatInterval.Text);        //中继时间间隔

                // WU is written only when the sleep/wake radio is checked, otherwise RUN.
                if (rdbtnSleepWu.Checked == true)
                    ini.IniWriteValue("LG207_H", "PMODE", "WU");        //休眠唤醒模式
                else
                    ini.IniWriteValue("LG207_H", "PMODE", "RUN");       //运行模式
                ini.IniWriteValue("LG207_H", "WTM", txtWakeupInterval.Text);           //唤醒间隔

                // FDMODE is ON only for the open radio; any other state, including neither
                // checked, writes OFF.
                if (rdbUpDownOpen.Checked == true)
                    ini.IniWriteValue("LG207_H", "FDMODE", "ON");   //上下行切换开
                else
                    ini.IniWriteValue("LG207_H", "FDMODE", "OFF");        //上下行切换关闭

                // Receive and send channels use separate keys (CHNode and TXCH), each read back
                // into its own combo box.
                ini.IniWriteValue("LG207_H", "CHNode", cmbRcvChannel.Text);           //频道接收
                ini.IniWriteValue("LG207_H", "TXCH", cmbSendChannel.Text);              //频道发送
                ini.IniWriteValue("LG207_H", "SPDNode", cmbPtoPRate.Text);            //速率
                ini.IniWriteValue("LG207_H", "ADDR", txtTaAddress.Text);            //通信地址
                ini.IniWriteValue("LG207_H", "PWRNode", cmbPtoPPwr.Text);           //发射功率
                // FECNode is stored as an ON/OFF token here. FECNode2 further down stores combo
                // text instead.
                if (rdbtnPToPFECOpen.Checked == true)
                    ini.IniWriteValue("LG207_H", "FECNode", "ON");  //纠错模式开
                else
                    ini.IniWriteValue("LG207_H", "FECNode", "OFF");       //纠错模式关

                // LBT is ON only when the open radio is checked, otherwise OFF.
                if (rdbLBTOpen.Checked == true)
                    ini.IniWriteValue("LG207_H", "LBT", "ON");      //频道监听
                else
                    ini.IniWriteValue("LG207_H", "LBT", "OFF");           //频道监听

                //唤醒
                ini.IniWriteValue("LG207_H", "MCU", String.Format("{0},{1}", txt210WakeUpData.Text, cmb210WakeUpStyle.Text));

                // The MCU key written just above joins the wake-up data and the wake-up style with
                // a comma. ImportParams splits on commas and uses the first two pieces, so a comma
                // inside the data text would move part of the data into the style piece.
                ini.IniWriteValue("LG207_H", "UARTFT", txtSPTimeout.Text);       //串口下发时间
                // UART holds five comma-joined fields in the order baud, data bits, stop bits,
                // parity, flow control. For example, baud 9600 with 8 data bits and 1 stop bit
                // gives a value starting "9600,8,1,". ImportParams applies them only when the
                // split yields exactly five parts.
                ini.IniWriteValue("LG207_H", "UART", cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text);

                //高级设置
                if (rdbtnPPMasterSlave.Checked == true)
                    ini.IniWriteValue("LG207_H", "WMODENode2", "MS");       //工作模式
                else if (rdbtnPPFixPoint.Checked == true)
                    ini.IniWriteValue("LG207_H", "WMODENode2", "FP");       //工作模式
                else
                    ini.IniWriteValue("LG207_H", "WMODENode2", "TRANS");        //工作模式

                // The WMODENode2 choice just above checks MS before FP, the reverse order of
                // WMODENode1, and both fall back to TRANS. TMODENode2 is "1" for master and "0"
                // for everything else.
                if (rdbtnPPMaster.Checked == true)
                    ini.IniWriteValue("LG207_H", "TMODENode2", "1");    //传输模式
                else
                    ini.IniWriteValue("LG207_H", "TMODENode2", "0");    //传输模式
                // PMODENode2 uses the same WU/RUN tokens as PMODE above.
                if (rdbtnPPWU.Checked == true)
                    ini.IniWriteValue("LG207_H", "PMODENode2", "WU");   //休眠-唤醒
                else
                    ini.IniWriteValue("LG207_H", "PMODENode2", "RUN");    //休眠-唤醒
                

                ini.IniWriteValue("LG207_H", "WTMNode2", txtPPWakeupTime.Text);     //唤醒间隔

                ini.IniWriteValue("LG207_H", "SPDNode2", cmbPPRate.Text);       //通信速率
                ini.IniWriteValue("LG207_H", "CHNode2", cmbPPRcbCH.Text);     //信道
                ini.IniWriteValue("LG207_H", "PWRNode2", cmbPPPower.Text);       //发射功率
                ini.IniWriteValue("LG207_H", "ADDRNode2", txtPPDesAddr.Text);     //目的地址
                // Saved as the combo's displayed text, which ImportParams resolves back to an
                // index with FindString.
                ini.IniWriteValue("LG207_H", "FECNode2", cmbPPForCoError.Text);   //纠错模式
                

                // ImportParams treats any LBTNode2 value other than ON as closed, which matches
                // this else branch.
                if (rdbtnPPLBTOpen.Checked == true)
                    ini.IniWriteValue("LG207_H", "LBTNode2", "ON");    //信道监听机制LBT
                else
                    ini.IniWriteValue("LG207_H", "LBTNode2", "OFF");     //信道监听机制LBT
                ini.IniWriteValue("LG207_H", "UARTFTNode2", txtPPSpInterval.Text);    //串口发送时间间隔

                // Uses the same five-field order as the UART key, built from the Node2 port
                // combos.
                String portLabel = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text + "," + cmbPPFlowCon.Text;
                ini.IniWriteValue("LG207_H", "UARTNode2", portLabel);   //配置串口参数

                // Saved as the raw zero-based index, not plus one. ImportParams passes it through
                // int.Parse straight into SelectedIndex, and no selection writes "-1".
                ini.IniWriteValue("LG207_H", "UARTRESENDNode2", cmbResendNum.SelectedIndex.ToString()); //重复发送次数

                // "1" only when the send-OK open radio is checked; ImportParams likewise opens it
                // only for "1".
                if (rdbtnSendOkOpen.Checked == true)
                    ini.IniWriteValue("LG207_H", "SENDOKNode2", "1");               //发送OK指令
                else
                    ini.IniWriteValue("LG207_H", "SENDOKNode2", "0");               //发送OK指令


                ini.IniWriteValue("LG207_H", "MTUNode2", cmbLoRaPack.Text);     //LoRa数据包

                // A zero-based index, round-tripped the same way as UARTRESENDNode2.
                ini.IniWriteValue("LG207_H", "DATAMODENode2", cmbAddData.SelectedIndex.ToString());     //发送数据加协议头

                ini.IniWriteValue("LG207_H", "RFTONode2", txtNoDataRestart.Text);     //无数据重启




                // A zero-based index; ImportParams parses it back with int.Parse.
                ini.IniWriteValue("LG207_H", "RELAYNode2", cmbRelayMode.SelectedIndex.ToString());   //中继模式选择
                ini.IniWriteValue("LG207_H", "RELAYGIDNode2", txtRelayGID.Text);  //中继GID
                // The two relay rule fields are joined by a comma. ImportParams restores them only
                // when the split yields exactly two parts.
                ini.IniWriteValue("LG207_H", "RELAYPULENode2", String.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text));    //中继终端规则
                // The signal print mode is encoded 1 = RSSI, 2 = SNR, and 0 when neither radio is
                // checked. ImportParams decodes "0" and "1" explicitly and treats any other value
                // as SNR.
                if (rdbtnRssi.Checked == true)
                {
                    ini.IniWriteValue("LG207_H", "LORACSQNode2", "1");     //打印LoRa信号值: 
                }
                else if (rdbtnSNR.Checked == true)
                {
                    ini.IniWriteValue("LG207_H", "LORACSQNode2", "2");     //打印LoRa信号值: 
                }
                else {
                    ini.IniWriteValue("LG207_H", "LORACSQNode2", "0");     //打印LoRa信号值: 
                }
                // Reached only when every write above completed without an exception.
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception ex)
            {
                // The exception is shown and swallowed, so the caller gets no signal of failure
                // beyond the message box.
                MessageBox.Show(ex.Message);
            }
        }

        ///
        /// 读取
        /// 
        public override void ImportParams(string path)
        {
            // Loads each key from section "LG207_H" into its control. The three channel combo
            // handlers are detached first so the SelectedIndex assignments below do not invoke
            // them. They are re-attached on both the success path and the exception path. Keys are
            // applied in order, so an exception stops the import part-way, leaving earlier
            // controls updated and later ones unchanged.
            try
            {
                // Removing with a newly built delegate works because delegates compare equal by
                // target and method. cmbRcvChannel and cmbSendChannel share the same handler.
                this.cmbChannel220.SelectedIndexChanged -= new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                this.cmbRcvChannel.SelectedIndexChanged -= new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                this.cmbSendChannel.SelectedIndexChanged -= new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                IniFiles ini = new IniFiles(path);
                
                txtDeviceID.Text = ini.IniReadValue("LG207_H", "NID");   //设备ID
                txtFwVer.Text = ini.IniReadValue("LG207_H", "VER");   //固件版本
                // Reverses the +1 from ExportParams: "1" selects index 0 and "0" selects -1, which
                // means no selection. A value that is not an integer makes int.Parse throw, which
                // ends the import here via the catch.
                combLockTime.SelectedIndex = int.Parse(ini.IniReadValue("LG207_H", "PASSTIME"))-1;

                // A substring test: any value containing LG210 selects index 0, and every other
                // value selects index 1.
                if (ini.IniReadValue("LG207_H", "LORAPROT").Contains("LG210"))
                    cmbProtolSelect.SelectedIndex = 0;
                else
                    cmbProtolSelect.SelectedIndex = 1;

                // TRANS is tested before NET. If the value contains neither, both radios keep
                // their current state.
                String param = ini.IniReadValue("LG207_H", "WMODE");     //工作模式
                if (param.Contains("TRANS"))
                {
                    rdBtnTc.Checked = true;
                }
                else if (param.Contains("NET"))
                {
                    rdBtnZw.Checked = true;
                }
                this.txtLoraGateWayID.Text = ini.IniReadValue("LG207_H", "GWID");  //网关ID
                // FindString returns the first item whose text starts with the given string,
                // ignoring case, or -1 if none matches; assigning -1 clears the selection. Because
                // it is a prefix match, a stored "1" selects whichever item starting with "1"
                // comes first, such as "1" or "10".
                var index = cmbFec210.FindString(ini.IniReadValue("LG207_H", "FEC")); //FEC
                cmbFec210.SelectedIndex = index;

                index = cmbPnum.FindString(ini.IniReadValue("LG207_H", "PNUM")); //前导码长度
                this.cmbPnum.SelectedIndex = index;
                index = cmbTranPower1.FindString(ini.IniReadValue("LG207_H", "PWR")); //发射功率
                this.cmbTranPower1.SelectedIndex = index;
                index = cmbChannl1Rate.FindString(ini.IniReadValue("LG207_H", "SPD1")); //信道1速率
                this.cmbChannl1Rate.SelectedIndex = index;
                index = cmbChannl2Rate.FindString(ini.IniReadValue("LG207_H", "SPD2")); //信道2速率
                this.cmbChannl2Rate.SelectedIndex = index;
                this.txtChannel1Rate.Text = ini.IniReadValue("LG207_H", "CH1");  //信道1频点
                this.txtChannel2Rate.Text = ini.IniReadValue("LG207_H", "CH2");  //信道2频点

                // OFF is tested before ON. A value matching neither leaves both CAD radios
                // unchanged.
                String cadString = ini.IniReadValue("LG207_H", "CAD");  //CAD开关
                if (cadString.Contains("OFF")) {
                    rdbtnCADClose.Checked = true;
                }
                else if (cadString.Contains("ON"))
                {
                    rdbtnCADOpen.Checked = true;
                }
                this.txtAppId.Text = ini.IniReadValue("LG207_H", "AID");  //应用ID

                //附件参数
                index = cmbTranPow220.FindString(ini.IniReadValue("LG207_H", "PWR220"));    //发射功率值
                this.cmbTranPow220.SelectedIndex = index;
                index = cmbRate220.FindString(ini.IniReadValue("LG207_H", "SPD"));    //空中速率值
                this.cmbRate220.SelectedIndex = index;
                index = cmbChannel220.FindString(ini.IniReadValue("LG207_H", "CH220"));    //信道值
                // Without the detach at the top, this assignment would invoke
                // cmbchannel1_SelectedIndexChanged.
                this.cmbChannel220.SelectedIndex = index;

                index = cmbChannel220.FindString(ini.IniReadValue("LG207_H", "FEC220"));      //FEC开关
                this.cmbFec220.SelectedIndex = index-1; 

                // The same OFF-then-ON test, applied to the 220 CAD radios.
                cadString = ini.IniReadValue("LG207_H", "CAD220");  //CAD开关
                if (cadString.Contains("OFF"))
                {
                    rdbtn220CADOff.Checked = true;
                }
                else if (cadString.Contains("ON"))
                {
                    rdbtn220CADOpen.Checked = true;
                }
                // An exact comparison: only "0" selects version 1, and every other value selects
                // version 2.
                if (ini.IniReadValue("LG207_H", "PROTSEL") == "0")  //协议
                {
                    rdbtnVer1.Checked = true;  //  协议1
                }
                else
                {
                    rdbtnVer2.Checked = true;
                }

                // Exact comparisons, unlike the Contains tests above. A value other than TRANS, FP
                // or MS leaves the three radios unchanged.
                param = ini.IniReadValue("LG207_H", "WMODENode1");     //工作模式
                if (param == "TRANS")
                {
                    rdbtnPtoPTran.Checked = true; //透传
                }
                else if (param == "FP")
                {
                    rdBtnDd.Checked = true;  //定频模式
                }
                else if (param == "MS") {
                    rdbMS.Checked = true;//主从模式
                }
                // "0" selects slave and "1" selects master; any other value leaves both radios
                // unchanged.
                var mode = ini.IniReadValue("LG207_H", "TMODE");  //传输模式
                if (mode == "0")   //从机
                {
                    rdbtnSlave.Checked = true; //从机
                }
                else if (mode == "1")
                {
                    rdbtnMaster.Checked = true;      //主机模式
                }
                // Copied as plain text, with no numeric check on the repeat count or interval.
                txtRepeatNo.Text = ini.IniReadValue("LG207_H", "RSNUM");      //重复次数
                txtRepeatInterval.Text = ini.IniReadValue("LG207_H", "SLOT");        //重复间隔时间

                // Only RUN and WU are recognised; anything else leaves the sleep radios as they
                // were.
                var PMODE = ini.IniReadValue("LG207_H", "PMODE");  //休眠/唤醒
                if (PMODE == "RUN")  //运行模式
                {
                    rdbtnSleepRun.Checked = true;       //运行模式
                }
                else if (PMODE == "WU")
                {
                    rdbtnSleepWu.Checked = true;       //休眠/唤醒
                }
                txtWakeupInterval.Text = ini.IniReadValue("LG207_H", "WTM");           //唤醒时间
              
                // Only ON and OFF are recognised; other values leave both radios unchanged.
                var FDMODE = ini.IniReadValue("LG207_H", "FDMODE");  //上下行切换
                if (FDMODE == "ON")  //开启
                {
                    rdbUpDownOpen.Checked = true;       //开启
                    
                }
                else if (FDMODE == "OFF")
                {
                    rdbUpDownClose.Checked = true;       //关闭
                }

                //点对点透传模式
                index = cmbRcvChannel.FindString(ini.IniReadValue("LG207_H", "CHNode"));      //频道1
                // Because the handlers were detached above, this selection and the send-channel
                // selection below do not invoke cmbRcvChannel_SelectedIndexChanged.
                this.cmbRcvChannel.SelectedIndex = index;

                index = cmbSendChannel.FindString(ini.IniReadValue("LG207_H", "TXCH"));      //频道2
                this.cmbSendChannel.SelectedIndex = index;

                index = cmbPtoPRate.FindString(ini.IniReadValue("LG207_H", "SPDNode"));      //空中速率
                this.cmbPtoPRate.SelectedIndex = index;

                txtTaAddress.Text = ini.IniReadValue("LG207_H", "ADDR");           //通信地址
                
                index = cmbPtoPPwr.FindString(ini.IniReadValue("LG207_H", "PWRNode"));      //发射功率
                this.cmbPtoPPwr.SelectedIndex = index;
                // Exact ON/OFF match; any other value leaves the FEC radios unchanged.
                var FEC = ini.IniReadValue("LG207_H", "FECNode");  //前向纠错功能开关
                if (FEC == "ON")  //开
                {
                    rdbtnPToPFECOpen.Checked = true;       //FEC开
                }
                else if (FEC == "OFF")
                {
                    rdbtnPToPFECClose.Checked = true;       //FEC关
                }
                 // LBT uses the same three-way handling: ON, OFF, or no change.
                 var LBT = ini.IniReadValue("LG207_H", "LBT");  //频道监听
                if (LBT == "ON")  //开启
                {
                    rdbLBTOpen.Checked = true;       //LBT
                }
                else if (LBT == "OFF")
                {
                    rdbLBTClose.Checked = true;       //关闭LBT
                }


                // With at least two pieces, the first goes to the text box and the second is
                // matched by prefix into the style combo. Extra pieces are ignored, and fewer than
                // two leaves both controls unchanged.
                string[] arr1 = ini.IniReadValue("LG207_H", "MCU").Split(',');
                if (arr1.Length >= 2)
                {
                    txt210WakeUpData.Text = arr1[0];
                    var itemIndex = cmb210WakeUpStyle.FindString(arr1[1]);
                    cmb210WakeUpStyle.SelectedIndex = itemIndex;
                }
                // UARTFT is copied as text without validation.
                txtSPTimeout.Text = ini.IniReadValue("LG207_H", "UARTFT");
                // The port settings are applied only when the split yields exactly five parts. Any
                // other count leaves all five combos unchanged.
                string[] arr = ini.IniReadValue("LG207_H", "UART").Split(',');
                if (arr.Length == 5)
                {
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(arr[0]);       //波特率
                    cmbData.SelectedIndex = cmbData.FindString(arr[1]);       //数据位
                    cmbStop.SelectedIndex = cmbStop.FindString(arr[2]);       //停止位
                    cmbCheck.SelectedIndex = cmbCheck.FindString(arr[3]);       //校验位
                    cmbFlow.SelectedIndex = cmbFlow.FindString(arr[4]);       //流控
                }

                // Exact tokens as in WMODENode1; unknown values change nothing.
                param = ini.IniReadValue("LG207_H", "WMODENode2");     //工作模式
                if (param == "TRANS")
                {
                    rdbtnPPTran.Checked = true; //透传
                }
                else if (param == "FP")
                {
                    rdbtnPPFixPoint.Checked = true;  //定频模式
                }
                else if (param == "MS")
                {
                    rdbtnPPMasterSlave.Checked = true;  //主从模式
                }

                // A two-way choice: only "0" selects slave, and every other value, empty included,
                // selects master. TMODE above instead leaves its radios unchanged on unknown
                // input.
                param = ini.IniReadValue("LG207_H", "TMODENode2");     //传输模式
                if (param == "0")
                {
                    rdbtnPPSlave.Checked = true;  //从机
                
                }
                else
                {
                    rdbtnPPMaster.Checked = true;  //主机
                }

                // RUN and WU are matched exactly; other values leave both radios unchanged.
                param = ini.IniReadValue("LG207_H", "PMODENode2");     //休眠--唤醒
                if (param == "RUN")
                {
                    rdbtnPPRUN.Checked = true;  //运行模式
                }
                else if (param == "WU")
                {
                    rdbtnPPWU.Checked = true; //休眠--唤醒
                }

                param = ini.IniReadValue("LG207_H", "WTMNode2");     
                txtPPWakeupTime.Text = param; //唤醒时间间隔

                param = ini.IniReadValue("LG207_H", "SPDNode2");     
                cmbPPRate.SelectedIndex = cmbPPRate.FindString(param);//通信速率

                param = ini.IniReadValue("LG207_H", "CHNode2");     
                // Assigned through Text rather than through FindString and SelectedIndex like the
                // neighbouring combos.
                cmbPPRcbCH.Text = param;//信道

                param = ini.IniReadValue("LG207_H", "PWRNode2");     
                cmbPPPower.SelectedIndex = cmbPPPower.FindString(param);//发射功率

                param = ini.IniReadValue("LG207_H", "ADDRNode2");     
                txtPPDesAddr.Text = param; //目的地址

                param = ini.IniReadValue("LG207_H", "FECNode2");     
                cmbPPForCoError.SelectedIndex = cmbPPForCoError.FindString(param);//纠错模式

                // Only ON opens LBT; any other value selects closed.
                param = ini.IniReadValue("LG207_H", "LBTNode2");
                if (param == "ON")
                {
                    rdbtnPPLBTOpen.Checked = true; 
                }
                else
                {
                    rdbtnPPLBTClose.Checked = true;
                }//信道监听机制LBT


                param = ini.IniReadValue("LG207_H", "UARTFTNode2");     
                txtPPSpInterval.Text = param;//串口发送间隔

                // The same five-part rule as the UART key above, reusing arr.
                arr = ini.IniReadValue("LG207_H", "UARTNode2").Split(',');
                if (arr.Length == 5)
                {
                    cmbPPBaudRate.SelectedIndex = cmbBaudRate.FindString(arr[0]);       //波特率
                    cmbPPDate.SelectedIndex = cmbData.FindString(arr[1]);       //数据位
                    cmbPPStop.SelectedIndex = cmbStop.FindString(arr[2]);       //停止位
                    cmbPPCheck.SelectedIndex = cmbCheck.FindString(arr[3]);       //校验位
                    cmbPPFlowCon.SelectedIndex = cmbPPFlowCon.FindString(arr[4]);       //流控
                }

                param = ini.IniReadValue("LG207_H", "UARTRESENDNode2");     
                // int.Parse throws on a non-integer. A number outside -1 up to the item count
                // minus one makes the SelectedIndex setter throw ArgumentOutOfRangeException.
                // Either way the import ends in the catch.
                cmbResendNum.SelectedIndex = int.Parse(param);///重复发送


                // Only "1" selects open; everything else selects closed.
                param = ini.IniReadValue("LG207_H", "SENDOKNode2");
                if (param == "1")
                {
                    rdbtnSendOkOpen.Checked = true; ;
                }
                else
                {
                    rdbtnSendOkClose.Checked =true;
                }///发送OK指令

                param = ini.IniReadValue("LG207_H", "MTUNode2");     
                // Matched by prefix, like the other text-saved combos.
                cmbLoRaPack.SelectedIndex = cmbLoRaPack.FindString(param);///LoRa数据包

                param = ini.IniReadValue("LG207_H", "DATAMODENode2");     
                // Same int.Parse path, and the same exceptions on bad input, as UARTRESENDNode2.
                cmbAddData.SelectedIndex = int.Parse(param);///发送数据加协议头

                param = ini.IniReadValue("LG207_H", "RFTONode2");     
                txtNoDataRestart.Text = param;///无数据重启


                param = ini.IniReadValue("LG207_H", "RELAYNode2");     
                // Also parsed with int.Parse and assigned straight to SelectedIndex.
                cmbRelayMode.SelectedIndex = int.Parse(param);///中继模式选择

                param = ini.IniReadValue("LG207_H", "RELAYGIDNode2");     
                txtRelayGID.Text = param;///中继GID

                param = ini.IniReadValue("LG207_H", "RELAYPULENode2");  
                // Exactly two pieces are required; otherwise both relay rule boxes keep their
                // current text.
                string[] arrID = param.Split(',');
                if (arrID.Length == 2)
                {
                    txtRelayRule1.Text = arrID[0];
                    txtRelayRule2.Text = arrID[1];
                }
                // "0" and "1" are handled explicitly; any other value, including empty, selects
                // SNR.
                param = ini.IniReadValue("LG207_H", "LORACSQNode2");
                if (param == "0")
                {
                    rdbtnRssiClose.Checked = true;
                }
                else if (param == "1")
                {
                    rdbtnRssi.Checked = true;
                }
                else
                {
                    rdbtnSNR.Checked = true;
                }///打印LoRa信号值
                // Re-attached after all assignments so later user changes invoke the handlers
                // again.
                this.cmbChannel220.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                this.cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                this.cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                // Re-attached here too so a failed import does not leave the three combos without
                // their handlers. The exception text is then shown and not rethrown.
                this.cmbChannel220.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
                this.cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                this.cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
                MessageBox.Show(ex.Message);
            }
        }
        /// 解析信号值
        private String RssiLevel(int rssi, bool chFlag = true)
        {
            // Returns a localized quality label for a signal value, using thresholds chosen by the
            // text of cmbPPRate. Each rate from "1" to "12" has an upper threshold: values at or
            // above it are excellent, values up to 15 below it are good, and anything lower is
            // bad. chFlag true picks the plain label keys, and false picks the keys ending in
            // DATA.
            String rssiLevel = "";
            // Switches on the displayed text, so the rate text must equal "1" through "12"
            // exactly; any other text matches no case.
            switch (cmbPPRate.Text)
            {
                case "1":
                    // Rate "1": -122 and above is excellent, -137 to -123 is good, and below -137
                    // is bad. For example, -130 fails the first test and passes the second, so it
                    // is good.
                    if (rssi >= -122)
                    {
                        // chFlag only selects which label family is returned; the thresholds do
                        // not depend on it.
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -137 && rssi < -122)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                // Rate "2" uses -120 and -135. This is higher than rate "3" below, so the
                // thresholds do not rise strictly with the rate number.
                case "2":
                    if (rssi >= -120)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -135 && rssi < -120)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "3":
                    if (rssi >= -121)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -136 && rssi < -121)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                // Rates "4" and "5" share identical bounds of -119 and -134.
                case "4":
                    if (rssi >= -119)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -134 && rssi < -119)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "5":
                    if (rssi >= -119)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -134 && rssi < -119)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "6":
                    if (rssi >= -116)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -131 && rssi < -116)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "7":
                    if (rssi >= -113)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -128 && rssi < -113)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "8":
                    // Worked example for rate "8": -115 fails -115 >= -110 and passes -115 >=
                    // -125, so it is good. -125 is still good, and -126 falls through to bad.
                    if (rssi >= -110)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -125 && rssi < -110)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "9":
                    if (rssi >= -107)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -122 && rssi < -107)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "10":
                    if (rssi >= -103)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -118 && rssi < -103)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "11":
                    if (rssi >= -97)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -112 && rssi < -97)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;

                case "12":
                    // Rate "12" has the highest bounds: -91 and above is excellent, and -106 is
                    // the lowest good value.
                    if (rssi >= -91)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -106 && rssi < -91)
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag == true)
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiLevel = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
            }
            // Still the empty string when the rate text matched no case.
            return rssiLevel;
        }
        
    }
}
