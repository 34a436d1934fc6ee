/*
 * Builds the panel's two edit grids, keeps the detail table linked to the master table, opens and
 * closes the UDP clients, sets the form's default selections and starts a parameter query.
 * SetupDataGridViews binds EdgeDataGridView1 to BindingSource1 and EdgeDataGridView2 to
 * BindingSource2 with hand-made columns. SetupEventHandlers hooks Table1 and Table2 so that a
 * master Id rename flows into the detail rows and an out-of-range slave ID is reset.
 * CreateUdpSocket fills udpRcvClients and udpClients, and CleanUdpSocket closes and empties both
 * lists. QueryParam refuses to start while any of the four busy flags is set, clears the shared
 * command and result lists, sets queryFlag, and then queues commands or calls NetQuery depending
 * on the connection type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Net.Sockets;
using System.Windows.Forms;
using ContentCore.Abstracts;
using ContentCore.Models;
using ContentCore.Util;
using static System.Resources.ResXFileRef;
using Newtonsoft.Json;
using System.Net;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using ContentCore.Events;
using ContentCore;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// Builds every column by hand, so each DataPropertyName must match a column of the bound
        /// source for its cells to fill. The Name values give each column a fixed key, independent
        /// of the localized header text.
        /// </summary>
        private void SetupDataGridViews()
        {


            // With auto generation off, only the columns added here appear; left on, the grid
            // would add another column for each field of the bound source.
            EdgeDataGridView1.AutoGenerateColumns = false;
            EdgeDataGridView1.DataSource = BindingSource1;



            // The Id column stays bound but hidden and read-only, so each master row keeps its key
            // without the user seeing or editing it.
            DataGridViewTextBoxColumn Id = new DataGridViewTextBoxColumn();
            Id.Name = "Id";
            Id.DataPropertyName = "Id";
            Id.ReadOnly = true;
            Id.Visible = false;
            EdgeDataGridView1.Columns.Add(Id);
            Id.Visible = false;


            // MaxInputLength limits only what is typed into a cell, so an 8-character limit does
            // not trim longer values that arrive through the data source.
            EdgeDataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "NodeId",
                HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("NodeId"),
                DataPropertyName = "NodeId",
                MaxInputLength = 8
            });



            // UseColumnTextForButtonValue makes every row's button show the same localized label
            // instead of a per-cell value.
            DataGridViewButtonColumn deleteButton = new DataGridViewButtonColumn();
            deleteButton.Name = "MasterDeleteButton";
            deleteButton.HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("OPERATION");
            deleteButton.Text = Localization.LanguageManager.Instance.getLocaltionStr("DELETE");
            deleteButton.UseColumnTextForButtonValue = true;
            EdgeDataGridView1.Columns.Add(deleteButton);

            // Clicking any cell selects the whole row.
            EdgeDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;



            // 第二个DataGridView设置
            EdgeDataGridView2.AutoGenerateColumns = false;
            EdgeDataGridView2.DataSource = BindingSource2;
            // EditOnEnter puts a cell into edit mode as soon as it gets focus, so text and combo
            // cells can be edited without a second click or key press.
            EdgeDataGridView2.EditMode = DataGridViewEditMode.EditOnEnter;


            DataGridViewTextBoxColumn Id2 = new DataGridViewTextBoxColumn();
            Id2.Name = "Id";
            Id2.DataPropertyName = "Id";
            Id2.ReadOnly = true;
            Id2.Visible = false;
            EdgeDataGridView2.Columns.Add(Id2);
            Id2.Visible = false;



            // VarId, like Id, stays bound for use by other code but cannot be seen or edited in
            // the grid.
            DataGridViewTextBoxColumn VarId = new DataGridViewTextBoxColumn();
            VarId.Name = "VarId";
            VarId.DataPropertyName = "VarId";
            VarId.ReadOnly = true;
            VarId.Visible = false;
            EdgeDataGridView2.Columns.Add(VarId);
            VarId.Visible = false;

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "SlaveName",
                HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("SLAVE_NAME"),
                DataPropertyName = "SlaveName",

                MaxInputLength = 18
            });

            // Three characters allow any typed value up to three digits, for example "255"; the
            // grid itself does no numeric range check.
            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "SlaveAddr",
                HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("SLAVE_ADDR"),
                DataPropertyName = "SlaveAddr",
                MaxInputLength = 3
            });

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "VarName",
                HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("VARIABLE_NAME"),
                DataPropertyName = "VarName",

                MaxInputLength = 18
            });

            // 功能码下拉框
            DataGridViewComboBoxColumn functionColumn = new DataGridViewComboBoxColumn();
            // With no DataSource or ValueMember set, the stored value is the item text itself. A
            // bound FuntionCode must therefore equal one of "01" to "04" exactly, or the grid
            // raises a DataError for that cell.
            functionColumn.Name = "FuntionCode";
            functionColumn.HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("FUNCTION_CODE");
            functionColumn.DataPropertyName = "FuntionCode";
            functionColumn.Items.AddRange("01", "02", "03", "04");
            EdgeDataGridView2.Columns.Add(functionColumn);


            // Five characters fit a typed address of up to five digits, such as "65535".
            DataGridViewTextBoxColumn registerAddrColumn = new DataGridViewTextBoxColumn();
            registerAddrColumn.Name = "RegisterAddr";
            registerAddrColumn.HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_ADDRESS");
            registerAddrColumn.DataPropertyName = "RegisterAddr";
            registerAddrColumn.MaxInputLength = 5;
            EdgeDataGridView2.Columns.Add(registerAddrColumn);

            // 寄存器类型下拉框
            DataGridViewComboBoxColumn registerTypeColumn = new DataGridViewComboBoxColumn();
            registerTypeColumn.Name = "RegisterType";
            registerTypeColumn.HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE");
            registerTypeColumn.DataPropertyName = "RegisterType";
            // These items are localized strings, so the RegisterType value stored in the table is
            // the display text of the current language. A stored value typed in another language
            // matches no item.
            registerTypeColumn.Items.AddRange(
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_0"),
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_1"),
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_2"),
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_3"),
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_4"),
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_5"),
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_6"),
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_7"),
                Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8"));
            EdgeDataGridView2.Columns.Add(registerTypeColumn);



            // Formula has no MaxInputLength, so typed text of any length is accepted.
            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Formula",
                HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("FORMULA"),
                DataPropertyName = "Formula"
            });

            DataGridViewComboBoxColumn reportColumn = new DataGridViewComboBoxColumn();
            reportColumn.Name = "ReportType";
            reportColumn.HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("REPORT_TYPE");
            reportColumn.DataPropertyName = "ReportType";
            // Like the register type column, the stored ReportType value is the localized item
            // text itself.
            reportColumn.Items.AddRange(
                Localization.LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_0"),
                Localization.LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_1"),
                Localization.LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_2"),
                Localization.LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_3"),
                Localization.LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_4"));
            EdgeDataGridView2.Columns.Add(reportColumn);


            // ChangeRange accepts up to 10 typed characters and CycleTime up to 5, so a typed
            // cycle time of 99999 fits but 100000 does not.
            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ChangeRange",
                HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("CHANGE_RANGE"),
                DataPropertyName = "ChangeRange",
                MaxInputLength = 10
            });

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "CycleTime",
                HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("CYCLE_TIME"),
                DataPropertyName = "CycleTime",
                MaxInputLength = 5
            });

            // The detail grid's delete column has its own Name, DetailDeleteButton, which keeps it
            // apart from MasterDeleteButton in the master grid.
            DataGridViewButtonColumn deleteButton2 = new DataGridViewButtonColumn();
            deleteButton2.Name = "DetailDeleteButton";
            deleteButton2.HeaderText = Localization.LanguageManager.Instance.getLocaltionStr("OPERATION");
            deleteButton2.Text = Localization.LanguageManager.Instance.getLocaltionStr("DELETE");
            deleteButton2.UseColumnTextForButtonValue = true;
            EdgeDataGridView2.Columns.Add(deleteButton2);

            EdgeDataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        }

        /// <summary>
        /// RowChanged fires after a row edit is applied. Calling this method twice would subscribe
        /// each handler twice, and every change would then be handled twice.
        /// </summary>
        private void SetupEventHandlers()
        {

            Table1.RowChanged += Table1_RowChanged;
            Table2.RowChanged += Table2_RowChanged;
        }

        /// <summary>
        /// Renames the master key into the detail table. When a Table1 row's Id changes from "3" to
        /// "7", every Table2 row whose Id reads "3" is set to "7". Added and deleted rows are
        /// ignored, because only the Change action is handled. Reading the Original version throws
        /// for a row that has no original value, for example an added row before AcceptChanges; the
        /// empty catch then ends the handler, and nothing is renamed.
        /// </summary>
        private void Table1_RowChanged(object sender, DataRowChangeEventArgs e)
        {

            try
            {

                if (e.Action == DataRowAction.Change)
                {
                    // 获取原始值（修改前的值）
                    string oldValue = e.Row["Id", DataRowVersion.Original]?.ToString();
                    // 获取新值（修改后的值）
                    string newValue = e.Row["Id"]?.ToString();


                    // Without this check, an edit to another column of the row would still scan
                    // Table2, though any match would only be rewritten with the same Id.
                    if (oldValue != newValue)
                    {
                        // 查找并更新第二个表中匹配的Id
                        foreach (DataRow relatedRow in Table2.Rows)
                        {
                            // Both sides are compared as strings, so an Id stored as the integer 3
                            // still matches "3".
                            if (relatedRow["Id"].ToString() == oldValue)
                            {
                                // Each write raises Table2.RowChanged, so Table2_RowChanged runs
                                // once for every renamed detail row.
                                relatedRow["Id"] = newValue; // 设置为主表修改后的新值
                            }
                        }
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Resets a slave ID outside 1 to 255 on a changed detail row. For example, "300", "0" or
        /// "abc" are logged and become 1, while "12" is kept. Writing 1 raises RowChanged again;
        /// that value passes the check, so the handler does not loop. Added rows and null values
        /// are not checked.
        /// </summary>
        private void Table2_RowChanged(object sender, DataRowChangeEventArgs e)
        {

            try
            {
                if (e.Action == DataRowAction.Change && e.Row["SlaveId"] != DBNull.Value)
                {
                    string slaveIdStr = e.Row["SlaveId"].ToString();

                    // 验证从站ID是否在1-255范围内
                    if (!string.IsNullOrEmpty(slaveIdStr))
                    {
                        int slaveId;
                        if (!int.TryParse(slaveIdStr, out slaveId) || slaveId < 1 || slaveId > 255)
                        {
                            logger.Trace("modbus从站ID范围是 1-255", (TraceType)1);
                            // 如果超出范围，恢复为默认值 1
                            e.Row["SlaveId"] = 1;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the two UDP clients on localIp and returns false if either bind throws a
        /// SocketException, such as when the port is already in use. The receive client on port 69
        /// is created only while udpRcvClients is empty, so repeated calls keep the first one. The
        /// client on port 40300 is added on every call. If the second bind fails after the first
        /// succeeded, the receive client stays in its list until CleanUdpSocket runs. A malformed
        /// localIp makes IPAddress.Parse throw a FormatException, which these catches do not
        /// handle, so it reaches the caller.
        /// </summary>
        private bool CreateUdpSocket(string localIp)
        {
            try
            {
                // 检查现有客户端是否可用
                if (udpRcvClients.Count == 0)
                {
                    UdpClient client = new UdpClient();
                    client.Client.Bind(new IPEndPoint(IPAddress.Parse(localIp), 69));
                    udpRcvClients.Add(client);
                }
            }
            catch (SocketException ex)
            {
                logger.Error(ex, $"创建UDP接收客户端失败 - 本地IP: {localIp}, 端口: {69}, 错误: {ex.Message}");
                return false;
            }

            try
            {
                UdpClient client = new UdpClient();
                client.Client.Bind(new IPEndPoint(IPAddress.Parse(localIp), 40300));
                udpClients.Add(client);
            }
            catch (SocketException ex)
            {
                logger.Error(ex, $"创建UDP发送客户端失败 - 本地IP: {localIp}, 端口: {40300}, 错误: {ex.Message}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes every client in both lists and then empties them, so a later CreateUdpSocket can
        /// bind the ports again. A close that throws is logged, and the remaining clients are still
        /// closed. Null entries are skipped.
        /// </summary>
        private void CleanUdpSocket()
        {

            if (udpRcvClients.Count > 0)
            {
                // 倒序遍历，安全地移除元素
                for (int i = udpRcvClients.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (udpRcvClients[i] != null)
                        {
                            udpRcvClients[i].Close();

                        }
                    }
                    catch (Exception ex)
                    {

                        logger.Error(ex, $"关闭UDP接收客户端 {i} 失败: {ex.Message}");
                    }

                }
                udpRcvClients.Clear();
            }
            if (udpClients.Count > 0)
            {
                // 倒序遍历，安全地移除元素
                for (int i = udpClients.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (udpClients[i] != null)
                        {
                            udpClients[i].Close();
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, $"关闭UDP发送客户端 {i} 失败: {ex.Message}");
                    }
                }
                udpClients.Clear();
            }

        }

        /// <summary>
        /// Passes straight through to the txtReport text box, with no conversion or validation.
        /// </summary>
        public string ReportValue
        {
            get
            {
                return txtReport.Text;
            }
            set
            {
                txtReport.Text = value;
            }
        }
        /// <summary>
        /// Passes straight through to the txtOfflineCheck text box.
        /// </summary>
        public string OfflineCheckValue
        {
            get
            {
                return txtOfflineCheck.Text;
            }
            set
            {
                txtOfflineCheck.Text = value;
            }
        }

        /// <summary>
        /// Sets the form's default selections and prepares the node list. Every SelectedIndex here
        /// depends on the item order of its combo box, and an index beyond the item count throws
        /// ArgumentOutOfRangeException. Calling this method a second time would throw
        /// DuplicateNameException when adding the dtNodeInfo columns again, and it would also add a
        /// second gp_MouseClick handler to each panel.
        /// </summary>
        public void UIinit()
        {
            rb1.Visible = false;

            rb2.Checked = true;


            //ZW210
            rdBtnNoZW.Checked = true;
            rdbtnBCTran.Checked = true;

            // Both channels get the same speed index and, below, the same power index, so they
            // start out with identical settings.
            cmbChannel1Speed.SelectedIndex = 3;
            cmbChannel2Speed.SelectedIndex = 3;

            cmbChannel1Power.SelectedIndex = 18;
            cmbChannel2Power.SelectedIndex = 18;


            //基本配置
            cmbBaudRate.SelectedIndex = 6;
            cmbData.SelectedIndex = 1;

            cmbCheck.SelectedIndex = 0;
            cmbStop.SelectedIndex = 0;

            //连接参数
            cmbIPAddrType.SelectedIndex = 0;

            //网络模式
            rdbtnNet.Checked = true;
            //负载均衡
            rdbtnSocket.Checked = true;

            //接口设置
            rdbtnTcpclient.Checked = true;
            cmbLocalPort.SelectedIndex = 0;
            cmbSSL.SelectedIndex = 0;
            cmbSockBLocalPort.SelectedIndex = 0;
            cmbSockBSSL.SelectedIndex = 0;

            cmbMqttVer.SelectedIndex = 1;
            cmbMqttQos.SelectedIndex = 0;
            cmbMqttSSL.SelectedIndex = 0;


            //杂项设置
            rdbtnPrivateServer.Checked = true;
            chbFenrinixCloudEnable.Checked = true;
            chbNodeCloud.Checked = false;
            txtGateWayHeartCycle.SelectedIndex = 1;
            txtNodeHeartCycle.SelectedIndex = 1;

            //数据通道
            rdbtnNetFirst.Checked = true;

            //双链路
            rdbtnDualCh.Checked = true;

            //本地边缘计算
            chbLOCALEDGE.Checked = false;


            //表格列初始化
            dtNodeInfo.Columns.Add("NetID", typeof(string));
            dtNodeInfo.Columns.Add("NodeID", typeof(string));
            dtNodeInfo.Columns.Add("Channel", typeof(string));
            dtNodeInfo.Columns.Add("Snr", typeof(string));
            dtNodeInfo.Columns.Add("Rssi", typeof(string));
            dtNodeInfo.Columns.Add("ReceivePackets", typeof(string));
            dtNodeInfo.Columns.Add("SendPackets", typeof(string));
            dtNodeInfo.Columns.Add("OnlineStatus", typeof(string));
            dtNodeInfo.Columns.Add("RcvTime", typeof(string));
            dtNodeInfo.Columns.Add("OfflineTime", typeof(string));
            dtNodeInfo.Columns.Add("OfflineNum", typeof(string));


            // The grid is bound after the columns exist, so it picks up the full column set when
            // it binds.
            dgvNodeList.DataSource = dtNodeInfo;

            // Every group box and flow panel listed here shares the single gp_MouseClick handler.
            gbConnectParams.MouseClick += this.gp_MouseClick;
            gbZwModel.MouseClick += this.gp_MouseClick;
            gbNetMode.MouseClick += this.gp_MouseClick;
            gbDataChannel.MouseClick += this.gp_MouseClick;

          

            fl_BasicSet.MouseClick += this.gp_MouseClick;
            gbLoraParams.MouseClick += this.gp_MouseClick;
            groupBox2.MouseClick += this.gp_MouseClick;
            groupBox3.MouseClick += this.gp_MouseClick;
            groupBox1.MouseClick += this.gp_MouseClick;


            fl_InterfaceSet.MouseClick += this.gp_MouseClick;
            gbNetProtol.MouseClick += this.gp_MouseClick;
            gbSocketParams.MouseClick += this.gp_MouseClick;
            gbMQTT.MouseClick += this.gp_MouseClick;
            gbAliCloud.MouseClick += this.gp_MouseClick;


            // The tooltip text comes from the language manager, so it follows the current UI
            // language.
            toolTip1.SetToolTip(txtReport, Localization.LanguageManager.Instance.getLocaltionStr("ToolTipReportCycle"));
            toolTip1.SetToolTip(txtResendTime, Localization.LanguageManager.Instance.getLocaltionStr("ToolTipResendTime"));

        }


        /// <summary>
        /// Starts a full parameter read. A file transfer in progress, signalled by queryEdgeFlag or
        /// setEdgeFlag, shows a message. A query or set already in progress returns silently.
        /// Otherwise the method resets rcv and SetErrParamNum, clears both shared lists so that
        /// leftovers from an earlier run cannot mix in, and sets queryFlag, which makes a second
        /// call return early.
        /// </summary>
        public override void QueryParam()
        {


            if (queryEdgeFlag == true || setEdgeFlag == true)
            {
                MessageBox.Show(this, "正在传输文件，请稍后操作", "LG210_H");
                return;
            }

            if (queryFlag == true || setFlag == true)
            {
                return;
            }

            rcv = "";

            SetErrParamNum = 0;


            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();


            if (publicFun.lisqueryParams.Count > 0)
                publicFun.lisqueryParams.Clear();

            queryFlag = true;

            // Clears the node list so rows from an earlier query are not shown alongside the new
            // results.
            dtNodeInfo.Rows.Clear();


            // For connection type 1, the query commands are queued through oc in exactly this
            // order, and then sending starts.
            if (ConnectConfig.Instance.Type == (ConnectType)1)
            {

                oc.AddQuery((Cmd)53);
                oc.AddQuery((Cmd)10);
                oc.AddQuery((Cmd)13);
                oc.AddQuery((Cmd)11);
                oc.AddQuery((Cmd)52);
                oc.AddQuery((Cmd)14);
                oc.AddQuery((Cmd)54);
                oc.AddQuery((Cmd)55);
                oc.AddQuery((Cmd)71);
                oc.AddQuery((Cmd)15);
                oc.AddQuery((Cmd)16);
                oc.AddQuery((Cmd)17);
                oc.AddQuery((Cmd)119);
                oc.AddQuery((Cmd)60);
                oc.AddQuery((Cmd)61);
                oc.AddQuery((Cmd)62);
                oc.AddQuery((Cmd)63);
                oc.AddQuery((Cmd)143);
                oc.AddQuery((Cmd)64);
                oc.AddQuery((Cmd)65);
                oc.AddQuery((Cmd)67);
                oc.AddQuery((Cmd)116);
                oc.AddQuery((Cmd)21);
                oc.AddQuery((Cmd)19);
                oc.AddQuery((Cmd)23);
                oc.AddQuery((Cmd)68);
                oc.AddQuery((Cmd)22);
                oc.AddQuery((Cmd)20);
                oc.AddQuery((Cmd)24);
                oc.AddQuery((Cmd)69);
                oc.AddQuery((Cmd)34);
                oc.AddQuery((Cmd)6);
                oc.AddQuery((Cmd)35);
                oc.AddQuery((Cmd)12);
                oc.AddQuery((Cmd)32);
                oc.AddQuery((Cmd)33);
                oc.AddQuery((Cmd)70);
                oc.AddQuery((Cmd)58);
                oc.AddQuery((Cmd)59);
                oc.AddQuery((Cmd)107);
                oc.AddQuery((Cmd)108);
                oc.AddQuery((Cmd)109);
                oc.AddQuery((Cmd)110);
                oc.AddQuery((Cmd)111);
                oc.AddQuery((Cmd)112);
                oc.AddQuery((Cmd)113);
                oc.AddQuery((Cmd)114);
                oc.AddQuery((Cmd)72);
                oc.AddQuery((Cmd)73);
                oc.AddQuery((Cmd)74);
                oc.AddQuery((Cmd)75);
                oc.AddQuery((Cmd)76);
                oc.AddQuery((Cmd)77);
                oc.AddQuery((Cmd)81);
                oc.AddQuery((Cmd)83);
                oc.AddQuery((Cmd)84);
                oc.AddQuery((Cmd)85);
                oc.AddQuery((Cmd)86);
                oc.AddQuery((Cmd)87);
                oc.AddQuery((Cmd)89);
                oc.AddQuery((Cmd)82);
                oc.AddQuery((Cmd)91);
                oc.AddQuery((Cmd)92);
                oc.AddQuery((Cmd)90);
                oc.AddQuery((Cmd)93);
                oc.AddQuery((Cmd)94);
                oc.AddQuery((Cmd)95);
                oc.AddQuery((Cmd)96);
                oc.AddQuery((Cmd)41);
                oc.AddQuery((Cmd)42);
                oc.AddQuery((Cmd)97);
                oc.AddQuery((Cmd)98);
                oc.AddQuery((Cmd)99);
                oc.AddQuery((Cmd)100);
                oc.AddQuery((Cmd)101);
                oc.AddQuery((Cmd)103);
                oc.AddQuery((Cmd)104);
                oc.AddQuery((Cmd)102);
                oc.AddQuery((Cmd)56);
                oc.AddQuery((Cmd)4);

                // Calling the tick handler directly, with null sender and null args, runs it once
                // now instead of waiting for the timer to fire, so that handler must accept null
                // arguments.
                tmrSendTimer_Tick(null, null);


            }
            else if (ConnectConfig.Instance.Type == (ConnectType)2)
            {
                // For connection type 2, NetQuery does the work, and queryFlag stays set on return
                // from here.
                NetQuery();
            }
            else
            {
                // For any other connection type, nothing is sent, so the flag is cleared here;
                // otherwise every later query would return early.
                queryFlag = false;
            }
        }
    }
}
