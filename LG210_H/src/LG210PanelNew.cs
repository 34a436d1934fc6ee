/*
 * Builds the LG210_H device configuration panel, a BaseContent subclass that holds the tabbed
 * WinForms controls, the static query and set flags shared across every instance, and the two Edge
 * tables. The constructor stores the logger and the UDP device manager, creates the OrderCmd
 * helper, and builds the controls. It then creates the Edge tables and their binding sources
 * before the grid and event setup runs. Last, it reads the saved node, variable and total counts
 * from the INI file and fills the lock-time combo. Dispose detaches this panel's receive handler
 * from the CommandSender singleton, closes it if open, and calls CloseNet when a UDP manager was
 * supplied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using Microsoft.Extensions.Logging;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        #region --Field--
        /// <summary>
        /// Passed on to the OrderCmd helper in the constructor, so the panel and that helper write
        /// to the same logger.
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Set from the constructor's edgelogger argument; the constructor throws
        /// ArgumentNullException when it is null, so this field is never null after construction.
        /// </summary>
        private readonly ILogger Edgelogger;
        /// <summary>
        /// The constructor stores this without a null check. Dispose calls CloseNet only when it is
        /// non-null, so a panel built without a manager still disposes without that step.
        /// </summary>
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
        /// <summary>
        /// Static, so there is one value for the whole process, shared by every LG210PanelNew
        /// instance rather than held per panel.
        /// </summary>
        public static DiscoveredDevice CurrentDev;
        /// <summary>
        /// Static like setFlag, so its state is shared by every instance of the panel; both start
        /// false.
        /// </summary>
        public static bool queryFlag;
        public static bool setFlag;
        
        /// <summary>
        /// Shared across instances in the same way as queryFlag and setFlag, and separate from
        /// them; all four start false.
        /// </summary>
        public static bool queryEdgeFlag; // 查询Edge参数标志
        public static bool setEdgeFlag; // 设置Edge参数标志
        
        /// <summary>
        /// Starts as an empty string, not null, so string operations on it need no null check
        /// before first use.
        /// </summary>
        private string rcv = "";
        private const string cON = "ON";
        private const string cOFF = "OFF";
        /// <summary>
        /// Readonly, yet the constructor still assigns it: the null initializer is replaced by a
        /// new OrderCmd before InitializeComponent runs.
        /// </summary>
        private readonly OrderCmd oc = null;
        /// <summary>
        /// Both counters start at zero for each new panel instance; unlike the static fields, they
        /// are not shared.
        /// </summary>
        private int orderSendNum = 0;
        private int SetErrParamNum = 0;
        
        /// <summary>
        /// These four type selectors are static and default to 0, so a value written by one panel
        /// is what every other instance reads.
        /// </summary>
        public static int SSLMQTT = 0; // MQTT SSL类型
        public static int SSLA = 0; // Socket A SSL类型
        public static int SSLB = 0; // Socket B SSL类型
        public static int NetMode = 0; // 组网模式 

        /// <summary>
        /// Table1, Table2 and their binding sources stay null until InitializeEdgeDataTables runs
        /// in the constructor, which comes after InitializeComponent. Any code reached from
        /// InitializeComponent that touches them would see null.
        /// </summary>
        private DataTable Table1;
        private DataTable Table2;
        private BindingSource BindingSource1;
        private BindingSource BindingSource2;
        
        /// <summary>
        /// Public, and filled from the LG210_H section of the INI file in the constructor; a value
        /// that is not an integer makes construction fail.
        /// </summary>
        public int NodeNum;
        public int VarNum;
        public int TotalCount;
        
        /// <summary>
        /// Created at field initialization, so these collections exist before the constructor body
        /// runs; the table starts with no columns, and the lists and Hashtable start empty.
        /// </summary>
        private DataTable dtNodeInfo = new DataTable();
        private List<UdpClient> udpClients = new List<UdpClient>();
        private List<UdpClient> udpRcvClients = new List<UdpClient>();
        private string NodeInfo = "";
        private Hashtable htPages = new Hashtable();


        /// <summary>
        /// Per-instance flags that all start false; the names are kept as they stand.
        /// </summary>
        private bool isCrtlV = false;
        private bool isCrtlC = false;
        private bool isChannelCrtlV = false;
        private bool isChannelCrtlC = false;
        /// <summary>
        /// Dispose checks this container as its gate. When it is null, none of the cleanup inside
        /// that check runs: the handler detach, the CommandSender close, CloseNet and the container
        /// dispose.
        /// </summary>
        private IContainer components;
        private TabControl tabConn;
        private TabPage tbInfoAll;
        private FlowLayoutPanel fl_InfoAll;
        private TabPage tbBasicSet;
        private FlowLayoutPanel fl_BasicSet;
        private TabPage tb_InterfaceSet;
        private TabPage tb_ServerSet;
        private TabPage tb_SystemSet;
        private FlowLayoutPanel fl_InterfaceSet;
        private FlowLayoutPanel fl_ServerSet;
        private FlowLayoutPanel fl_SystemSet;
        private GroupBox gbNetMode;
        private RadioButton rdBtnZw;
        private RadioButton rdBtnNoZW;
        private Label lbl_ZW_Mode;
        private GroupBox gbZwModel;
        private RadioButton rdbtnVolReport;
        private RadioButton rdbtnDesignatedNode;
        private RadioButton rdbtnBCTran;
        private Label lblWorkMode;
        private GroupBox gbConnectParams;
        private Label lbl_ConParams;
        private CheckBox chbHearted;
        private CheckBox chbResend;
        private CheckBox chbLBT;
        private CheckBox chbNodeLowPower;
        private TextBox txtReport;
        private Label lblReport;
        private TextBox txtOfflineCheck;
        private Label lblOfflineCheck;
        private TextBox txtNodeNum;
        private Label lblNodeNum;
        private GroupBox gbGateWayInfo;
        private Label lbl_GateWayInfo;
        private TextBox txtDeviceTime;
        private TextBox txtMacAddr;
        private TextBox txtGateWayID;
        private TextBox txtFwVer;
        private TextBox txtIPAddr;
        private TextBox txtProductVer;
        private Label lblDevTime;
        private Label lblMacAddr;
        private Label lblGateWayID;
        private Label lblFwVer;
        private Label lblIpAddr;
        private Label lblProductModel;
        private TextBox txtSystem;
        private TextBox txtRSSI;
        private TextBox txtICCID;
        private Label lblSystem;
        private Label lblRSSI;
        private Label lblICCID;
        private GroupBox gbNodeInfo;
        private Label label8;
        private DataGridView dgvNodeList;
        private Button btn_RefreshList;
        private DataGridViewTextBoxColumn colNetID;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colChannel;
        private DataGridViewTextBoxColumn colSNR;
        private DataGridViewTextBoxColumn colRssi;
        private DataGridViewTextBoxColumn colRecievePackets;
        private DataGridViewTextBoxColumn colSendPackets;
        private DataGridViewTextBoxColumn colOnlineStatus;
        private DataGridViewTextBoxColumn colRcvTime;
        private DataGridViewTextBoxColumn colOfflineTime;
        private DataGridViewTextBoxColumn colOfflineNum;
        private GroupBox gbNetProtol;
        private GroupBox gbSocketParams;
        private GroupBox gbMQTT;
        private GroupBox gbAliCloud;
        private GroupBox gbLoraParams;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Label lblLoraParams;
        private CheckBox chbChannel2Fec;
        private Label lblChannel2Rate;
        private CheckBox chbChannel1Fec;
        private Label lblChannel1Rate;
        private TextBox txtChannel1Rate;
        private TextBox txtChannel2Rate;
        private Label lblChannel2Speed;
        private Label lblChannel1Speed;
        private ComboBox cmbChannel2Speed;
        private ComboBox cmbChannel1Speed;
        private ComboBox cmbChannel2Power;
        private ComboBox cmbChannel1Power;
        private Label lblChannel2Power;
        private Label lblChannel1Power;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox cmbBaudRate;
        private Label label115;
        private CheckBox chbE;
        private ComboBox cmbStop;
        private ComboBox cmbData;
        private ComboBox cmbCheck;
        private Label label114;
        private Label lblStop;
        private Label lblCheck;
        private Label lblNerParams;
        private UserControls.TextBoxUi txtGateWayAddr;
        private Label label72;
        private UserControls.TextBoxUi txtSubnetMask;
        private Label label71;
        private UserControls.TextBoxUi txtStaticIP;
        private Label label70;
        private ComboBox cmbIPAddrType;
        private Label label69;
        private RadioButton rdbtnAliCloud;
        private RadioButton rdbtnSocket;
        private RadioButton rdbtnMqtt;
        private ToolTip toolTip1;
        private Label label5;
        private Label label6;
        private CheckBox chbSocketAEnable;
        private RadioButton rdbtnTcpclient;
        private RadioButton rdbtnTcpServer;
        private CheckBox chbHeartPack;
        private CheckBox chbRegPack;
        private Label lblLocalPort;
        private ComboBox cmbLocalPort;
        private Label lblServerIp;
        private TextBox txtServerIp;
        private TextBox txtServerPort;
        private Label lblServerPort;
        private TextBox txtNoDataReConnectTimeout;
        private Label label12;
        private TextBox txtRegInfo;
        private Label label7;
        private TextBox txtHeartInfo;
        private Label label9;
        private ComboBox cmbSSL;
        private Label label10;
        private Label label17;
        private CheckBox chbSockbHeartPacket;
        private CheckBox chbSockbRegPacket;
        private CheckBox chbSockBEnable;
        private Label label24;
        private Label label25;
        private TextBox txtSockBNoDataReConnectTimeout;
        private Label label15;
        private TextBox txtSockBRegInfo;
        private Label label18;
        private TextBox txtSockBHeartInfo;
        private Label label19;
        private ComboBox cmbSockBSSL;
        private Label label20;
        private TextBox txtSockBServerPort;
        private Label label21;
        private TextBox txtSockBServerIp;
        private Label label22;
        private ComboBox cmbSockBLocalPort;
        private Label label23;
        private Button btnDiagnostic;
        private Button btnCalDevTime;
        private Label label44;
        private TextBox txtLocalTime;
        /// <summary>
        /// Two separate WinForms Timers, tmrSendTimer and timer1, both owned by the panel. WinForms
        /// timers raise Tick on the UI thread.
        /// </summary>
        private Timer tmrSendTimer;
        private Label label26;
        private ComboBox cmbMqttVer;
        private TextBox txtUserName;
        private Label label27;
        private TextBox txtSubTopic1;
        private Label label28;
        private TextBox txtMqttServerIp;
        private Label label29;
        private TextBox txtMqttPublishTopic1;
        private Label label30;
        private TextBox txtMqttPwd;
        private Label label31;
        private TextBox txtMqttServerPort;
        private Label label32;
        private ComboBox cmbMqttQos;
        private Label label33;
        private ComboBox cmbMqttSSL;
        private Label label34;
        private TextBox txtMqttID;
        private Label label35;
        private Label label36;
        private TextBox txtAliArea;
        private TextBox txtAliSubTopic1;
        private Label label37;
        private TextBox txtDevPwd;
        private Label label41;
        private TextBox txtAliDevName;
        private Label label40;
        private TextBox txtAliPubTopic1;
        private Label label38;
        private TextBox txtAliProductKey;
        private Label label39;
        private GroupBox gbDataChannel;
        private RadioButton rdbtnSP;
        private RadioButton rdbtnNet;
        private Label label4;
        private TextBox txtNetD;
        private Label label42;
        private Label label43;
        private Label label52;
        private Label label51;
        private GroupBox groupBox1;
        private Label label58;
        private RadioButton rdbtn4GFirst;
        private RadioButton rdbtnNetFirst;
        private CheckBox chbModbusTcprtu;
        private CheckBox chbNoDataRecon;
        private TextBox txtSockaHeartCycle;
        private Label lblSockAHeartCycle;
        private Label label56;
        private Label label54;
        private CheckBox chbSockbModbusTcprtu;
        private CheckBox chbSockbNodataRecon;
        private TextBox txtSockbHeartCycle;
        private Label lblSockbHeartCycle;
        private Label label59;
        private Timer timer1;
        private TextBox txtSockALocalPort;
        private Label label62;
        private TextBox txtResendTime;
        private Label label63;
        private CheckBox chbCarryID;
        private Button btnClearList;
        private Label label13;
        private CheckBox chbNoDataRestart;
        private Label label57;
        private TextBox txtNoDataReStartTimeout;
        private Label label11;
        private Label label14;
        private Panel pnl_ServerRch;
        private RadioButton rdbtnPrivateServer;
        private RadioButton rdbtnAll;
        private RadioButton rdbtnFenrinixCloud;
        private Label label16;
        private Panel panel1;
        private ComboBox txtNodeHeartCycle;
        private Label label50;
        private Label label49;
        private ComboBox txtGateWayHeartCycle;
        private RadioButton chbEdge;
        private Label label46;
        private Label label47;
        private CheckBox chbNodeCloud;
        private RadioButton chbCloudTran;
        private TextBox txtMqttHost;
        private Label label48;
        private RadioButton rdbtnSingleCh;
        private RadioButton rdbtnDualCh;
        private Label label45;
        private TextBox txtMqttPublishTopic10;
        private Label label77;
        private TextBox txtMqttPublishTopic9;
        private Label label78;
        private TextBox txtMqttPublishTopic8;
        private Label label79;
        private TextBox txtMqttPublishTopic7;
        private Label label80;
        private TextBox txtMqttPublishTopic6;
        private Label label81;
        private TextBox txtMqttPublishTopic5;
        private Label label76;
        private TextBox txtMqttPublishTopic4;
        private Label label75;
        private TextBox txtMqttPublishTopic3;
        private Label label74;
        private TextBox txtMqttPublishTopic2;
        private Label label73;
        private TextBox txtSubTopic10;
        private Label label64;
        private TextBox txtSubTopic9;
        private Label label65;
        private TextBox txtSubTopic8;
        private Label label66;
        private TextBox txtSubTopic7;
        private Label label67;
        private TextBox txtSubTopic6;
        private Label label68;
        private TextBox txtSubTopic5;
        private Label label61;
        private TextBox txtSubTopic4;
        private Label label60;
        private TextBox txtSubTopic3;
        private Label label55;
        private TextBox txtSubTopic2;
        private Label label53;
        private Label label83;
        private Label lblMQTTREBOOTTIME;
        private Label lblMQTTREBOOT;
        private RadioButton rbMQTTREBOOTON;
        private RadioButton rbMQTTREBOOTOFF;
        private UserControls.TextBoxUi txtMQTTREBOOT;

        private TextBox txtAliSubTopic10;
        private Label label88;
        private TextBox txtAliSubTopic9;
        private Label label89;
        private TextBox txtAliSubTopic8;
        private Label label90;
        private TextBox txtAliSubTopic7;
        private Label label91;
        private TextBox txtAliSubTopic6;
        private Label label86;
        private TextBox txtAliSubTopic5;
        private Label label87;
        private TextBox txtAliSubTopic4;
        private Label label84;
        private TextBox txtAliSubTopic3;
        private Label label85;
        private TextBox txtAliSubTopic2;
        private Label label82;
        private TextBox txtAliPubTopic10;
        private Label label92;
        private TextBox txtAliPubTopic9;
        private Label label93;
        private TextBox txtAliPubTopic8;
        private Label label94;
        private TextBox txtAliPubTopic7;
        private Label label95;
        private TextBox txtAliPubTopic6;
        private Label label96;
        private TextBox txtAliPubTopic5;
        private Label label97;
        private TextBox txtAliPubTopic4;
        private Label label98;
        private TextBox txtAliPubTopic3;
        private Label label99;
        private TextBox txtAliPubTopic2;
        private Label label100;

        private GroupBox groupBox5;
        private RadioButton rb2;
        private RadioButton rb1;
        private Label label103;
        private TabPage tb_LocalEdge;
        private GroupBox groupBox11;
        private Panel panel2;
        private TabControl tabReport;
        private TabPage tabSend;
        private SplitContainer splitContainer2;
        private DataGridView EdgeDataGridView1;
        private Panel panel4;
        private Button btnDeleteAll;
        private Button btnModbusQuery;
        private Button btnModbusExport;
        private Button btnModbusImport;
        private Button btnAddVar;
        private Button btnAddReport;
        private DataGridView EdgeDataGridView2;
        private Panel panel3;
        private CheckBox chbFenrinixCloudEnable;
        private CheckBox chbLOCALEDGE;
        private Panel pnllocaledge;
        private CheckBox chbEDGEJSONTIME;
        private CheckBox chbEDGEJSONCON;
        private CheckBox chbEDGEJSONRSSI;
        private Label label102;
        private CheckBox chbEDGEJSONVER;
        private CheckBox chbEDGEJSONDIR;
        private Button button1;
        private Label label101;
        private GroupBox gpChangeLockTime;
        private Button btnChangeLockTime;
        private Label lbLockTime;
        private Button btnChangePassword;
        private Label label104;
        private ComboBox combLockTime;

        private Label label105;
        #endregion
        #region --构造函数及窗体载入--
        /// <summary>
        /// Order matters here: controls are built first, then the Edge tables and binding sources,
        /// then the grid and event setup, so the later calls find Table1, Table2, BindingSource1
        /// and BindingSource2 already created.
        /// </summary>
        public LG210PanelNew(ISimpleLogger logger, IUdpSocketDeviceManager udpSocketDeviceManager, ILogger<LG210PanelNew> edgelogger)
        {
            this.logger = logger;
            // Only edgelogger is null-checked; a null logger or udpSocketDeviceManager is accepted
            // here.
            Edgelogger = edgelogger ?? throw new ArgumentNullException(nameof(edgelogger));
            // Built before InitializeComponent with the same simple logger that the panel keeps.
            oc = new OrderCmd(logger);
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            
            // Must come before any code that reads the designer-created controls, such as
            // combLockTime further down.
            InitializeComponent();
            
            // 初始化DataTable
            InitializeEdgeDataTables();
            
            // 初始化DataGridView
            SetupDataGridViews();
            
            // 设置事件处理
            SetupEventHandlers();
            
            #region 网关当前保存的节点数量

            // int.Parse throws FormatException on non-numeric text and ArgumentNullException on
            // null, so a bad NodeCount, VarCount or TotalCount value in the LG210_H section aborts
            // the constructor and no panel is created.
            NodeNum = int.Parse(OperateIniFile.ReadInIPara("LG210_H", "NodeCount"));
            VarNum = int.Parse(OperateIniFile.ReadInIPara("LG210_H", "VarCount"));
            TotalCount = int.Parse(OperateIniFile.ReadInIPara("LG210_H", "TotalCount"));

            #endregion
            // After cmbInit, selecting index 9 needs at least ten items in combLockTime, or
            // WinForms throws ArgumentOutOfRangeException.
            new publicFun().cmbInit(1, 60, combLockTime);
            combLockTime.SelectedIndex = 9;
        }
        //解决界面闪烁
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            // Starts from the base parameters and only ORs in one extra style bit, so the styles
            // set by the base class are kept.
            get
            {
              System.Windows.Forms.CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which makes the window
                // paint itself and its child controls together using double buffering.
                cp.ExStyle |=0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Cleanup happens only on the explicit disposing path. The handler is detached first, then
        /// the CommandSender is closed, then the network is closed, and the components container is
        /// disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                // CommandSender.Instance is a shared singleton, so the null check protects against
                // it not existing yet, and this panel removes only its own handler from it.
                if (CommandSender.Instance != null)
                {
                    // 配置界面不需要响应的回调，否则设备掉线后，配置界面与设备交流可能出现异常回调
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;

                    // Close is called only when the sender reports it is open, so disposing a
                    // panel that never opened the connection does not try to close it.
                    if (CommandSender.Instance.IsOpen)
                    {
                        CommandSender.Instance.Close();
                    }
                }

                if (this.udpSocketDeviceManager != null)
                {
                    // Reached only when the constructor received a non-null manager.
                    this.CloseNet();
                }
                // Releases the designer-created child components, including the two timers when
                // they were added to this container.
                this.components.Dispose();
            }

            // Runs on every call, including when disposing is false or components is null, so the
            // base class always gets its own cleanup.
            base.Dispose(disposing);
        }
        #endregion

        #region 在构造函数中初始化DataTable而非类定义时
        /// <summary>
        /// Creates the Edge node table Table1 with two columns (Id, NodeId) and the variable table
        /// Table2 with twelve columns, then wraps each in its own BindingSource. Column names and
        /// types are fixed here. Code that looks up columns by name, such as "FuntionCode" as
        /// spelled, depends on these exact strings.
        /// </summary>
        private void InitializeEdgeDataTables()
        {
            // 节点表
            Table1 = new DataTable();
            // Columns are typed, so putting a value into Id that cannot be converted to int raises
            // an exception when the row is set.
            Table1.Columns.Add("Id", typeof(int));
            Table1.Columns.Add("NodeId", typeof(string));

            // 变量表
            Table2 = new DataTable();
            // Only Id, VarId and SlaveAddr are int. RegisterAddr, ChangeRange, CycleTime and the
            // other fields are stored as strings, so a value like "40001" stays text until other
            // code converts it.
            Table2.Columns.Add("Id", typeof(int));
            Table2.Columns.Add("VarId", typeof(int));
            Table2.Columns.Add("SlaveName", typeof(string));
            Table2.Columns.Add("SlaveAddr", typeof(int));
            Table2.Columns.Add("VarName", typeof(string));
            Table2.Columns.Add("FuntionCode", typeof(string));
            Table2.Columns.Add("RegisterAddr", typeof(string));
            Table2.Columns.Add("RegisterType", typeof(string));
            Table2.Columns.Add("Formula", typeof(string));
            Table2.Columns.Add("ReportType", typeof(string));
            Table2.Columns.Add("ChangeRange", typeof(string));
            Table2.Columns.Add("CycleTime", typeof(string));

            // Each BindingSource wraps one table, so rows added to or removed from Table1 or
            // Table2 show up through BindingSource1 or BindingSource2 without rebinding.
            BindingSource1 = new BindingSource();
            BindingSource2 = new BindingSource();
            BindingSource1.DataSource = Table1;
            BindingSource2.DataSource = Table2;
        }
        #endregion
    }
}
