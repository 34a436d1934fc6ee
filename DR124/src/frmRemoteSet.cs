/*
 * Reads, searches for and writes the parameters of remote radio devices by sending AT-style
 * command strings through the shared DR124Panel and turning the text replies into control values.
 * Read, search and row-click build a command from a target ID, channel and rate. Each runs
 * SendDataAndReceive on a worker thread and passes the reply to ParseResult, which fills either
 * the parameter controls or the scan table. A row click stores that device in nid/ch/spd, and
 * btnSave_Click writes to those fields unless set type 0 replaces them with the typed target. The
 * shared IsBusy flag makes each handler return early while another exchange is still awaiting its
 * reply.
 */
using ContentCore.Abstracts;
using ContentCore.Models;
using ContentCore.Util;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DR124
{
    public partial class frmRemoteSet : Form
    {
        readonly ISimpleLogger logger;
        /// <summary>
        /// 485通讯实例
        /// </summary>
        DR124Panel dr124 = null;
        //是否忙碌
        bool IsBusy = false;
        #region 写入参数
        //无线IDa
        string nid;
        //无线信道
        string ch;
        //无线速率
        string spd;
        #endregion

        //---------------------获取参数------------------

        /// <summary>
        /// 搜索结果
        /// </summary>
        DataTable dtSCANInfo = new DataTable();

        /// <summary>
        /// The modulate value picks the rate range: "LORA" offers 1 to 8 and anything else offers 1
        /// to 6. The rate and ch strings preselect the matching entries. A power of 27 offers 10 to
        /// 27, and any other value offers only "12".
        /// </summary>
        public frmRemoteSet(DR124Panel DR124, string modulate, string rate, string ch, int power, ISimpleLogger logger)
        {
            this.logger = logger;
            dr124 = DR124;
            // Must run before any control is touched below, because it creates the controls and
            // wires their events.
            InitializeComponent();
            //初始化速率
            cmbRate.Items.Clear();
            if (modulate == "LORA")
            {
                for (int i = 1; i < 9; i++) { cmbRate.Items.Add(i); }
            }
            else
            {
                for (int i = 1; i < 7; i++) { cmbRate.Items.Add(i); }
            }
            // FindStringExact returns -1 when the text is absent, so a rate "8" with a non-LORA
            // list leaves no rate selected.
            cmbRate.SelectedIndex = cmbRate.FindStringExact(rate);
            //初始化信道
            for (int i = 0; i < 51; i++) { cmbCH.Items.Add(i); }
            // The channel list holds 0 to 50, so a ch outside that range also leaves nothing
            // selected.
            cmbCH.SelectedIndex = cmbCH.FindStringExact(ch);
            //写入位置默认为无线写入
            cmbSetType.SelectedIndex = 1;
            //设置发射功率选项
            if (power == 27) { for (int i = 10; i < 28; i++) { cmbPPPower.Items.Add(i.ToString()); } }
            else { cmbPPPower.Items.Add("12"); }

            //初始化搜索列表
            dtSCANInfo.Columns.Add("No");
            dtSCANInfo.Columns.Add("DevID");
            dtSCANInfo.Columns.Add("Channal");
            dtSCANInfo.Columns.Add("Rate");
            // These column names equal the DataPropertyName values set on the grid columns (No,
            // DevID, Channal, Rate), so added rows appear in those columns.
            dgvSCANList.DataSource = dtSCANInfo;
        }

        /// <summary>
        /// Setting index 1 in the constructor already fires this handler, so the search panel shows
        /// first. Index 0 shows the device-ID read panel instead.
        /// </summary>
        private void cmbSetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel1.Visible = (cmbSetType.SelectedIndex == 0);
            panel2.Visible = (cmbSetType.SelectedIndex == 1);
        }

        /// <summary>
        /// 组合AT指令
        /// </summary>
        private string Contactcmdstring(Cmd cmd, string param)
        {
            // Builds "AT+" + the command's ToString text + "=" + param + CRLF. For example, param
            // "5,10,3" gives "AT+<cmd>=5,10,3\r\n".
            return "AT+" + cmd.ToString() + "=" + param + "\r\n";
        }

        private async void btnRead_Click(object sender, EventArgs e)
        {
            // A click that arrives while another exchange is pending is dropped, not queued.
            if (IsBusy) { return; }
            try
            {
                IsBusy = true;
                btnRead.Enabled = false;
                // The fourth field asks for seven keys in '#' form. ParseResult only applies a
                // reply that splits into exactly seven parts.
                string sParam = Contactcmdstring(Cmd.READCMD, string.Format("{0},{1},{2},{3}", txtDevID.Text, cmbCH.Text, cmbRate.Text, "#VER#UART#RF#POWER#WMOD#ADDR#LBT#"));
                // The blocking send runs off the UI thread with a 5000 ms wait. The await resumes
                // on the UI thread, so ParseResult can set controls.
                var result = await Task.Run(() => dr124.SendDataAndReceive(Cmd.READCMD, sParam, 5000));
                ParseResult(result);
            }
            catch
            {
            }
            finally
            {
                // Any exception is swallowed by the empty catch, and this block still re-enables
                // the button and clears IsBusy.
                btnRead.Enabled = true;
                IsBusy = false;
            }
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            if (IsBusy) { return; }
            try
            {
                IsBusy = true;
                // Old results are cleared before sending, so the table shows only the devices from
                // this search.
                btnSearch.Enabled = false; dtSCANInfo.Rows.Clear();
                // The timeout text is sent to the device as the third field.
                string sParam = Contactcmdstring(Cmd.SCANCMD, string.Format("{0},{1},{2}", cmbCH.Text, cmbRate.Text, txtTimeOutTime.Text));
                // The same timeout text becomes the wait in milliseconds: "5" gives 5000.
                // Non-numeric text makes int.Parse throw before anything is sent.
                var result = await Task.Run(() => dr124.SendDataAndReceive(Cmd.SCANCMD, sParam, int.Parse(txtTimeOutTime.Text) * 1000));
                ParseResult(result);
            }
            catch
            {
            }
            finally
            {
                btnSearch.Enabled = true;
                IsBusy = false;
            }
        }

        /// <summary>
        /// 解析读取参数或搜索设备的返回结果
        /// </summary>
        /// <param name="obj"></param>
        private void ParseResult(string obj)
        {
            try
            {
                if (string.IsNullOrEmpty(obj)) { return; }
                // Any reply that contains "READCMD" is treated as a parameter read, and every
                // other reply as a scan result.
                if (obj.Contains("READCMD"))
                {
                    if (!obj.Contains("OK")) { return; }
                    // Keeps the text between "+READCMD:" and the closing OK, passes it through the
                    // publicFun helpers, trims '#' from both ends and splits on '#'.
                    string[] items = ContentCore.Util.publicFun.TrimStartEndChars(ContentCore.Util.publicFun.GetString(ParseQueryRcv(obj, "+READCMD:"), "\r\n", false), '#').Split('#');
                    if (items.Length == 7)
                    {
                        for (int i = 0; i < items.Length; i++)
                        {
                            // The key checks run in this order, and an item stops at the first key
                            // it contains.
                            if (items[i].Contains("VER"))
                            {
                                txtFwVer.Text = items[i].Replace("VER:", "");
                            }
                            else if (items[i].Contains("UART"))
                            {
                                string[] uart = items[i].Replace("UART:", "").Split(',');
                                // The four comma-separated UART fields go to baud rate, cmbPPDate,
                                // stop and check in that order. FindString matches by prefix and
                                // gives -1, no selection, when nothing matches.
                                cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.FindString(uart[0]);
                                cmbPPDate.SelectedIndex = cmbPPDate.FindString(uart[1]);
                                cmbPPStop.SelectedIndex = cmbPPStop.FindString(uart[2]);
                                cmbPPCheck.SelectedIndex = cmbPPCheck.FindString(uart[3]);
                            }
                            else if (items[i].Contains("RF"))
                            {
                                string[] rf = items[i].Replace("RF:", "").Split(',');
                                // Checking a work-mode radio button fires
                                // rdbtnPPRUN_CheckedChanged, which refills the rate list. The list
                                // is rebuilt here as well before rf[2] is selected from it.
                                if (rf[0] == "LORA")
                                {
                                    rdbtnPPRUN.Checked = true;
                                    cmbPPRate.Items.Clear();
                                    for (int j = 1; j < 9; j++) { cmbPPRate.Items.Add(j); }
                                }
                                else
                                {
                                    rdbtnPPWU.Checked = true;
                                    cmbPPRate.Items.Clear();
                                    for (int j = 1; j < 7; j++) { cmbPPRate.Items.Add(j); }
                                }
                                // The RF fields are, in order, waveform, channel, rate and the
                                // cmbPPForCoError value, the same order btnSave_Click writes them.
                                cmbPPRcbCH.Text = rf[1];
                                cmbPPRate.SelectedIndex = cmbPPRate.FindString(rf[2]);
                                cmbPPForCoError.SelectedIndex = cmbPPForCoError.FindString(rf[3]);
                            }
                            else if (items[i].Contains("POWER"))
                            {
                                // The reply can only select a value that the constructor put in
                                // the power list.
                                cmbPPPower.SelectedIndex = cmbPPPower.FindString(items[i].Replace("POWER:", ""));
                            }
                            else if (items[i].Contains("WMOD"))
                            {
                                string wmod = items[i].Replace("WMOD:", "");
                                // These codes are the same ones btnSave_Click sends. An unknown
                                // code leaves the current choice unchanged.
                                if (wmod == "TRANS") { rdbtnPPTran.Checked = true; }
                                else if (wmod == "BROAD") { rdbtnbroadcast.Checked = true; }
                                else if (wmod == "FP") { rdbtnPPFixPoint.Checked = true; }
                                else if (wmod == "MSS")
                                {
                                    // Checking the master-slave mode first fires
                                    // rdbtnPPFixPoint_CheckedChanged, which enables the role
                                    // buttons before one of them is checked.
                                    rdbtnPPMasterSlave.Checked = true;
                                    rdbtnPPSlave.Checked = true;
                                }
                                else if (wmod == "MSM")
                                {
                                    rdbtnPPMasterSlave.Checked = true;
                                    rdbtnPPMaster.Checked = true;
                                }
                            }
                            else if (items[i].Contains("ADDR"))
                            {
                                txtPPDesAddr.Text = items[i].Replace("ADDR:", "");
                            }
                            else if (items[i].Contains("LBT"))
                            {
                                string lbt = items[i].Replace("LBT:", "");
                                // Any value other than ON or OFF leaves the LBT choice unchanged.
                                if (lbt == "ON") { rdbtnPPLBTOpen.Checked = true; }
                                else if (lbt == "OFF") { rdbtnPPLBTClose.Checked = true; }
                            }
                        }
                    }
                }
                else
                {
                    if (!obj.Contains("OK")) { return; }
                    // Takes the text after "+SCANCMD:" up to OK, turns each CRLF into ';' and
                    // splits, giving one "no,id,channel,rate" entry per device.
                    string[] devs = ContentCore.Util.publicFun.GetString(ParseQueryRcv(obj, "+SCANCMD:"), "\r\n", false).Replace("\r\n", ";").Split(';');
                    if (devs.Length != 0)
                    {
                        for (int i = 0; i < devs.Length; i++)
                        {
                            string[] dev = devs[i].Split(',');
                            // An entry with fewer than four fields throws. The outer catch then
                            // stops the loop, and rows added before it stay in the table.
                            dtSCANInfo.Rows.Add(dev[0], dev[1], dev[2], dev[3]);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 截取查询返回内容（至OK结束）
        /// </summary>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        /// <returns></returns>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            // A backslash is put in front of the start marker, and the end marker is CRLF + "OK" +
            // CRLF.
            return ContentCore.Util.publicFun.MidStrEx_New(rcv, "\\" + splitstr, "\r\nOK\r\n");
        }

        private async void dgvSCANList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (IsBusy) { return; }
            try
            {
                IsBusy = true;
                if (dgvSCANList.CurrentRow != null)
                {
                    // Cells 1 to 3 are DevID, Channal and Rate. Storing them in fields makes a
                    // later save in set type 1 target this device.
                    nid = dgvSCANList.CurrentRow.Cells[1].Value.ToString();
                    ch = dgvSCANList.CurrentRow.Cells[2].Value.ToString();
                    spd = dgvSCANList.CurrentRow.Cells[3].Value.ToString();
                    string sParam = Contactcmdstring(Cmd.READCMD, string.Format("{0},{1},{2},{3}", nid, ch, spd, "#VER#UART#RF#POWER#WMOD#ADDR#LBT#"));
                    var result = await Task.Run(() => dr124.SendDataAndReceive(Cmd.READCMD, sParam, 5000));
                    ParseResult(result);
                }
            }
            catch
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (IsBusy) { return; }
            try
            {
                IsBusy = true;
                btnSave.Enabled = false;
                //RF
                string waveForm;
                // The work-mode choice maps to the waveform name: RUN gives LORA and WU gives
                // FLRC.
                if (rdbtnPPRUN.Checked) { waveForm = "LORA"; }
                else { waveForm = "FLRC"; }
                string rf = string.Format("{0},{1},{2},{3}", waveForm, cmbPPRcbCH.Text, cmbPPRate.Text, cmbPPForCoError.Text);
                //UART
                string uart = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text;
                //WMOD
                string wmod;
                // Checked in this order. If none of transparent, fixed-point or master-slave is
                // checked, the mode falls back to BROAD.
                if (rdbtnPPTran.Checked) { wmod = "TRANS"; }
                else if (rdbtnPPFixPoint.Checked) { wmod = "FP"; }
                else if (rdbtnPPMasterSlave.Checked)
                {
                    if (rdbtnPPMaster.Checked) { wmod = "MSM"; }
                    else { wmod = "MSS"; }
                }
                else { wmod = "BROAD"; }//广播模式
                                        //LBT
                string lbt = "";
                // lbt stays empty when neither LBT button is checked.
                if (rdbtnPPLBTOpen.Checked) { lbt = "ON"; }
                else if (rdbtnPPLBTClose.Checked) { lbt = "OFF"; }

                //写入位置选择不是读写时，参数要发送到无线设备的目标地址上
                if (cmbSetType.SelectedIndex == 0)
                {
                    // In set type 1 the target is the last clicked scan row. If no row was
                    // clicked, the fields are null and string.Format writes them as empty text.
                    nid = txtDevID.Text; ch = cmbCH.Text; spd = cmbRate.Text;
                }
                //写入参数
                string sParam = Contactcmdstring(Cmd.WRITECMD, 
                    string.Format("{0},{1},{2},#UART={3}#RF={4}#POWER={5}#WMOD={6}#ADDR={7}#LBT={8}#", 
                    nid, ch, spd, uart, rf, cmbPPPower.Text, wmod, txtPPDesAddr.Text, lbt));
                // The settings are written first. Only an OK reply leads to the "#Z#" command,
                // sent to the same target with a 2000 ms wait, and each outcome gets its own
                // message box.
                var result = await Task.Run(() => dr124.SendDataAndReceive(Cmd.WRITECMD, sParam, 5000));
                if (result.Contains("OK"))
                {
                    //参数设置成功后重启
                    sParam = Contactcmdstring(Cmd.WRITECMD, string.Format("{0},{1},{2},#Z#", nid, ch, spd));
                    var result1 = await Task.Run(() => dr124.SendDataAndReceive(Cmd.WRITECMD, sParam, 2000));
                    if (result1.Contains("OK")) { MessageBox.Show("参数设置成功"); }
                    else { MessageBox.Show("重启失败，请重新保存参数"); }
                }
                else
                {
                    MessageBox.Show("设置失败，请重新保存参数");
                }
            }
            catch
            {
            }
            finally
            {
                btnSave.Enabled = true;
                IsBusy = false;
            }
        }

        /// <summary>
        /// All four mode buttons share this handler. The master and slave buttons are enabled only
        /// in master-slave mode, and the destination address is disabled only in broadcast mode.
        /// </summary>
        private void rdbtnPPFixPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnPPMasterSlave.Checked)
            {
                rdbtnPPMaster.Enabled = true;
                rdbtnPPSlave.Enabled = true;
            }
            else
            {
                rdbtnPPMaster.Enabled = false;
                rdbtnPPSlave.Enabled = false;
            }
            txtPPDesAddr.Enabled = !rdbtnbroadcast.Checked;
        }

        /// <summary>
        /// Both work-mode buttons fire this handler on each switch, and clearing the items also
        /// clears the selected rate, so a rate must be chosen again.
        /// </summary>
        private void rdbtnPPRUN_CheckedChanged(object sender, EventArgs e)
        {
            cmbPPRate.Items.Clear();
            if (rdbtnPPRUN.Checked)
            {
                for (int i = 1; i < 9; i++) { cmbPPRate.Items.Add(i); }
            }
            else
            {
                for (int i = 1; i < 7; i++) { cmbPPRate.Items.Add(i); }
            }
        }
    }
}
