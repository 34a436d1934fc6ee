/*
 * Builds the LG210 panel's editing and query logic on top of BaseContent. SetupDataGridViews
 * defines two grids bound to BindingSource1 and BindingSource2, a master list of node ids and a
 * detail list of register mappings. SetupEventHandlers hooks Table1 and Table2 so that an Id
 * change in the master table carries over to matching detail rows, and an out-of-range SlaveId is
 * reset. CreateUdpSocket and CleanUdpSocket manage the shared udpRcvClients and udpClients lists
 * as a pair. UIinit sets the default control state and builds the dtNodeInfo columns. QueryParam
 * then reads the device parameters, either by queuing serial commands or by calling NetQuery.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.CheckSums;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace LG210
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// 初始化数据表结构
        /// </summary>
        private void SetupDataGridViews()
        {
            // 设置DataGridView基本属性
            EdgeDataGridView1.AutoGenerateColumns = false;
            // AutoGenerateColumns is turned off before the data source is bound, so only the
            // columns added below appear and each one maps to a table field through
            // DataPropertyName.
            EdgeDataGridView1.DataSource = BindingSource1;

            // 添加主数据表列
            var colId = new DataGridViewTextBoxColumn()
            {
                Name = "Id",
                DataPropertyName = "Id",
                ReadOnly = true,
                Visible = false
            };
            // Keeps the key in the grid as a hidden, read-only column, so it stays reachable
            // through the row's cells without being shown or edited.
            EdgeDataGridView1.Columns.Add(colId);
            colId.Visible = false;

            // MaxInputLength caps how many characters can be typed into the cell; it does not
            // check the format of what is typed.
            EdgeDataGridView1.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "NodeId",
                HeaderText = LanguageManager.Instance.getLocaltionStr("NodeId"),
                DataPropertyName = "NodeId",
                MaxInputLength = 8
            });

            // With UseColumnTextForButtonValue set, every row shows the same localized delete
            // caption instead of a bound value.
            var deleteButton1 = new DataGridViewButtonColumn()
            {
                Name = "MasterDeleteButton",
                HeaderText = LanguageManager.Instance.getLocaltionStr("OPERATION"),
                Text = LanguageManager.Instance.getLocaltionStr("DELETE"),
                UseColumnTextForButtonValue = true
            };
            EdgeDataGridView1.Columns.Add(deleteButton1);

            // 选择行为
            EdgeDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 设置详细数据表DataGridView
            EdgeDataGridView2.AutoGenerateColumns = false;
            // EditOnEnter puts a cell into edit mode as soon as it gets focus, so the combo-box
            // columns below open with one click.
            EdgeDataGridView2.DataSource = BindingSource2;
            EdgeDataGridView2.EditMode = DataGridViewEditMode.EditOnEnter;

            // 添加详细数据表列
            var colDetailId = new DataGridViewTextBoxColumn()
            {
                Name = "Id",
                DataPropertyName = "Id",
                ReadOnly = true,
                Visible = false
            };
            EdgeDataGridView2.Columns.Add(colDetailId);
            colDetailId.Visible = false;

            // VarId is bound but hidden and read-only, so detail rows carry it without letting the
            // user change it.
            var colVarId = new DataGridViewTextBoxColumn()
            {
                Name = "VarId",
                DataPropertyName = "VarId",
                ReadOnly = true,
                Visible = false
            };
            EdgeDataGridView2.Columns.Add(colVarId);
            colVarId.Visible = false;

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "SlaveName",
                HeaderText = LanguageManager.Instance.getLocaltionStr("SLAVE_NAME"),
                DataPropertyName = "SlaveName",
                MaxInputLength = 18
            });

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "SlaveAddr",
                HeaderText = LanguageManager.Instance.getLocaltionStr("SLAVE_ADDR"),
                DataPropertyName = "SlaveAddr",
                MaxInputLength = 3
            });

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "VarName",
                HeaderText = LanguageManager.Instance.getLocaltionStr("VARIABLE_NAME"),
                DataPropertyName = "VarName",
                MaxInputLength = 18
            });

            // A bound combo-box cell raises the grid's DataError event when the stored value is
            // not one of its Items, so FuntionCode values must be exactly "01" to "04".
            EdgeDataGridView2.Columns.Add(new DataGridViewComboBoxColumn()
            {
                Name = "FuntionCode",
                HeaderText = LanguageManager.Instance.getLocaltionStr("FUNCTION_CODE"),
                DataPropertyName = "FuntionCode",
                Items = { "01", "02", "03", "04" }
            });

            var regAddrColumn = new DataGridViewTextBoxColumn()
            {
                Name = "RegisterAddr",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REGISTER_ADDRESS"),
                DataPropertyName = "RegisterAddr",
                MaxInputLength = 5
            };
            EdgeDataGridView2.Columns.Add(regAddrColumn);

            // The items are localized strings, so the value stored in RegisterType is the display
            // text in the current language, and a saved value only matches while the same language
            // is active.
            EdgeDataGridView2.Columns.Add(new DataGridViewComboBoxColumn()
            {
                Name = "RegisterType",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE"),
                DataPropertyName = "RegisterType",
                Items = {
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_0"),
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_1"),
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_2"),
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_3"),
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_4"),
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_5"),
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_6"),
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_7"),
                    LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8")
                }
            });

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "Formula",
                HeaderText = LanguageManager.Instance.getLocaltionStr("FORMULA"),
                DataPropertyName = "Formula"
            });

            // ReportType works the same way as RegisterType, with five localized choices; the
            // stored value is the localized text.
            EdgeDataGridView2.Columns.Add(new DataGridViewComboBoxColumn()
            {
                Name = "ReportType",
                HeaderText = LanguageManager.Instance.getLocaltionStr("REPORT_TYPE"),
                DataPropertyName = "ReportType",
                Items = {
                    LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_0"),
                    LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_1"),
                    LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_2"),
                    LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_3"),
                    LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_4")
                }
            });

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "ChangeRange",
                HeaderText = LanguageManager.Instance.getLocaltionStr("CHANGE_RANGE"),
                DataPropertyName = "ChangeRange",
                MaxInputLength = 10
            });

            EdgeDataGridView2.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "CycleTime",
                HeaderText = LanguageManager.Instance.getLocaltionStr("CYCLE_TIME"),
                DataPropertyName = "CycleTime",

                MaxInputLength = 5
            });

            // The detail grid gets its own delete column, with a different Name from the master
            // grid's, so the two can be told apart by column name.
            var deleteButton2 = new DataGridViewButtonColumn()
            {
                Name = "DetailDeleteButton",
                HeaderText = LanguageManager.Instance.getLocaltionStr("OPERATION"),
                Text = LanguageManager.Instance.getLocaltionStr("DELETE"),
                UseColumnTextForButtonValue = true
            };
            EdgeDataGridView2.Columns.Add(deleteButton2);

            EdgeDataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// Each call adds the handlers again, so calling this more than once makes every row change
        /// run each handler more than once.
        /// </summary>
        private void SetupEventHandlers()
        {
            // 绑定DataTable事件
            Table1.RowChanged += Table1_RowChanged;
            Table2.RowChanged += Table2_RowChanged;
        }
        /// <summary>
        /// Keeps Table2 in step with Table1: when a master row's Id is edited, every detail row
        /// that carried the old Id is moved to the new one. For example, changing Id from "5" to
        /// "7" rewrites each Table2 row whose Id reads "5" to "7".
        /// </summary>
        private void Table1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // 主表行变化时更新详细表的关联
                if (e.Action == DataRowAction.Change)
                {
                    // The Original version holds the value from before the edit. If the row has no
                    // original version, this lookup throws and the empty catch leaves Table2
                    // unchanged.
                    string oldId = e.Row["Id", System.Data.DataRowVersion.Original]?.ToString();
                    string newId = e.Row["Id"]?.ToString();

                    // Edits that leave Id unchanged skip the scan, so changes to other columns
                    // never touch Table2.
                    if (oldId != newId)
                    {
                        // 更新关联的详细数据
                        foreach (DataRow detailRow in Table2.Rows)
                        {
                            // The comparison is on strings, so a DBNull Id in a detail row reads
                            // as an empty string and only matches an empty old Id.
                            if (detailRow["Id"].ToString() == oldId)
                            {
                                detailRow["Id"] = newId;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Checks the SlaveId of an edited detail row. A value that is not an integer from 1 to 255
        /// is logged as a warning and replaced by 1, and any exception is swallowed.
        /// </summary>
        private void Table2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // 详细表行变化时可以进行数据验证
                if (e.Action == DataRowAction.Change &&
                    e.Row["SlaveId"] != DBNull.Value)
                {
                    // 验证SlaveId范围
                    string slaveIdStr = e.Row["SlaveId"].ToString();
                    if (!string.IsNullOrEmpty(slaveIdStr))
                    {
                        // Both a non-numeric string and a number outside 1 to 255 lead to the
                        // reset. For example, "300" and "abc" both become 1, while "255" is kept.
                        if (!int.TryParse(slaveIdStr, out int slaveId) ||
                            slaveId < 1 || slaveId > 255)
                        {
                            logger.Trace("modbus从站ID范围是 1-255", TraceType.Warning);
                            // Writing the new value changes the row again; 1 is inside the range,
                            // so a repeated check accepts it.
                            e.Row["SlaveId"] = 1;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 创建udp套接字
        /// </summary>
        /// <returns></returns>
        private bool CreateUdpSocket(string localIp)
        {
            // An unparsable localIp makes IPAddress.Parse throw FormatException, which neither
            // catch block handles, so that exception reaches the caller.
            try
            {
                // The receive socket is only created while the list is empty, so repeated calls
                // keep a single receiver on port 69.
                if (udpRcvClients.Count == 0)
                {
                    // 创建UDP接收客户端
                    var udpClient = new UdpClient();
                    // Binding to the given local address fixes which network interface receives
                    // the datagrams on port 69.
                    udpClient.Client.Bind(new IPEndPoint(IPAddress.Parse(localIp), 69));
                    udpRcvClients.Add(udpClient);
                }
            }
            catch (SocketException ex)
            {
                // On failure nothing has been added yet, so the lists are unchanged when false is
                // returned.
                logger.Error(ex, $"创建UDP接收客户端失败 - 本地IP: {localIp}, 端口: 69, 错误: {ex.Message}");
                return false;
            }

            // Unlike the receiver, a send socket is added on every call. Binding port 40300 again
            // while an earlier sender is still open normally fails, so CleanUdpSocket is expected
            // to run between calls.
            try
            {
                // 创建UDP发送客户端
                var udpClient = new UdpClient();
                udpClient.Client.Bind(new IPEndPoint(IPAddress.Parse(localIp), 40300));
                udpClients.Add(udpClient);
            }
            catch (SocketException ex)
            {
                // If this bind fails after the receiver was created, the receiver stays in
                // udpRcvClients; CleanUdpSocket releases both lists.
                logger.Error(ex, $"创建UDP发送客户端失败 - 本地IP: {localIp}, 端口: 40300, 错误: {ex.Message}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 清除udpclient连接
        /// </summary>
        private void CleanUdpSocket()
        {
            // 清理UDP接收客户端列表
            if (udpRcvClients.Count > 0)
            {
                // Each client is closed inside its own try, so one failing close is logged with
                // its index and the loop still closes the rest.
                for (int i = udpRcvClients.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (udpRcvClients[i] != null)
                            udpRcvClients[i].Close();
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, $"关闭UDP接收客户端 {i} 失败: {ex.Message}");
                    }
                }
                // The list is cleared only after every close has been attempted, so the next
                // CreateUdpSocket starts from an empty list and binds a new receiver.
                udpRcvClients.Clear();
            }

            // 清理UDP发送客户端列表
            if (udpClients.Count > 0)
            {
                for (int i = udpClients.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (udpClients[i] != null)
                            udpClients[i].Close();
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, $"关闭UDP发送客户端 {i} 失败: {ex.Message}");
                    }
                }
                // After both lists are cleared, the ports bound by CreateUdpSocket are released
                // for the next call.
                udpClients.Clear();
            }
        }

        /// <summary>
        /// Gets and sets the text of txtReport directly, with no parsing or checks.
        /// </summary>
        public string ReportValue
        {
            get
            {
                return this.txtReport.Text;
            }
            set
            {
                this.txtReport.Text = value;
            }
        }
        /// <summary>
        /// Gets and sets the text of txtOfflineCheck as raw text, with no conversion.
        /// </summary>
        public string OfflineCheckValue
        {
            get
            {
                return this.txtOfflineCheck.Text;
            }
            set
            {
                this.txtOfflineCheck.Text = value;
            }
        }

        /// <summary>
        /// 界面控件初始化
        /// </summary>
        public void UIinit()
        {
            //隐藏A通道
            this.rb1.Visible = false;

            //信道1 选择2通道
            this.rb2.Checked = true;

            //自组网选择：不启用
            rdBtnNoZW.Checked = true;

            //中继模式：广播转发
            rdbtnBCTran.Checked = true;

            //默认空中速率selectindex=3
            this.cmbChannel1Speed.SelectedIndex = 3;
            // Both channels get the same default rate and power index. These are list positions,
            // so they depend on the order of the items loaded into each combo box.
            this.cmbChannel2Speed.SelectedIndex = 3;
            this.cmbChannel1Power.SelectedIndex = 18;
            this.cmbChannel2Power.SelectedIndex = 18;
            //默认波特率index=6,验证位N,数据位8,停止位为1
            this.cmbBaudRate.SelectedIndex = 6;
            // Serial defaults are also set by position: data bits use index 1 and parity and stop
            // bits use the first entry, which matches the 8-N-1 setting described above.
            this.cmbData.SelectedIndex = 1;
            this.cmbCheck.SelectedIndex = 0;
            this.cmbStop.SelectedIndex = 0;

            //IP地址类型为静态
            this.cmbIPAddrType.SelectedIndex = 0;

            //以太网选中
            this.rdbtnNet.Checked = true;

            //Socket模块选中
            this.rdbtnSocket.Checked = true;

            //协议选中TcpClient
            this.rdbtnTcpclient.Checked = true;

            //本地端口1000-65535
            this.cmbLocalPort.SelectedIndex = 0;
            //SSL选择0
            this.cmbSSL.SelectedIndex = 0;
            //本地端口1000-65535
            this.cmbSockBLocalPort.SelectedIndex = 0;
            //SSL选择0
            this.cmbSockBSSL.SelectedIndex = 0;


            //version=3.1.1
            this.cmbMqttVer.SelectedIndex = 1;
            //Qos=0
            this.cmbMqttQos.SelectedIndex = 0;
            //SSL选择0
            this.cmbMqttSSL.SelectedIndex = 0;

            //选中私有服务器
            this.rdbtnPrivateServer.Checked = true;

            //启用云平台
            this.chbFenrinixCloudEnable.Checked = true;

            //不启用终端设备节点云
            chbNodeCloud.Checked = false;
            //网关心跳包
            this.txtGateWayHeartCycle.SelectedIndex = 1;

            //终端设备心跳包
            this.txtNodeHeartCycle.SelectedIndex = 1;


            //以太网为主(默认选中)
            this.rdbtnNetFirst.Checked = true;

            //双通道选中(默认选中)
            this.rdbtnDualCh.Checked = true;
                
            //本地采集模式 默认不选中
            this.chbLOCALEDGE.Checked = false;

            //终端设备状态
            dtNodeInfo.Columns.Add("NetID", typeof(string));
            // Columns.Add throws on a duplicate column name, so UIinit can only run once on the
            // same dtNodeInfo. All columns are strings, so node status values are stored as text.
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
            // Binding after the columns exist lets the node grid show them directly. QueryParam
            // later clears only the rows, so the columns stay in place.
            dgvNodeList.DataSource = dtNodeInfo;

            //添加所有groupbox的单击事件
            this.gbConnectParams.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            // Every group box and flow panel shares the one gp_MouseClick handler, so the handler
            // has to tell the source apart by its sender.
            this.gbZwModel.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.gbNetMode.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.gbDataChannel.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.fl_BasicSet.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);

            this.gbLoraParams.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.groupBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.groupBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.groupBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.fl_InterfaceSet.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);

            this.gbNetProtol.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.gbSocketParams.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.gbMQTT.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);
            this.gbAliCloud.MouseClick += new System.Windows.Forms.MouseEventHandler(gp_MouseClick);


            // The tooltip texts come from the language manager when UIinit runs, so they keep the
            // language that was active then.
            toolTip1.SetToolTip(this.txtReport, LanguageManager.Instance.getLocaltionStr("ToolTipReportCycle"));
            toolTip1.SetToolTip(this.txtResendTime, LanguageManager.Instance.getLocaltionStr("ToolTipResendTime"));
        }

        /// <summary>
        /// 查询参数信息
        /// </summary>
        public override void QueryParam()
        {
            // While an edge file transfer or edge setting is running, a query is refused with a
            // message box instead of being queued behind it.
            if (queryEdgeFlag || setEdgeFlag)
            {
                MessageBox.Show(this, "正在传输文件，请稍后操作", "LG210");
                return;
            }

            // A query or set already in progress makes this call return silently, so repeated
            // clicks do not start a second batch.
            if (queryFlag || setFlag)
            {
                return;
            }

            // Clears the receive buffer and the failed-send count before the new batch, so results
            // from an earlier run do not mix with this one.
            this.rcv = "";
            this.SetErrParamNum = 0; //记录设置参数发送命令失败数量，用于再次触发设置命令未发完的情况
            // Clearing the shared send queue and the query-parameter list drops any commands left
            // from an earlier operation before new ones are added.
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            if (publicFun.lisqueryParams.Count > 0)
                publicFun.lisqueryParams.Clear();
            // The flag is set before any command is queued, so a re-entrant call during the send
            // is stopped by the check above.
            queryFlag = true;
            //清空终端设备状态点
            dtNodeInfo.Rows.Clear();

            // Over a serial link the whole parameter set is read by queuing one query per setting.
            // Socket connections use NetQuery instead, and any other connection type clears
            // queryFlag and does nothing.
            if (ConnectConfig.Instance.Type == ConnectType.ComPort)
            {
                // //NO.1--------板子运行状态信息-----------------------
                oc.AddQuery(Cmd.LoraCmd_REPORT_GETS_ACK);//查询网关是否开启在线检测
                // The queries are added in groups in the order the device settings are laid out,
                // so the replies arrive in that order as the queue is drained.
                oc.AddQuery(Cmd.LoraCmd_GYPC_ENABLE_GETS_ACK);//查询板子运行状态信息：网关模式：上报周期/设备离线判定时间，中继模式上报周期信息
                oc.AddQuery(Cmd.LoraCmd_GW_IDLE_FORWARD_ACK);
                oc.AddQuery(Cmd.LoraCmd_RSSI_CTRL_ACK);

                //NO.2--------网口信息-----------------------
                oc.AddQuery(Cmd.LoraCmd_NET_IP_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_NET_GW_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_NET_MSK_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_NET_DNS_GETS_ACK);

                //NO.3--------数传模式-----------------------
                oc.AddQuery(Cmd.LoraCmd_SE_GETS_ACK);// 以太网
                oc.AddQuery(Cmd.LoraCmd_MODE_GETS_ACK);// Socket

                //NO.4-------协议信息------------------
                oc.AddQuery(Cmd.LoraCmd_NET_PROTOCOL_GETS_ACK);

                //NO.5--------Socket参数-----------------------
                oc.AddQuery(Cmd.LoraCmd_NET_PORT_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_NET_DIP_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_NET_DPORT_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_TCPC_TIMEOUT_ACK);
                oc.AddQuery(Cmd.LoraCmd_TCPC_SSL_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_NET_PORT1_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_NET_DIP1_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_NET_DPORT1_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_TCPC_TIMEOUT1_ACK);
                oc.AddQuery(Cmd.LoraCmd_TCPC_SSL1_GETS_ACK);

                //NO.6--------MQTT参数-----------------------
                oc.AddQuery(Cmd.LoraCmd_MQTT_ADDR_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_PORT_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_TIMEOUT_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_SUBUP_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_PUBUP_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_MQTTVER_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_CLIENTID_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_USERNAME_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_USERPSD_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_QOS_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_SSL_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_CAFILE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_CERTFILE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MQTT_PRIVKFILE_GETS_ACK);

                //NO.7---------串口参数----------
                oc.AddQuery(Cmd.LoraCmd_COM0_BAUDRATE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_COM0_PAR_GETS_ACK);

                //NO.8---------无线信道参数----------
                oc.AddQuery(Cmd.LoraCmd_CHANNEL_RATE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_CHANNEL_POWERCODE_GETS_ACK);

                //NO.9-------自组网参数-----------------
                oc.AddQuery(Cmd.LoraCmd_MESH_TYPE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MESH_DNODE_MAX_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MESH_TIMEOUT_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MESH_RELAY_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MESH_SYNCTIME_GETS_ACK);

                //NO.10-------通道2参数----------
                oc.AddQuery(Cmd.LoraCmd_GRCHANNEL_LORA_RATE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_GRCHANNEL_LORA_POWCODE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_GRCHANNEL_LORA_BAND_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_GRCHANNEL_LORA_FREQ_GETS_ACK);

                //【云平台】--------用户服务器参数-----
                oc.AddQuery(Cmd.LoraCmd_FENRINIX_CLOUD_ENABLE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_FENRINIX_DATA_ENABLE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_FENRINIX_CLOUD_DUPLEX_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_FENRINIX_NODE_CPOL_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_FENRINIX_NODE_CYCLE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_FENRINIX_NODE_TYPE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_FENRINIX_NODE_IP_GETS_ACK);


                //【云平台】--------阿里云参数-----
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_EN_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_URL_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_PORT_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_TIMEOUT_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_CYCLE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_DUPLEX_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_ADKEY_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_PID_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_DID_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_DSECRET_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_SSL_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_ID2EN_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_ID2STS_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_ALIYUN_ID2KEY_GETS_ACK);

                //--------终端设备节点云参数查询-----
                oc.AddQuery(Cmd.LoraCmd_GATEWAY_TIMESTAMP_CPOL_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_GATEWAY_TIMESTAMP_CYCLE_GETS_ACK);
                
                oc.AddQuery(Cmd.LoraCmd_REGISTER_TIME_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_KEEPALIVE_CPOL_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_KEEPALIVE_CYCLE_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MODBUS_T2Q1_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MODBUS_T2Q2_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MODBUS_RETRY_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_MODBUS_RETRY_INTERVAL_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_OFFLINE_TIME_GETS_ACK);
                oc.AddQuery(Cmd.LoraCmd_DELAY_CYCLE_GETS_ACK);
                
                // Calls the timer handler directly with null arguments to send the first queued
                // command at once instead of waiting for the next timer tick.
                tmrSendTimer_Tick(null, null);
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
            {
                // The network path builds and sends its own queries, so none of the serial
                // commands queued above are used for sockets.
                this.NetQuery();
            }
            else
            {
                // Clears the flag set above, so an unsupported connection type does not leave the
                // panel locked against later queries or sets.
                queryFlag = false;
            }
        }
    }
}
