/*
 * Lets the user pick a firmware file and a serial port, then flashes the module by running
 * STMFlashLoader.exe from the LoraFwUp folder under the application directory. Before the launch,
 * the shared CommandSender.Instance is opened as a test and then closed, so the external process
 * can take the port. The loader's standard output is read asynchronously, marshalled onto the UI
 * thread through the ReadStdOutput event, and matched against known messages to set the status
 * label; standard error goes only to the logger. Selecting a port replaces CommandSender.Instance
 * with a 9600-baud sender, and closing the form rebuilds it from ConnectConfig.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.IO.Ports;

namespace DR206_H
{
    public class frmFwUp : Form
    {
        public frmFwUp(ISimpleLogger logger)
        {
            InitializeComponent();
            this.logger = logger;
            // Init must run before any loader is started, because the output callbacks invoke
            // these events.
            Init();
        }

        private void Init()
        {
            // 异步调用，需要invoke
            ReadStdOutput += ReadStdOutputAction;
            ReadErrOutput += ReadErrOutputAction;
        }
        /// <summary>
        /// 委托事件
        /// </summary>
        /// <param name="result"></param>
        public delegate void DelReadStdOutput(string result);

        /// <summary>
        /// 异步接收标准输出事件
        /// </summary>
        public event DelReadStdOutput ReadStdOutput;

        /// <summary>
        /// 委托事件
        /// </summary>
        /// <param name="result"></param>
        public delegate void DelReadErrOutput(string result);

        /// <summary>
        /// 异步接收错误输出事件
        /// </summary>
        public event DelReadErrOutput ReadErrOutput;


        /// <summary>
        /// Does nothing while CommandSender.Instance is null, which is the case after load until a
        /// port has been selected. The chosen path is saved to the ini file so that frmFwUp_Load
        /// can restore it next time.
        /// </summary>
        private void btnBinSelet_Click(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;//是否可以多选文件     
                openFileDialog.Title = LanguageManager.Instance.getLocaltionStr("FileSelectHint");
                openFileDialog.Filter = LanguageManager.Instance.getLocaltionStr("FileSelectFilter");
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // 记下固件路径
                    OperateIniFile.WriteIniPara("BasicSet", "FwPath", openFileDialog.FileName);

                    string ext = openFileDialog.FileName;
                    txtBinPath.Text = ext;

                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(this, "打开文件出错！" + ex.Message);
            }
        }


        /// <summary>
        /// Receives RealAction failures and every line the loader writes to standard error.
        /// </summary>
        private readonly ISimpleLogger logger;

        /// <summary>
        /// Becomes true once the port has been opened and released in btnStartFwUp_Click; it is
        /// cleared only on the failure path, which also returns.
        /// </summary>
        private bool CommIsUsed;

        /// <summary>
        /// Used by plain string concatenation with "LoraFwUp\\…", so it relies on the base
        /// directory ending in a separator.
        /// </summary>
        private readonly string exePath = AppDomain.CurrentDomain.BaseDirectory;

        private void AddLog(string strLog)
        {
            // Each call adds one line terminated by CRLF to the on-screen log.
            richTxtLog.AppendText(strLog + "\r\n");
        }

        private void SetStatus(string strStatus)
        {
            toStatusLblFu.Text = strStatus;
        }

        /// <summary>
        /// Both sets the label colour and returns the localized text. Any value without a case,
        /// such as a not-started state, returns the STATUS_NoStart text and leaves the colour as it
        /// was.
        /// </summary>
        private string desStatus(FwUpStatus fwUpStatus)
        {
            string status = LanguageManager.Instance.getLocaltionStr("STATUS_NoStart");
            switch (fwUpStatus)
            {
                case FwUpStatus.Wait:
                    toStatusLblFu.ForeColor = Color.Black;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_Wait");
                    break;
                case FwUpStatus.CommErr:
                    toStatusLblFu.ForeColor = Color.Red;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_CommErr");
                    break;
                case FwUpStatus.Retry:
                    toStatusLblFu.ForeColor = Color.Black;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_Retry");
                    break;
                case FwUpStatus.Successed:
                    toStatusLblFu.ForeColor = Color.Green;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_Success");
                    break;
                case FwUpStatus.Fail:
                    toStatusLblFu.ForeColor = Color.Red;
                    status = LanguageManager.Instance.getLocaltionStr("STATUS_Fail");
                    break;
                default:
                    break;
            }
            return status;
        }


        /// <summary>
        /// Flashing needs both a firmware path and a selected port; either one missing shows the
        /// hint and stops.
        /// </summary>
        private void btnStartFwUp_Click(object sender, EventArgs e)
        {

            if (txtBinPath.Text == "" || cmb_Port.SelectedItem == null)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("SerialCloseOrFile"), "L101-L-H20");
                return;
            }

            // The port is opened only to prove it is usable. If Open throws, for example because
            // another program holds the port, the status becomes CommErr and nothing is launched.
            try
            {
                if (!CommandSender.Instance.IsOpen)
                {
                    CommandSender.Instance.Open();
                }
                CommIsUsed = true;
                // The port is closed again so the loader process can open it, since a Windows
                // serial port can be held by only one handle. The 100 ms pause comes before the
                // launch.
                CommandSender.Instance.Close();
                Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                AddLog(ex.Message);
                SetStatus(desStatus(FwUpStatus.CommErr));
                CommIsUsed = false;
                return;
            }
            // 判断运行库是否已经安装
            if (File.Exists("C:\\Windows\\System32\\mfc120.dll")
                || File.Exists("C:\\Windows\\SysWOW64\\mfc120.dll")
                || File.Exists("C:\\Windows\\System32\\mfc140.dll")
                || File.Exists("C:\\Windows\\SysWOW64\\mfc140.dll"))
            {

            }
            else
            {
                // If none of the four runtime DLLs is found, the method returns whether or not the
                // installer is started. The user must click start again after installing, and the
                // port stays closed in the meantime.
                if (MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("MSG_LACK_ENVI"),
                        "Confirm", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    //安装VC x86 & x64运行库
                    string FileName = exePath + "LoraFwUp\\MSVBCRT_AIO_2018.07.30_X86+X64.exe";
                    Process.Start("\"" + FileName + "\"");
                }
                return;
            }
            // The device id comes from key SMTMODUL in section LG101LH20 and is passed unchanged
            // after -i.
            var deviceId = OperateIniFile.ReadInIPara("LG101LH20", "SMTMODUL");

            // The port number is the combo text with every "COM" removed, so "COM12" becomes "--pn
            // 12". The serial link to the loader is 115200 baud, 8 data bits, even parity and 1
            // stop bit. The firmware path is quoted so that paths containing spaces stay a single
            // argument.
            string ArgStr = string.Format("-c --pn {0} --br 115200 --db 8 --pr EVEN --sb 1 --ec OFF --to 3000 -i {1} -d --fn \"{2}\" --v -r --a 0x8000",
                cmb_Port.Text.Replace("COM", ""),
                deviceId,
                txtBinPath.Text);
            if (CommIsUsed)
            {
                RealAction(exePath + "LoraFwUp\\STMFlashLoader.exe", ArgStr);
                // Wait is shown right after the launch, even if RealAction only logged a start
                // failure. Later status changes come solely from parsed output lines.
                SetStatus(desStatus(FwUpStatus.Wait));
            }

        }

        /// <summary>
        /// Redirecting the streams requires UseShellExecute to be false. Output then arrives line
        /// by line on background threads through the two DataReceived handlers, which start only
        /// after BeginOutputReadLine and BeginErrorReadLine.
        /// </summary>
        private void RealAction(string StartFileName, string StartFileArg)
        {
            try
            {
                Process myPro = new Process();
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = StartFileName;
                psi.Arguments = StartFileArg;
                psi.CreateNoWindow = true; //不显示dos命令行窗口
                psi.UseShellExecute = false;
                psi.RedirectStandardInput = true;
                psi.RedirectStandardOutput = true;//async 异步接收output
                psi.RedirectStandardError = true;//async 异步接收err

                myPro.OutputDataReceived += p_OutputDataReceived;
                myPro.ErrorDataReceived += p_ErrorDataReceived;
                myPro.EnableRaisingEvents = true;// 进程退出时触发 Exited 事件
                // The Exited handler is empty, so the process ending by itself does not change the
                // status.
                myPro.Exited += new EventHandler(CmdProcess_Exited);//退出进程执行的函数。
                myPro.StartInfo = psi;

                myPro.Start();
                myPro.BeginOutputReadLine();   // 异步获得输出内容
                myPro.BeginErrorReadLine();    // 异步获得错误输出内

            }
            catch (Exception ex)
            {
                logger.Trace("RealAction:" + ex.Message, TraceType.Error);
            }
        }


        private void p_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null Data marks the end of the redirected stream, so only real lines are
            // forwarded.
            if (e.Data != null)
            {
                // Invoke is synchronous, so this reader waits while the UI thread handles each
                // line; if the form's handle is gone, Invoke throws and the line is dropped.
                try
                {
                    this.Invoke(ReadStdOutput, new object[] { e.Data });
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }

        }

        private void p_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // The same synchronous Invoke and the same dropped-line behaviour apply as for
            // standard output.
            if (e.Data != null)
            {
                try
                {
                    this.Invoke(ReadErrOutput, new object[] { e.Data });
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }
        }


        /// <summary>
        /// Runs on the UI thread. Checks run in order and the first substring match wins: failures
        /// turn the label red, "No response" and "reset your device" set Retry in black, and "Your
        /// code is running..." sets green success. Matched lines are logged with a fixed prefix
        /// before the raw text.
        /// </summary>
        private void ReadStdOutputAction(string result)
        {
            if (result.Contains("file does not exist"))
            {
                AddLog(string.Format("{0} \r\n{1}", "固件文件不存在", result));
                SetStatus(desStatus(FwUpStatus.Fail));
                return;
            }
            else if (result.Contains("cannot open file"))
            {
                AddLog(string.Format("{0} \r\n{1}", "固件文件打开失败", result));
                SetStatus(desStatus(FwUpStatus.Fail));
                return;
            }
            else if (result.Contains("Cannot open the com port"))
            {
                // This is the one match that changes only the status and writes nothing to the
                // on-screen log.
                SetStatus(desStatus(FwUpStatus.CommErr));
                return;
            }
            else if (result.Contains("Unrecognized device..."))
            {
                AddLog(string.Format("{0} \r\n{1}", "未识别的模块，请确认模块是否进入升级模式", result));
                SetStatus(desStatus(FwUpStatus.Fail));
                return;
            }
            else if (result.Contains("The flash may be read protected"))
            {
                AddLog(string.Format("{0} \r\n{1}", "升级中断，请重试", result));
                SetStatus(desStatus(FwUpStatus.Fail));
                return;
            }
            else if (result.Contains("some pages may be write protected"))
            {
                AddLog(string.Format("{0} \r\n{1}", "校验失败，请重试", result));
                SetStatus(desStatus(FwUpStatus.Fail));
                return;
            }
            else if (result.Contains("bad parameter"))
            {
                AddLog(string.Format("{0} \r\n{1}", "软件传参错误", result));
                SetStatus(desStatus(FwUpStatus.Fail));
                return;
            }
            else if (result.Contains("No response from the target"))
            {
                AddLog(string.Format("{0} \r\n{1}", "未检测到模块", result));
                SetStatus(desStatus(FwUpStatus.Retry));
                return;
            }
            else if (result.Contains("Please, reset your device then restart upgrade"))
            {
                AddLog(string.Format("{0} \r\n{1}", "请重新给模块上电，并重新点击[开始升级]", result));
                SetStatus(desStatus(FwUpStatus.Retry));
                return;
            }
            else if (result.Contains("Your code is running..."))
            {
                AddLog(string.Format("{0} \r\n{1}", "升级成功", result));
                SetStatus(desStatus(FwUpStatus.Successed));
                return;
            }

            // Lines that match no known message, such as progress output, are appended verbatim.
            AddLog(result);

        }


        private void ReadErrOutputAction(string result)
        {
            // Standard-error lines never reach the on-screen log or the status label.
            logger.Trace(result, TraceType.Error);
        }

        private void CmdProcess_Exited(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The port list is rebuilt every time the drop-down opens, so ports plugged in after load
        /// appear.
        /// </summary>
        private void cmb_Port_DropDown(object sender, EventArgs e)
        {
            cmb_Port.Items.Clear();
            string[] p = SerialPort.GetPortNames();
            Array.Sort(p);
            p = DelRepeatData(p);
            cmb_Port.Items.AddRange(p);
        }


        /// <summary>
        /// GroupBy keeps keys in the order they first appear, so a sorted input stays sorted.
        /// Example: {"COM3","COM1","COM3"} sorted gives {"COM1","COM3","COM3"}, which becomes
        /// {"COM1","COM3"}. Strings sort by text, so "COM10" comes before "COM2".
        /// </summary>
        public static string[] DelRepeatData(string[] array)
        {
            //新建数组
            var newArr = (from p in array
                          group p by p
                into g
                          select g.Key).ToArray();
            return newArr;
        }

        /// <summary>
        /// The previous sender is closed before being replaced, so only one sender refers to a
        /// port. The new one uses 9600 baud, no parity, 8 data bits and 1 stop bit;
        /// btnStartFwUp_Click opens it if IsOpen is false.
        /// </summary>
        private void cmb_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance != null)
            {
                CommandSender.Instance.Close();
            }
            CommandSender.Instance = null;
            if (cmb_Port.SelectedItem != null)
            {
                CommandSender sender1 = new CommandSender(cmb_Port.SelectedItem.ToString(), int.Parse("9600"), Parity.None, 8, StopBits.One, logger);
                CommandSender.Instance = sender1;
            }
        }

        /// <summary>
        /// Hands the shared sender back to the connection settings from ConnectConfig for code
        /// outside this form. If no port or a zero baud rate is configured, Instance is left null.
        /// </summary>
        private void frmFwUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CommandSender.Instance != null)
            {
                CommandSender.Instance.Close();
            }

            CommandSender.Instance = null;
            if (ConnectConfig.Instance.SerialPort == "" || ConnectConfig.Instance.BaduRate == 0)
            {
                return;
            }
            CommandSender sender1 = new CommandSender(ConnectConfig.Instance.SerialPort, ConnectConfig.Instance.BaduRate, ConnectConfig.Instance.Parity, ConnectConfig.Instance.BbyteBits, ConnectConfig.Instance.StopBits, logger);
            CommandSender.Instance = sender1;
        }

        private void frmFwUp_Load(object sender, EventArgs e)
        {
            string _iconPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "logo.ico");
            if (System.IO.File.Exists(_iconPath))
            {
                this.Icon = new Icon(_iconPath);
            }

            // Dropping the shared sender means that, inside this form, Instance exists only after
            // a port has been selected here.
            CommandSender.Instance = null;

            // 下拉列表赋值
            txtBinPath.Text = OperateIniFile.ReadInIPara("BasicSet", "FwPath");
            cmb_Port.Items.Clear();
            string[] p = System.IO.Ports.SerialPort.GetPortNames();
            // Setting SelectedIndex to 0 raises SelectedIndexChanged, which creates the sender for
            // the first port. With no ports, the list stays empty and Instance stays null.
            if (p.Length != 0)
            {
                Array.Sort(p);
                p = DelRepeatData(p);
                cmb_Port.Items.AddRange(p);
                cmb_Port.SelectedIndex = 0;
            }
        }

        private IContainer components = null;
        private GroupBox groupBox1;
        private TextBox richTxtLog;
        private Label label2;
        private ComboBox cmb_Port;
        private Label label1;
        private TextBox txtBinPath;
        private Button btnBinSelet;
        private Button btnStartFwUp;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toStatusLblFu;

        /// <summary>
        /// Releases the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the form's resource file through ApplyResources,
        /// which allows per-language layouts. Every event handler in this class is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFwUp));
            this.groupBox1 = new GroupBox();
            this.btnStartFwUp = new Button();
            this.btnBinSelet = new Button();
            this.txtBinPath = new TextBox();
            this.label2 = new Label();
            this.cmb_Port = new ComboBox();
            this.label1 = new Label();
            this.richTxtLog = new TextBox();
            this.statusStrip1 = new StatusStrip();
            this.toStatusLblFu = new ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnStartFwUp);
            this.groupBox1.Controls.Add(this.btnBinSelet);
            this.groupBox1.Controls.Add(this.txtBinPath);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmb_Port);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnStartFwUp
            // 
            resources.ApplyResources(this.btnStartFwUp, "btnStartFwUp");
            this.btnStartFwUp.Name = "btnStartFwUp";
            this.btnStartFwUp.UseVisualStyleBackColor = true;
            this.btnStartFwUp.Click += new EventHandler(this.btnStartFwUp_Click);
            // 
            // btnBinSelet
            // 
            resources.ApplyResources(this.btnBinSelet, "btnBinSelet");
            this.btnBinSelet.Name = "btnBinSelet";
            this.btnBinSelet.UseVisualStyleBackColor = true;
            this.btnBinSelet.Click += new EventHandler(this.btnBinSelet_Click);
            // 
            // txtBinPath
            // 
            resources.ApplyResources(this.txtBinPath, "txtBinPath");
            this.txtBinPath.Name = "txtBinPath";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_Port
            // 
            this.cmb_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_Port, "cmb_Port");
            this.cmb_Port.FormattingEnabled = true;
            this.cmb_Port.Name = "cmb_Port";
            this.cmb_Port.DropDown += new EventHandler(this.cmb_Port_DropDown);
            this.cmb_Port.SelectedIndexChanged += new EventHandler(this.cmb_Port_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // richTxtLog
            // 
            resources.ApplyResources(this.richTxtLog, "richTxtLog");
            this.richTxtLog.Name = "richTxtLog";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toStatusLblFu });
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toStatusLblFu
            // 
            resources.ApplyResources(this.toStatusLblFu, "toStatusLblFu");
            this.toStatusLblFu.Name = "toStatusLblFu";
            // 
            // frmFwUp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.richTxtLog);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFwUp";
            this.FormClosing += new FormClosingEventHandler(this.frmFwUp_FormClosing);
            this.Load += new EventHandler(this.frmFwUp_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
