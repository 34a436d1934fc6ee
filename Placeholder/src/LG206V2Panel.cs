/*
 * Hosts a WinForms settings panel that reads and writes a serial device's parameters as AT
 * commands through the shared CommandSender.Instance port. QueryParam and SetParam fill the static
 * OrderCmd.lisSendOrders queue and call TmrSendTimer_Tick, which sends the head order and resends
 * it on each 6-second tick until its SentNum resends run out. Replies reach
 * Instance_ReceiveHandel, move to the UI thread and are matched in PerformParseOrder against the
 * head order only. The static queryFlag and setFlag refuse a second batch until the queue drains,
 * and panel values can also go to or come from an INI file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ContentCore.Abstracts;
using System.IO.Ports;
using System.Diagnostics;
using ContentCore.Util;
using ContentCore.Models;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore;

namespace Placeholder
{
    /// <summary>
    /// Every device exchange goes through the singleton port and the static order list and flags,
    /// so all instances of this panel share one queue and one pair of batch flags.
    /// </summary>
    public class LG206V2Panel : BaseContent
    {
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Adds query and save orders to the static OrderCmd.lisSendOrders queue, which SetParam
        /// and QueryParam test and clear directly.
        /// </summary>
        private OrderCmd oc;
        /// <summary>
        /// Last reply handed to PerformParseOrder.
        /// </summary>
        private string rcv = "";

        /// <summary>
        /// Designer-created controls; components owns tmrSendTimer and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel panelLoraBasic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Read-only in the designer; filled only by a VER query reply or by ImportParams.
        /// </summary>
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Drives the order queue with a 6000 ms interval; the designer leaves it disabled, and the
        /// first direct call to TmrSendTimer_Tick is what switches it on.
        /// </summary>
        private System.Windows.Forms.Timer tmrSendTimer;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.TabPage tbPLoraConn;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chbE;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdBtnZw;
        private System.Windows.Forms.RadioButton rdBtnTc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chbdontModify;
        private System.Windows.Forms.ComboBox cmbchannel2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox cmbChannl2Rate;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cmbTranPower1;
        private System.Windows.Forms.Label lblPwr;
        private System.Windows.Forms.ComboBox cmbchannel1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmbChannl1Rate;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private UserControls.TextBoxUi txtLoraGateWayID;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblCAD;
        private System.Windows.Forms.RadioButton rdbtnCADOpen;
        private System.Windows.Forms.RadioButton rdbtnCADClose;
        private System.Windows.Forms.ComboBox cmbPnum;
        private System.Windows.Forms.Label lblPchoice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFlow;
        private System.Windows.Forms.RadioButton rdbtnFecClose;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rdbtnFecOpen;
        private System.Windows.Forms.Panel pMSmode;
        private System.Windows.Forms.Label label17;

        /// <summary>
        /// InitializeComponent must run before UIinit, which fills and selects items in the
        /// controls it creates; the receive handler is attached later by OpenPort, not here.
        /// </summary>
        public LG206V2Panel(ISimpleLogger logger)
        {
            this.logger = logger;
            oc = new OrderCmd(logger);
            InitializeComponent();
            UIinit();
        }

        //产品开发人员不用关注此部分内容,开始
        //防止组件闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Result = base.CreateParams;
                // Adding this extended style to the base parameters has Windows paint this control
                // and its descendants bottom-to-top with double-buffering.
                Result.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                return Result;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed-dispose path detaches the receive handler and closes the shared
            // port, so replies stop reaching a panel being torn down.
            if(disposing && (components != null))
            {
                if (CommandSender.Instance != null)
                {
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    if (CommandSender.Instance.IsOpen)
                    { 
                        CommandSender.Instance.Close();
                    }
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void OpenPort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }

            // The handler is attached only when Open leaves the port open; a failed open leaves
            // nothing subscribed.
            CommandSender.Instance.Open();
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }

        }

        public override void ClosePort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            // The port is closed first, then the handler detached, so no further reply is parsed
            // by this panel.
            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        /// <summary>
        /// 界面上发送命令
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="hex"></param>
        public override void SendFromUI(string msg, bool hex = false)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (CommandSender.Instance.IsOpen)
            {
                // Emptying the queue makes PerformParseOrder ignore the reply to this manual
                // command, since it returns at once on an empty queue; the next timer tick then
                // sees no orders and clears the batch flags.
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    OrderCmd.lisSendOrders.Clear();
                }   
                CommandSender.Instance.Write(msg, hex, false);
            }
            else
            {
                // With the port closed an empty error trace is logged and nothing is written.
                logger.Trace("", TraceType.Error);
            }
        }

        /// <summary>
        /// 导出当前界面参数到指定文件，INI文件
        /// </summary>
        /// <param name="path">指定文件路径</param>
        public override void ExportParams(string path)
        {
            try
            {
                // All keys go into one section, "L206-L-C-H10", with the same key names
                // ImportParams reads back.
                IniFiles iniFill = new IniFiles(path);
                iniFill.IniWriteValue("L206-L-C-H10", "NID", txtDeviceID.Text);
                iniFill.IniWriteValue("L206-L-C-H10", "VER", txtFwVer.Text);

                // A radio group with neither button checked is stored as an empty value, which
                // ImportParams then leaves unapplied.
                if (this.rdBtnTc.Checked)
                    iniFill.IniWriteValue("L206-L-C-H10", "WMODE", "TRANS");
                else if (this.rdBtnZw.Checked)
                    iniFill.IniWriteValue("L206-L-C-H10", "WMODE", "NET");
                else
                    iniFill.IniWriteValue("L206-L-C-H10", "WMODE", "");

                iniFill.IniWriteValue("L206-L-C-H10", "GWID", this.txtLoraGateWayID.Text);

                if (rdbtnFecOpen.Checked)
                    iniFill.IniWriteValue("L206-L-C-H10", "FEC", "ON");
                else if (rdbtnFecClose.Checked)
                    iniFill.IniWriteValue("L206-L-C-H10", "FEC", "OFF");
                else
                    iniFill.IniWriteValue("L206-L-C-H10", "FEC", "");

                iniFill.IniWriteValue("L206-L-C-H10", "PNUM", cmbPnum.Text);

                iniFill.IniWriteValue("L206-L-C-H10", "SPD1", cmbChannl1Rate.Text);
                iniFill.IniWriteValue("L206-L-C-H10", "SPD2", this.cmbChannl2Rate.Text);

                iniFill.IniWriteValue("L206-L-C-H10", "CH1", this.cmbchannel1.Text);
                iniFill.IniWriteValue("L206-L-C-H10", "CH2", this.cmbchannel2.Text);

                iniFill.IniWriteValue("L206-L-C-H10", "PWR", cmbTranPower1.Text);


                if (rdbtnCADClose.Checked)
                    iniFill.IniWriteValue("L206-L-C-H10", "CAD", "OFF");
                else if (rdbtnCADOpen.Checked)
                    iniFill.IniWriteValue("L206-L-C-H10", "CAD", "ON");
                else
                    iniFill.IniWriteValue("L206-L-C-H10", "CAD", "");

                // The texts of cmbBaudRate, cmbData, cmbStop, cmbCheck and cmbFlow joined by
                // commas in this fixed order; ImportParams applies them only when the value splits
                // back into exactly five fields.
                iniFill.IniWriteValue("L206-L-C-H10", "UART", cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text);
                // The success message appears only if every write completed; any exception is
                // shown in a message box instead.
                MessageBox.Show(Localization.LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
           
        }

        /// <summary>
        /// 从指定文件内导入到当前界面
        /// </summary>
        /// <param name="path">指定文件路径</param>
        public override void ImportParams(string path)
        {
            try
            {
                // Both channel boxes share cmbchannel1_SelectedIndexChanged; detaching it keeps
                // imported selections from opening its dialog, and it is reattached on both the
                // normal and the exception path.
                cmbchannel1.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
                cmbchannel2.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
                IniFiles iniFill = new IniFiles(path);

                txtDeviceID.Text = iniFill.IniReadValue("L206-L-C-H10", "NID");

                txtFwVer.Text = iniFill.IniReadValue("L206-L-C-H10", "VER");


                string wmode = iniFill.IniReadValue("L206-L-C-H10", "WMODE");
                // Work mode and CAD match by substring, FEC only by exact text; a value matching
                // none leaves the current buttons as they were.
                if(wmode.Contains("TRANS"))
                {
                    rdBtnTc.Checked = true;
                }
                else if(wmode.Contains("NET"))
                {
                    rdBtnZw.Checked = true;
                }
           

                txtLoraGateWayID.Text = iniFill.IniReadValue("L206-L-C-H10", "GWID");


                string str_fec = iniFill.IniReadValue("L206-L-C-H10", "FEC");
                if(str_fec == "ON")
                {
                    rdbtnFecOpen.Checked = true;

                }                
                else if(str_fec == "OFF")
                {
                    rdbtnFecClose.Checked = true;
                }
         

                // FindString is a prefix match that returns -1 when no item starts with the text,
                // and SelectedIndex = -1 clears the box. Channels were exported as full item text
                // such as "5(403M)", so they find their own item.
                int ix = cmbPnum.FindString(iniFill.IniReadValue("L206-L-C-H10", "PNUM"));
                cmbPnum.SelectedIndex = ix;
   
                ix = cmbChannl1Rate.FindString(iniFill.IniReadValue("L206-L-C-H10", "SPD1"));
                cmbChannl1Rate.SelectedIndex = ix;
          
                ix = cmbChannl2Rate.FindString(iniFill.IniReadValue("L206-L-C-H10", "SPD2"));
                cmbChannl2Rate.SelectedIndex = ix;
           
                ix = cmbchannel1.FindString(iniFill.IniReadValue("L206-L-C-H10", "CH1"));
                cmbchannel1.SelectedIndex = ix;

                ix = cmbchannel2.FindString(iniFill.IniReadValue("L206-L-C-H10", "CH2"));
                cmbchannel2.SelectedIndex = ix;

                ix = cmbTranPower1.FindString(iniFill.IniReadValue("L206-L-C-H10", "PWR"));
                cmbTranPower1.SelectedIndex = ix;

                string str_cad = iniFill.IniReadValue("L206-L-C-H10", "CAD");
                if(str_cad.Contains("OFF"))
                {
                    rdbtnCADClose.Checked = true;
                }
                else if(str_cad.Contains("ON"))
                {
                    rdbtnCADOpen.Checked = true;
                }
                
                // When the value does not split into exactly five fields, the serial boxes keep
                // their current selections.
                string[] UART_STR = iniFill.IniReadValue("L206-L-C-H10", "UART").Split(',');
                if (UART_STR.Length == 5)
                {
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(UART_STR[0]);
                    cmbData.SelectedIndex = cmbData.FindString(UART_STR[1]);
                    cmbStop.SelectedIndex = cmbStop.FindString(UART_STR[2]);
                    cmbCheck.SelectedIndex = cmbCheck.FindString(UART_STR[3]);
                    // The fifth field selects cmbFlow by position: "485" picks the second item,
                    // anything else the first.
                    if(UART_STR[4] == "485")
                    {
                        cmbFlow.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbFlow.SelectedIndex = 0;
                    }
                }
                cmbchannel1.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                cmbchannel2.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;


            }
            catch (Exception ex)
            {
                cmbchannel1.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                cmbchannel2.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                MessageBox.Show(ex.Message);
            }
        }


        //窗体初始化
        public void UIinit()
        {
            // rdBtnTc is the default mode; the FEC and CAD close buttons and chbE are already
            // checked by the designer.
            rdBtnTc.Checked = true;
            ChbGJLgPara1_CheckedChanged(null, null);
            publicFun fun = new publicFun();
            fun.cmbInit(4, 11, this.cmbChannl1Rate);
            fun.cmbInit(4, 11, this.cmbChannl2Rate);
            this.cmbchannel1.Items.Clear();
            this.cmbchannel2.Items.Clear();
            // Builds 113 channel entries, 0 through 112, each labelled with the index and the
            // index plus 398 followed by M: i = 0 gives "0(398M)", i = 112 gives "112(510M)".
            // SetParam sends only the part before '('.
            for (int i = 0; i <= 112; i++)
            {
                this.cmbchannel1.Items.Add(i + "(" + (i + 398) + "M)");
                this.cmbchannel2.Items.Add(i + "(" + (i + 398) + "M)");
            }
           
            fun.cmbInit(10, 22, this.cmbTranPower1);

            // Index 7 is the eighth and last of the designer's baud-rate items.
            cmbBaudRate.SelectedIndex = 7;
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 0;
            cmbStop.SelectedIndex = 0;
            cmbFlow.SelectedIndex = 0;

            // Restores the stored dontModify choice; bool.Parse accepts the "True"/"False" text
            // chbdontModify_CheckedChanged writes and throws on anything else. If this turns the
            // box on, its CheckedChanged handler writes the same value back.
            string tmp = OperateIniFile.ReadInIPara("LG206", "dontModify");
            if(tmp != "")
            {
                chbdontModify.Checked = bool.Parse(tmp);
            }
        }
        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Static batch flags: set while a query or set batch runs, tested by QueryParam and
        /// SetParam to refuse a second batch, and cleared by TmrSendTimer_Tick once the queue is
        /// empty. queryFlag also silences the channel-change dialog.
        /// </summary>
        public static bool queryFlag = false;
        public static bool setFlag = false;

        /// <summary>
        /// Resends of the current head order; reset to 0 when an order is first written.
        /// </summary>
        private int orderSendNum = 0;
        /// <summary>
        /// ERR replies counted in the current batch: zeroed at batch start, incremented in
        /// Instance_ReceiveHandel, checked when the queue empties, then set to -1.
        /// </summary>
        private int SetErrParamNum = 0;
     

        /// <summary>
        /// Runs for every reply CommandSender reports; the text is converted from hex before any
        /// test.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            if (string.IsNullOrEmpty(obj))
            {
                return;
            }
            obj = publicFun.ConvertHexToString(obj); 

            // A reply containing ERR is counted and traced as an error, but it still goes on to
            // parsing below.
            if (obj.Contains("ERR"))
            {
                SetErrParamNum++;
                logger.Trace(obj, TraceType.Error);
            }
            else
            {
                logger.Trace(obj, TraceType.RX);
            }
            // A reply of exactly "a" is kept out of the queue: when SendManua is set it is only
            // cleared, otherwise an "a" is written back. Neither case reaches PerformParseOrder.
            if (obj == "a")
            {
                if (SendManua)
                {
                    SendManua = false;
                }
                else
                {
                    CommandSender.Instance.Write("a", false, true);
                }
                return;
            }
            if (!obj.Contains("Firmware update")) //升级成功的时候设备给返回了<Firmware update..>,这个字段中teminal有个-->对应16进制是3E,这里清除掉
            {
                // PerformParseOrder reads the queue and changes controls, so it is posted to the
                // UI thread with BeginInvoke rather than run on the caller's thread.
                this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
            }
        }
       
        private void ChbGJLgPara1_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        public override void QueryParam()
        {
            // A running query or set batch makes this call do nothing.
            if (queryFlag || setFlag)
            {
                return;
            }
            // A fresh batch: error count zeroed, stale orders and the cached last-queried values
            // in publicFun.lisqueryParams discarded, since PerformParseOrder refills that cache
            // from these replies.
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            if (publicFun.lisqueryParams.Count > 0)
            {
                publicFun.lisqueryParams.Clear();
            }

            queryFlag = true;

            // Replies are matched only against the head of the queue, so this is also the order
            // the controls are filled in: NID first, UART last.
            oc.AddQuery(Cmd.NID);
            oc.AddQuery(Cmd.VER);
            oc.AddQuery(Cmd.WMODE);
            oc.AddQuery(Cmd.GWID);

            oc.AddQuery(Cmd.PNUM);

            oc.AddQuery(Cmd.PWR);
            
            oc.AddQuery(Cmd.FEC);

            oc.AddQuery(Cmd.SPD1);
            oc.AddQuery(Cmd.SPD2);
            oc.AddQuery(Cmd.CH1);
            oc.AddQuery(Cmd.CH2);
            
            oc.AddQuery(Cmd.CAD);

            oc.AddQuery(Cmd.UART);

            // Sends the first order now instead of waiting for a tick, and also switches the send
            // timer on.
            TmrSendTimer_Tick(null, null);
        }

        public override void SetParam()
        {
            if (queryFlag || setFlag)
            {
                return;
            }
            // Unlike QueryParam, lisqueryParams is kept, so the SaveOrder success path can update
            // the cached values.
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }

            // Each validation below returns early. Entries already added are cleared from the
            // static queue before it returns.
            if(txtDeviceID.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DeviceID") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                txtDeviceID.Focus();
                return;
            }
            oc.AddSave(Cmd.NID, txtDeviceID.Text);
           
            if (this.rdBtnTc.Checked) oc.AddSave(Cmd.WMODE, "TRANS");
            else if (rdBtnZw.Checked) oc.AddSave(Cmd.WMODE, "NET");
            else
            {
                logger.Trace("Working mode is not selected", TraceType.Warning);
                OrderCmd.lisSendOrders.Clear();
                return;
            }
           
            if(this.txtLoraGateWayID.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("GateWayID") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                txtLoraGateWayID.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.GWID, txtLoraGateWayID.Text);
   
            if (rdbtnFecOpen.Checked) oc.AddSave(Cmd.FEC, "ON");
            else if (rdbtnFecClose.Checked) oc.AddSave(Cmd.FEC, "OFF");
            else
            {
                logger.Trace("FEC mode is not selected", TraceType.Warning);
                OrderCmd.lisSendOrders.Clear();
                return;
            }
      
            if(this.cmbPnum.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("PNum") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbPnum.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.PNUM, cmbPnum.Text);
       
            if(this.cmbChannl1Rate.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate1") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbChannl1Rate.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.SPD1, cmbChannl1Rate.Text);
            if(this.cmbChannl2Rate.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate2") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbChannl2Rate.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.SPD2, cmbChannl2Rate.Text);
            if(this.cmbchannel1.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel1") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbchannel1.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            // Only the channel number before '(' is sent: "5(403M)" becomes "5".
            oc.AddSave(Cmd.CH1, cmbchannel1.Text.Split('(')[0]);
            if(this.cmbchannel2.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel2") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbchannel2.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.CH2, cmbchannel2.Text.Split('(')[0]);
            if(cmbTranPower1.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Power") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbTranPower1.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.PWR, cmbTranPower1.Text);

            // The serial fields are queued without an empty check.
            string strUART = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
            oc.AddSave(Cmd.UART, strUART);

            if (rdbtnCADOpen.Checked) oc.AddSave(Cmd.CAD, "ON");
            else if (rdbtnCADClose.Checked) oc.AddSave(Cmd.CAD, "OFF");
            else
            {
                logger.Trace("CAD is not selected", TraceType.Warning);
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            // SAVE is queued last as a query order, so it runs after every field; its success
            // reply logs SetSuc in PerformParseOrder only when no ERR was counted.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                setFlag = true;
                oc.AddQuery(Cmd.SAVE);
                TmrSendTimer_Tick(null, null);
            }
        }

        /// <summary>
        /// A reply with nothing queued is dropped; otherwise the status OrderCmd derives for the
        /// head order decides whether it is removed, the whole queue dropped, or a password login
        /// pushed in front of it.
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }

            orderObject order = OrderCmd.lisSendOrders[0];
            rcv = sRcv;

            switch (order.ordertype)
            {
                case orderType.QueryOrder:
                    order.orderstatus = oc.GetQueryOrder(sRcv, order.ordercmd.ToString());
                    publicFun.DelRN(order.ordercmd.ToString());
                    switch (order.orderstatus)
                    {
                        case orderStatus.osSuccess://正常优先级的命令执行成功
                            sRcv = publicFun.DelRN(sRcv);
                            bool setSuc = SetErrParamNum == 0; // read before the queue moves on below and resets the count
                            // With no window handle the control update is skipped, but the order
                            // is still removed and the queue advances.
                            if (IsHandleCreated)
                            {
                                // The posted lambda runs only after this method returns, that is
                                // after the order is removed and the next one sent, so it works
                                // only from the captured order, sRcv and setSuc.
                                BeginInvoke(new Action(() =>
                                {
                                    // Each queried value except SAVE is cached in lisqueryParams
                                    // as the text between its "+CMD:" marker and "OK";
                                    // txtOrderSave and cmbOrderSave compare against this cache and
                                    // the save path updates it.
                                    if(order.ordercmd != Cmd.SAVE)
                                    {
                                        QueryParam queryParam = new QueryParam();
                                        string tmp = ParseQueryRcv(sRcv, "+" + order.ordercmd.ToString() + ":");

                                        queryParam.cmd = order.ordercmd;
                                        queryParam.param = tmp;
                                        publicFun.lisqueryParams.Add(queryParam);
                                    }
                                    else
                                    {
                                        if(setSuc)
                                        {
                                            logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Warning);
                                        }
                                    }
                                    
         
                                    switch (order.ordercmd)
                                    {
                                        case Cmd.E:
                                            chbE.CheckedChanged -= chbE_CheckedChanged;
                                            this.ShowCheckBox(chbE, sRcv, "+" + Cmd.E.ToString() + ":");
                                            chbE.CheckedChanged += chbE_CheckedChanged;
                                            break;
                                        case Cmd.NID:
                                            // Device and gateway IDs are shown uppercased.
                                            sRcv = sRcv.ToUpper();
                                            this.ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID.ToString() + ":");
                                            break;
                                        case Cmd.VER:
                                            this.ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER.ToString() + ":");
                                            break;                                    
                                        case Cmd.WMODE:
                                            string tmp = ParseQueryRcv(sRcv, "+" + Cmd.WMODE.ToString() + ":");
                                            if(tmp.Contains("TRANS"))
                                            {
                                                rdBtnTc.Checked = true;
                                            }
                                            else if (tmp.Contains("NET"))
                                            {
                                                rdBtnZw.Checked = true;
                                            }
                                            break;
                                        case Cmd.GWID:
                                            sRcv = sRcv.ToUpper();
                                            this.ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID.ToString() + ":");
                                            break;
                                        case Cmd.FEC:
                                            tmp = ParseQueryRcv(sRcv, "+" + Cmd.FEC.ToString() + ":");
                                            // FEC needs the exact text ON or OFF; anything else
                                            // leaves the buttons as they were.
                                            if (tmp == "ON")
                                            {
                                                rdbtnFecOpen.Checked = true;
                                            }
                                            if (tmp == "OFF")
                                            {
                                                rdbtnFecClose.Checked = true;
                                            }
                                            break;                                
                                        case Cmd.PNUM:
                                            this.ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM.ToString() + ":");
                                            break;
                                        case Cmd.SPD1:
                                            this.ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1.ToString() + ":");
                                            break;
                                        case Cmd.SPD2:
                                            this.ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2.ToString() + ":");
                                            break;
                                        case Cmd.CH1:
                                            // ShowCombox matches by prefix: a CH1 reply of "5"
                                            // selects the first item starting with "5", which is
                                            // "5(403M)" at index 5.
                                            this.ShowCombox(cmbchannel1, sRcv, "+" + Cmd.CH1.ToString() + ":");
                                            break;
                                        case Cmd.CH2:
                                            this.ShowCombox(cmbchannel2, sRcv, "+" + Cmd.CH2.ToString() + ":");
                                            break;
                                        case Cmd.PWR:
                                            this.ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                            break;
                                        case Cmd.CAD:
                                            string tmpCAD = ParseQueryRcv(sRcv, "+" + Cmd.CAD.ToString() + ":");
                                            if (tmpCAD.Contains("OFF"))
                                            {
                                                rdbtnCADClose.Checked = true;
                                            }
                                            else if(tmpCAD.Contains("ON"))
                                            {
                                                rdbtnCADOpen.Checked = true;
                                            }
                                            break;          
                                        case Cmd.UART:
                                            string uart = ParseQueryRcv(sRcv, "+" + Cmd.UART.ToString() + ":");
                                            // Split at commas in the same five-field order
                                            // SetParam sends; "485" in the fifth field selects the
                                            // second flow item, anything else the first.
                                            string[] uart_str = uart.Split(',');
                                            cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(uart_str[0]);
                                            cmbData.SelectedIndex = cmbData.FindString(uart_str[1]);
                                            cmbStop.SelectedIndex = cmbStop.FindString(uart_str[2]);
                                            cmbCheck.SelectedIndex = cmbCheck.FindString(uart_str[3]);
                                            if (uart_str[4] == "485")
                                            {
                                                cmbFlow.SelectedIndex = 1;
                                            }
                                            else
                                            {
                                                cmbFlow.SelectedIndex = 0;
                                            }
                                            break;
                                    }
                                }));
                            }
                            // Removing the head and calling the tick directly sends the next order
                            // without waiting out the 6-second interval; after the last order the
                            // tick ends the batch.
                            OrderCmd.lisSendOrders.Remove(order);
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osFailure:
                            // Failure drops the whole batch; the next tick finds the queue empty
                            // and clears the flags.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR0:
                            // On a password prompt, an AT+PASSLOGIN order is pushed to the front of the
                            // queue and the pending order is reset to unexecuted. The password goes out
                            // first, and the original command is retried after it. Cancelling the
                            // dialog drops the whole queue.
                            string password; //密码
                            if (MyMessageBox.ShowPasswordDialog(this, out password))
                            {
                                order.orderstatus = orderStatus.osUnExcuted;
                                if (order.ordercmd != Cmd.PASSLOGIN)
                                {
                                    orderObject orderObject = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, password),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    OrderCmd.lisSendOrders.Insert(0, orderObject);
                                }
                                else
                                {
                                    // If the pending order is itself AT+PASSLOGIN, its text is rewritten
                                    // with the new password instead of stacking a second one.
                                    order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, password);
                                }
                                TmrSendTimer_Tick(null, null);
                            }
                            else
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }

                            break;
                        // ERR2 skips only this order and moves on to the next.
                        case orderStatus.osERR2:
                            OrderCmd.lisSendOrders.Remove(order);
                            TmrSendTimer_Tick(null, null);
                            break;
                    }
                    break;
                case orderType.SaveOrder:
                    order.orderstatus = oc.GetSaveOrder(sRcv, order.ordercmd.ToString());
                    publicFun.DelRN(order.ordercmd.ToString());
                    switch (order.orderstatus)
                    {
                        case orderStatus.osSuccess://正常优先级的命令执行成功
                            // On success the cached queried value becomes what was sent: SentText
                            // "AT+CH1=5\r\n" leaves "5", so later comparisons see the device's new
                            // value. Commands never queried have no cache entry and are skipped.
                            QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == order.ordercmd);
                            if(queryParam != null)
                            {
                                queryParam.param = order.SentText.Replace("AT+" + order.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                            }
                            OrderCmd.lisSendOrders.Remove(order);
                            TmrSendTimer_Tick(null, null);
                            break;
                        // Failure drops the whole batch, as for query orders.
                        case orderStatus.osFailure:
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR0:
                            // Same password prompt and retry as for query orders above.
                            string password; //密码
                            if (MyMessageBox.ShowPasswordDialog(this, out password))
                            {
                                order.orderstatus = orderStatus.osUnExcuted;
                                if (order.ordercmd != Cmd.PASSLOGIN)
                                {
                                    orderObject orderObject = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, password),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    OrderCmd.lisSendOrders.Insert(0, orderObject);
                                }
                                else
                                {
                                    order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, password);
                                }
                                TmrSendTimer_Tick(null, null);
                            }
                            else
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }

                            break;
                        // ERR2 skips only this order and moves on to the next.
                        case orderStatus.osERR2:
                            OrderCmd.lisSendOrders.Remove(order);
                            TmrSendTimer_Tick(null, null);
                            break;
                    }
                    break;
            }
        }

        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // Disabled on entry so no tick fires during Thread.Sleep or the write; the finally
            // block re-enables it, which restarts the full 6000 ms wait after every direct call.
            tmrSendTimer.Enabled = false;
            try
            {
                // An empty queue means the batch is over: SetFail is logged if any ERR was
                // counted, then the count becomes -1 and both flags clear so a new batch may
                // start.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Error);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                orderObject order = OrderCmd.lisSendOrders[0];
                switch (order.orderstatus)
                {
                    // A head order not yet sent is marked waiting, its resend count reset, and it
                    // is written after a 100 ms pause.
                    case orderStatus.osUnExcuted:
                        orderSendNum = 0;
                        order.orderstatus = orderStatus.osWaitResult;
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(order.SentText, false, false);
                        break;
                    // A failed head order drops the rest of the batch; a succeeded one is removed
                    // without writing anything this tick.
                    case orderStatus.osFailure:
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    case orderStatus.osSuccess:
                        OrderCmd.lisSendOrders.Remove(order);
                        break;
                    // Still waiting at a tick means no reply advanced the queue within the
                    // interval. With SentNum 3 the order is written at first, resent at counts 1,
                    // 2 and 3, and on the next tick marked timed out: four writes before the batch
                    // is dropped a tick later.
                    case orderStatus.osWaitResult:

                        if (orderSendNum >= order.SentNum)
                        {
                            order.orderstatus = orderStatus.osRequestTimeout;
                        }
                        else
                        {
                            orderSendNum++;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(order.SentText, false, false);
                        }
                        break;
                    // A timeout drops the whole batch and logs the command text without CR and LF,
                    // followed by the SendTimeout message.
                    case orderStatus.osRequestTimeout:
                        OrderCmd.lisSendOrders.Clear();
                        logger.Trace(order.SentText.Replace("\r", "").Replace("\n", "") + Localization.LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;
                }
            }
            catch
            {
                
            }
            finally
            {
                // Runs even after an exception, which the empty catch discards; Invoke carries out
                // the re-enable on the control's own thread.
                Invoke(new MethodInvoker(() =>
                   {
                       tmrSendTimer.Enabled = true;
                   }));
            }
        }

        #region 参数查询后界面更新相关
        /// <summary>
        /// 解析参数查询命令返回内容
        /// </summary>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        /// <returns></returns>
        public string ParseQueryRcv(string rcv, string splitstr)
        {

            // Puts a backslash before the marker, for example "+PWR:", and passes it with "OK" as
            // the bounds to MidStrEx_New, returning the extracted text.
            return publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");

        }

        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            string str;

            // Same extraction as ParseQueryRcv, written straight into the text box.
            str=publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
            tb.Text = str;
        }

        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            // The reply is uppercased first; only exact ON or OFF change the box, anything else
            // leaves it as it was.
            string str = publicFun.MidStrEx_New(rcv.ToUpper(), @"\" + splitstr, "OK");
            if (str == "ON")
            {
                chb.Checked = true;
            }
            else if (str == "OFF")
            {
                chb.Checked = false;
            }
        }

        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            // The reply is uppercased before matching; when neither branch matches, both buttons
            // keep their state.
            string str= publicFun.MidStrEx_New(rcv.ToUpper(), @"\" + splitstr, "OK");
            // "ON" is tested first, so any string containing "ON" (except "NETWOEK_ON") selects
            // rb1. The second branch is reached by "NETWOEK_ON" and by text that contains no "ON".
            if (str.Contains("NETWOEK_OFF") || (str.Contains("ON") && !str.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if (str.Contains("NETWOEK_ON") || str.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }

        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            string str = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
            // A -1 from FindString clears the selection when no item starts with the extracted
            // text.
            int ix = cmb.FindString(str);
            cmb.SelectedIndex = ix;
        }
        #endregion


        /// <summary>
        /// An empty box is reported and focused with nothing queued; otherwise a save is queued
        /// only when the command was never queried or its cached value differs from the box text.
        /// </summary>
        private void txtOrderSave(TextBox tb, string tbName, Cmd cmd)
        {
            if (tb.Text == "")
            {
                logger.Trace(tbName + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                tb.Focus();
                return;
            }
            QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == cmd);
            if (queryParam == null)
            {
                oc.AddSave(cmd, tb.Text);
            }
            else
            {
                if (queryParam.param != tb.Text)
                {
                    oc.AddSave(cmd, tb.Text);
                }
            }
        }
        private void cmbOrderSave(ComboBox cmb, string tbName, Cmd cmd)
        {
            if (cmb.Text == "")
            {
                logger.Trace(tbName + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmb.Focus();
                return;
            }
            // Channel texts are cut to the number before '(' first, so they are compared and sent
            // in the same form SetParam uses, e.g. "5(403M)" becomes "5".
            string queryParam = cmb.Text;
            if(cmd == Cmd.CH1 || cmd == Cmd.CH2)
            {
                queryParam = queryParam.Split('(')[0];
            }
            QueryParam queryParam1 = publicFun.lisqueryParams.Find(tx => tx.cmd == cmd);
            if (queryParam1 == null)
            {
                oc.AddSave(cmd, queryParam);
            }
            else
            {
                if (queryParam1.param != queryParam)
                {
                    oc.AddSave(cmd, queryParam);
                }
            }
        }

        /// <summary>
        /// Maps the box state to the ON/OFF text the device commands use.
        /// </summary>
        public string chbOrder(CheckBox ch)
        {
            if (ch.Checked)
            {
                return "ON";

            }
            else
            {
                return "OFF";

            }
        }

        /// <summary>
        /// Writes AT+RELD straight to the port, outside the order queue; with the port closed only
        /// an empty error trace is logged.
        /// </summary>
        private void TsbtnRestoreFactory_Click(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.Error);
                return;
            }
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.Write("AT+RELD\r\n", false, false);
            }
        }

        private void BtnDataZero_Click(object sender, EventArgs e)
        {

        }

        private void BtnNetTest_Click(object sender, EventArgs e)
        {

        }

        private void TxtCalibratePCtime_Click(object sender, EventArgs e)
        {

        }

        private void BtnDeviceLog_Click(object sender, EventArgs e)
        {

        }

        private void Button1_Click(object sender, EventArgs e)
        {
            publicFun.CRCCalc("0100000000");
        }

        /// <summary>
        /// Writes AT+ENTM straight to the port, outside the order queue; with the port closed only
        /// an empty error trace is logged.
        /// </summary>
        private void TsbtnExitConfigState_Click(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.Error);
                return;
            }
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.Write("AT+ENTM\r\n", false, false);
            }
        }

        /// <summary>
        /// Fires on every change of chbE that the user makes; a query reply is shown through
        /// ShowCheckBox with this handler detached, so it sends nothing back to the device.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.Error);
                return;
            }
            // Written directly, outside the order queue.
            if (chbE.Checked)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n", false, false);

            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n", false, false);
            }
        }

        /// <summary>
        /// Refills the list through cmbInit with the same 4 and 11 as UIinit each time it drops
        /// down.
        /// </summary>
        private void cmbChannl1Rate_DropDown(object sender, EventArgs e)
        {
            publicFun fun = new publicFun();
            fun.cmbInit(4, 11, this.cmbChannl1Rate);
        }

        /// <summary>
        /// Refills the list through cmbInit with the same 4 and 11 as UIinit each time it drops
        /// down.
        /// </summary>
        private void cmbChannl2Rate_DropDown(object sender, EventArgs e)
        {
            publicFun fun = new publicFun();
            fun.cmbInit(4, 11, this.cmbChannl2Rate);
        }

   

        /// <summary>
        /// Shared by both channel boxes. Ignored while a query batch runs, so filling from replies
        /// opens no dialog; otherwise MessageBoxEx is shown modally unless dontModify is stored as
        /// true. Any stored text other than "True" or "False" makes bool.Parse throw.
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(queryFlag)
            {
                return;
            }
            string tmp = OperateIniFile.ReadInIPara("LG206", "dontModify");
            publicFun.produModel = "LG206";
            if(tmp == "")
            {
                new MessageBoxEx().ShowDialog();
            }
            else
            {
                if(!bool.Parse(tmp))
                {
                    new MessageBoxEx().ShowDialog();
                }
            }
        }

        private void chbdontModify_CheckedChanged(object sender, EventArgs e)
        {
            // Stores "True" or "False", the text UIinit and the channel handler read back with
            // bool.Parse.
            OperateIniFile.WriteIniPara("LG206", "dontModify", chbdontModify.Checked.ToString());
        }

        /// <summary>
        /// chbE is checked before its CheckedChanged handler is attached, so construction writes no
        /// AT+E. The FEC and CAD close buttons start checked, both channel boxes share one
        /// SelectedIndexChanged handler, and tmrSendTimer gets a 6000 ms interval but stays
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LG206V2Panel));
            this.panelLoraBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdBtnZw = new System.Windows.Forms.RadioButton();
            this.rdBtnTc = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pMSmode = new System.Windows.Forms.Panel();
            this.rdbtnFecOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnFecClose = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.rdbtnCADClose = new System.Windows.Forms.RadioButton();
            this.rdbtnCADOpen = new System.Windows.Forms.RadioButton();
            this.lblCAD = new System.Windows.Forms.Label();
            this.cmbPnum = new System.Windows.Forms.ComboBox();
            this.lblPchoice = new System.Windows.Forms.Label();
            this.chbdontModify = new System.Windows.Forms.CheckBox();
            this.cmbchannel2 = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbChannl2Rate = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.cmbTranPower1 = new System.Windows.Forms.ComboBox();
            this.lblPwr = new System.Windows.Forms.Label();
            this.cmbchannel1 = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbChannl1Rate = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtLoraGateWayID = new UserControls.TextBoxUi();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cmbFlow = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbE = new System.Windows.Forms.CheckBox();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.label114 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.tbPLoraConn = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label108 = new System.Windows.Forms.Label();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.panelLoraBasic.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pMSmode.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.tbPLoraConn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLoraBasic
            // 
            resources.ApplyResources(this.panelLoraBasic, "panelLoraBasic");
            this.panelLoraBasic.Controls.Add(this.groupBox2);
            this.panelLoraBasic.Controls.Add(this.groupBox3);
            this.panelLoraBasic.Controls.Add(this.groupBox10);
            this.panelLoraBasic.Name = "panelLoraBasic";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdBtnZw);
            this.groupBox2.Controls.Add(this.rdBtnTc);
            this.groupBox2.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdBtnZw
            // 
            resources.ApplyResources(this.rdBtnZw, "rdBtnZw");
            this.rdBtnZw.Name = "rdBtnZw";
            this.rdBtnZw.TabStop = true;
            this.rdBtnZw.UseVisualStyleBackColor = true;
            // 
            // rdBtnTc
            // 
            resources.ApplyResources(this.rdBtnTc, "rdBtnTc");
            this.rdBtnTc.Name = "rdBtnTc";
            this.rdBtnTc.TabStop = true;
            this.rdBtnTc.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.pMSmode);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.rdbtnCADClose);
            this.groupBox3.Controls.Add(this.rdbtnCADOpen);
            this.groupBox3.Controls.Add(this.lblCAD);
            this.groupBox3.Controls.Add(this.cmbPnum);
            this.groupBox3.Controls.Add(this.lblPchoice);
            this.groupBox3.Controls.Add(this.chbdontModify);
            this.groupBox3.Controls.Add(this.cmbchannel2);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.cmbChannl2Rate);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.cmbTranPower1);
            this.groupBox3.Controls.Add(this.lblPwr);
            this.groupBox3.Controls.Add(this.cmbchannel1);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.cmbChannl1Rate);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.txtLoraGateWayID);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.label33);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // pMSmode
            // 
            this.pMSmode.Controls.Add(this.rdbtnFecOpen);
            this.pMSmode.Controls.Add(this.rdbtnFecClose);
            resources.ApplyResources(this.pMSmode, "pMSmode");
            this.pMSmode.Name = "pMSmode";
            // 
            // rdbtnFecOpen
            // 
            resources.ApplyResources(this.rdbtnFecOpen, "rdbtnFecOpen");
            this.rdbtnFecOpen.Name = "rdbtnFecOpen";
            this.rdbtnFecOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtnFecClose
            // 
            resources.ApplyResources(this.rdbtnFecClose, "rdbtnFecClose");
            this.rdbtnFecClose.Checked = true;
            this.rdbtnFecClose.Name = "rdbtnFecClose";
            this.rdbtnFecClose.TabStop = true;
            this.rdbtnFecClose.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // rdbtnCADClose
            // 
            resources.ApplyResources(this.rdbtnCADClose, "rdbtnCADClose");
            this.rdbtnCADClose.Checked = true;
            this.rdbtnCADClose.Name = "rdbtnCADClose";
            this.rdbtnCADClose.TabStop = true;
            this.rdbtnCADClose.UseVisualStyleBackColor = true;
            // 
            // rdbtnCADOpen
            // 
            resources.ApplyResources(this.rdbtnCADOpen, "rdbtnCADOpen");
            this.rdbtnCADOpen.Name = "rdbtnCADOpen";
            this.rdbtnCADOpen.UseVisualStyleBackColor = true;
            // 
            // lblCAD
            // 
            resources.ApplyResources(this.lblCAD, "lblCAD");
            this.lblCAD.Name = "lblCAD";
            // 
            // cmbPnum
            // 
            this.cmbPnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPnum.FormattingEnabled = true;
            this.cmbPnum.Items.AddRange(new object[] {
            resources.GetString("cmbPnum.Items"),
            resources.GetString("cmbPnum.Items1"),
            resources.GetString("cmbPnum.Items2")});
            resources.ApplyResources(this.cmbPnum, "cmbPnum");
            this.cmbPnum.Name = "cmbPnum";
            // 
            // lblPchoice
            // 
            resources.ApplyResources(this.lblPchoice, "lblPchoice");
            this.lblPchoice.Name = "lblPchoice";
            // 
            // chbdontModify
            // 
            resources.ApplyResources(this.chbdontModify, "chbdontModify");
            this.chbdontModify.Name = "chbdontModify";
            this.chbdontModify.UseVisualStyleBackColor = true;
            this.chbdontModify.CheckedChanged += new System.EventHandler(this.chbdontModify_CheckedChanged);
            // 
            // cmbchannel2
            // 
            this.cmbchannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbchannel2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbchannel2, "cmbchannel2");
            this.cmbchannel2.Name = "cmbchannel2";
            this.cmbchannel2.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // cmbChannl2Rate
            // 
            this.cmbChannl2Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannl2Rate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChannl2Rate, "cmbChannl2Rate");
            this.cmbChannl2Rate.Name = "cmbChannl2Rate";
            this.cmbChannl2Rate.DropDown += new System.EventHandler(this.cmbChannl2Rate_DropDown);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // cmbTranPower1
            // 
            this.cmbTranPower1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranPower1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTranPower1, "cmbTranPower1");
            this.cmbTranPower1.Name = "cmbTranPower1";
            // 
            // lblPwr
            // 
            resources.ApplyResources(this.lblPwr, "lblPwr");
            this.lblPwr.Name = "lblPwr";
            // 
            // cmbchannel1
            // 
            this.cmbchannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbchannel1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbchannel1, "cmbchannel1");
            this.cmbchannel1.Name = "cmbchannel1";
            this.cmbchannel1.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // cmbChannl1Rate
            // 
            this.cmbChannl1Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannl1Rate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChannl1Rate, "cmbChannl1Rate");
            this.cmbChannl1Rate.Name = "cmbChannl1Rate";
            this.cmbChannl1Rate.DropDown += new System.EventHandler(this.cmbChannl1Rate_DropDown);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // txtLoraGateWayID
            // 
            resources.ApplyResources(this.txtLoraGateWayID, "txtLoraGateWayID");
            this.txtLoraGateWayID.Name = "txtLoraGateWayID";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox10.Controls.Add(this.cmbFlow);
            this.groupBox10.Controls.Add(this.label2);
            this.groupBox10.Controls.Add(this.chbE);
            this.groupBox10.Controls.Add(this.cmbStop);
            this.groupBox10.Controls.Add(this.cmbData);
            this.groupBox10.Controls.Add(this.cmbCheck);
            this.groupBox10.Controls.Add(this.label114);
            this.groupBox10.Controls.Add(this.cmbBaudRate);
            this.groupBox10.Controls.Add(this.label115);
            this.groupBox10.Controls.Add(this.label116);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // cmbFlow
            // 
            this.cmbFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlow.FormattingEnabled = true;
            this.cmbFlow.Items.AddRange(new object[] {
            resources.GetString("cmbFlow.Items"),
            resources.GetString("cmbFlow.Items1")});
            resources.ApplyResources(this.cmbFlow, "cmbFlow");
            this.cmbFlow.Name = "cmbFlow";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chbE
            // 
            resources.ApplyResources(this.chbE, "chbE");
            this.chbE.Checked = true;
            this.chbE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbE.Name = "chbE";
            this.chbE.UseVisualStyleBackColor = true;
            this.chbE.CheckedChanged += new System.EventHandler(this.chbE_CheckedChanged);
            // 
            // cmbStop
            // 
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            resources.GetString("cmbStop.Items"),
            resources.GetString("cmbStop.Items1")});
            resources.ApplyResources(this.cmbStop, "cmbStop");
            this.cmbStop.Name = "cmbStop";
            // 
            // cmbData
            // 
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            resources.GetString("cmbData.Items"),
            resources.GetString("cmbData.Items1")});
            resources.ApplyResources(this.cmbData, "cmbData");
            this.cmbData.Name = "cmbData";
            // 
            // cmbCheck
            // 
            this.cmbCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheck.FormattingEnabled = true;
            this.cmbCheck.Items.AddRange(new object[] {
            resources.GetString("cmbCheck.Items"),
            resources.GetString("cmbCheck.Items1"),
            resources.GetString("cmbCheck.Items2")});
            resources.ApplyResources(this.cmbCheck, "cmbCheck");
            this.cmbCheck.Name = "cmbCheck";
            // 
            // label114
            // 
            resources.ApplyResources(this.label114, "label114");
            this.label114.Name = "label114";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            resources.GetString("cmbBaudRate.Items"),
            resources.GetString("cmbBaudRate.Items1"),
            resources.GetString("cmbBaudRate.Items2"),
            resources.GetString("cmbBaudRate.Items3"),
            resources.GetString("cmbBaudRate.Items4"),
            resources.GetString("cmbBaudRate.Items5"),
            resources.GetString("cmbBaudRate.Items6"),
            resources.GetString("cmbBaudRate.Items7")});
            resources.ApplyResources(this.cmbBaudRate, "cmbBaudRate");
            this.cmbBaudRate.Name = "cmbBaudRate";
            // 
            // label115
            // 
            resources.ApplyResources(this.label115, "label115");
            this.label115.Name = "label115";
            // 
            // label116
            // 
            resources.ApplyResources(this.label116, "label116");
            this.label116.Name = "label116";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabConn);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // tabConn
            // 
            resources.ApplyResources(this.tabConn, "tabConn");
            this.tabConn.Controls.Add(this.tbPLoraConn);
            this.tabConn.Name = "tabConn";
            this.tabConn.SelectedIndex = 0;
            // 
            // tbPLoraConn
            // 
            resources.ApplyResources(this.tbPLoraConn, "tbPLoraConn");
            this.tbPLoraConn.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbPLoraConn.Controls.Add(this.panelLoraBasic);
            this.tbPLoraConn.Name = "tbPLoraConn";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox1.Controls.Add(this.label108);
            this.groupBox1.Controls.Add(this.txtFwVer);
            this.groupBox1.Controls.Add(this.txtDeviceID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            // 
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            // 
            // txtDeviceID
            // 
            resources.ApplyResources(this.txtDeviceID, "txtDeviceID");
            this.txtDeviceID.Name = "txtDeviceID";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 6000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.TmrSendTimer_Tick);
            // 
            // LG206V2Panel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "LG206V2Panel";
            this.panelLoraBasic.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pMSmode.ResumeLayout(false);
            this.pMSmode.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.tbPLoraConn.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
