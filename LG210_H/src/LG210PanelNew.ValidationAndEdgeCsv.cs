/*
 * Validates the panel's edge and cloud settings and moves its point table to and from CSV.
 * Text-box Validating handlers log an error when a field contains CJK ideographs. The
 * reboot-interval box resets to 180 when its value is outside 20–60000. Import reads an 11-column
 * CSV, groups rows by uppercased node ID into Table1 (nodes) and Table2 (points linked by "Id"),
 * and enforces the NodeNum, VarNum and TotalCount limits. Export writes each Table1 node's Table2
 * rows back in the same column order, turning combo texts into indexes; EdgeParamsRangeOK
 * range-checks both tables, and SendEdgeCmd sends a JSON command over UDP and reads back the
 * device's Err code.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using Localization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        #region Send
        /// <summary>
        /// Logs an error when the publish-topic text contains a character in the CJK Unified
        /// Ideographs range U+4E00–U+9FFF; it reads txtMqttPublishTopic1 and never sets e.Cancel,
        /// so focus still leaves the box and the text is kept as typed.
        /// </summary>
        private void txtMqttPublishTopic_Validating(object sender, CancelEventArgs e)
        {
            // An SEHException is swallowed silently; any other exception is logged with the same
            // message as a match, so a failed check looks like a rejected value.
            try
            {
                // A new Regex is built on every validation; the class matches any single
                // ideograph, so one such character anywhere in the text is enough to trigger the
                // log.
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtMqttPublishTopic1.Text);
                if (match.Success == true)
                {
                    // The message joins the localized field label with the "MSG_NUM_lET" text, so
                    // each field's handler differs only in its first resource key.
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PUBTOPIC")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PUBTOPIC")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Same ideograph check as the publish-topic handler, applied to the MQTT client ID box; it
        /// only logs and leaves the text and e.Cancel unchanged.
        /// </summary>
        private void txtMqttID_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtMqttID.Text);
                if (match.Success == true)
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_CLIENT_ID")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_CLIENT_ID")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Same ideograph check for the area box; an empty box has no match and logs nothing.
        /// </summary>
        private void txtAliArea_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtAliArea.Text);
                if (match.Success == true)
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_AREA")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_AREA")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Same ideograph check for the subscribe-topic box, which is read from txtAliSubTopic1.
        /// </summary>
        private void txtAliSubTopic_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtAliSubTopic1.Text);
                if (match.Success == true)
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_SUBTOPIC")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_SUBTOPIC")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Same ideograph check for the product-key box.
        /// </summary>
        private void txtAliProductKey_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtAliProductKey.Text);
                if (match.Success == true)
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_PRODUCT_KEY")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_PRODUCT_KEY")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Same ideograph check for the second publish-topic box, read from txtAliPubTopic1.
        /// </summary>
        private void txtAliPubTopic_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtAliPubTopic1.Text);
                if (match.Success == true)
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_PUBTOPIC")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_PUBTOPIC")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Same ideograph check for the device-name box.
        /// </summary>
        private void txtAliDevName_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtAliDevName.Text);
                if (match.Success == true)
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_DEVICE_NAME")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_DEVICE_NAME")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Same ideograph check for the device-password box; the logged message names the field but
        /// not its content.
        /// </summary>
        private void txtDevPwd_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtDevPwd.Text);
                if (match.Success == true)
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_DEVICE_PASSWORD")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_DEVICE_PASSWORD")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Same ideograph check for the MQTT host box.
        /// </summary>
        private void txtMqttHost_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Regex regex = new Regex("[\u4e00-\u9fff]");
                Match match = regex.Match(this.txtMqttHost.Text);
                if (match.Success == true)
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_MQTT_HOST")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("SERVER_SET_ALI_MQTT_HOST")}{LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")}", TraceType.Error);
            }
        }
        /// <summary>
        /// Normalizes the reboot-interval box to a plain integer and forces it into 20–60000,
        /// falling back to 180 when the value is out of range or cannot be parsed.
        /// </summary>
        private void txtMQTTREBOOT_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // int.Parse throws on empty, non-numeric or overflowing text; every such case
                // lands in the general catch, which logs and writes 180.
                int value = int.Parse(txtMQTTREBOOT.Text);
                // Writing the parsed value back normalizes the text, so " 0045" becomes "45"
                // before the range check.
                txtMQTTREBOOT.Text = value.ToString();
                // Both ends are inclusive: 20 and 60000 pass, 19 or 60001 log the range message
                // and reset the box.
                if (value < 20 || value > 60000)
                {
                    // MSG_InputRange is formatted with three arguments: the range text, the
                    // localized field label and the default 180.
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "20~60000", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_REBOOT"), 180), TraceType.Error);
                    txtMQTTREBOOT.Text = 180.ToString();
                }
            }
            catch (SEHException)
            { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "20~60000", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_REBOOT"), 180), TraceType.Error);
                txtMQTTREBOOT.Text = 180.ToString();
            }
        }
        /// <summary>
        /// The reboot-interval box is editable only while the "on" radio button is checked;
        /// unchecking it disables the box but keeps its last value.
        /// </summary>
        private void rbMQTTREBOOTON_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbMQTTREBOOTON.Checked)
            {
                this.txtMQTTREBOOT.Enabled = true;
            }
            else
            {
                this.txtMQTTREBOOT.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Enables the local-edge panel and group box to match the check box, then re-runs two
        /// other handlers so their state is recomputed after the change.
        /// </summary>
        private void chbLOCALEDGE_CheckedChanged(object sender, EventArgs e)
        {
            this.pnllocaledge.Enabled = this.chbLOCALEDGE.Checked;
            this.groupBox11.Enabled = this.chbLOCALEDGE.Checked;
            // Both handlers are called with null sender and event args, so they must not depend on
            // either argument.
            this.rdBtn_CheckedChanged(null, null);
            this.chbNodeCloud_CheckedChanged(null, null);
        }
        /// <summary>
        /// Builds an update command for the device, sends it over UDP and returns true only when a
        /// reply arrives and its Err field is 0.
        /// </summary>
        private async Task<bool> SendEdgeCmd(string cmdtype, string filename)
        {
            #region 创建JSON对象并通过UDP发送
            // The command names this PC's LocalIP and port 40300 as the server, with the file name
            // and command type supplied by the caller; the MAC address is taken from txtMacAddr as
            // typed.
            UpdateCmd cmd = new UpdateCmd()
            {
                Ver = "1.0",
                SetMsg = "SETPARA",
                ParamType = "JSON",
                CmdUpdate = new CMDupdate()
                {
                    CmdType = cmdtype,
                    ServerIp = NetConnectForm.currentDev.LocalIP,
                    ServerPort = 40300,
                    FileName = filename
                },
                User = "admin",
                Pwd = "admin",
                Mac = txtMacAddr.Text,
            };
            // The serialized JSON is wrapped with the same marker string on both sides; the reply
            // is expected in the same wrapped form and the marker is stripped before parsing.
            string jsonstr = "FENRINIX1566" + JsonConvert.SerializeObject(cmd) + "FENRINIX1566";
            //通过UDP发送JSON本命令，收到LG210的响应后开始解析
            var data = await udpSocketDeviceManager.SendWaitRecv(Encoding.UTF8.GetBytes(jsonstr), TimeSpan.FromSeconds(3), 3);
            // No reply within the send call's limits (3-second timeout, with 3 passed as its last
            // argument) gives null, which is reported as failure without logging.
            if (data == null)
            {
                return false;
            }
            // The raw reply is decoded as UTF-8 and logged before parsing, so a reply that fails
            // to parse still appears in the trace.
            string readData = Encoding.UTF8.GetString(data, 0, data.Length);
            logger.Trace(readData, TraceType.RX);
            // Every occurrence of the marker is removed, not just the ends; a deserialization
            // exception is not caught here and reaches whoever awaits this task.
            var ack = JsonConvert.DeserializeObject<ACKCmd>(readData.Replace("FENRINIX1566", ""));
            // Any non-zero Err counts as failure; the log line only carries the command type, not
            // the error code.
            if (ack.Err == 0)
            {
                logger.Trace($"{cmdtype} {"指令执行成功"}", TraceType.Info);
                return true;
            }
            else
            {
                logger.Trace($"{cmdtype} {"指令执行失败"}", TraceType.Info);
                return false;
            }

            #endregion
        }
        /// <summary>
        /// Opens a CSV picker and hands the chosen path to ImportDataFromCsv; cancelling the dialog
        /// leaves the tables unchanged.
        /// </summary>
        private void btnModbusImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CSV文件 (*.csv)|*.csv";
            openFileDialog.Title = "导入数据";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ImportDataFromCsv(openFileDialog.FileName);
            }
        }
        /// <summary>
        /// Replaces Table1 and Table2 with the CSV contents. Each distinct uppercased first field
        /// becomes a node row with a sequential Id, and every line becomes a point row linked to
        /// that Id. All errors are logged by the catch block rather than thrown.
        /// </summary>
        private void ImportDataFromCsv(string FileName)
        {
            try
            {
                using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                {
                    // Both tables are cleared before the header is even read, so a failed or empty
                    // import leaves them empty rather than with their old contents.
                    Table1.Clear();
                    Table2.Clear();
                    // 跳过CSV标题行
                    var header = sr.ReadLine();
                    // Only a completely empty file fails here; the header line's content is never
                    // checked.
                    if (header == null)
                    {
                        throw new Exception("CSV文件格式错误：文件列为空");
                    }
                    // row1 counts distinct nodes and becomes each node's Id; row2 supplies VarId
                    // and starts at 1.
                    int row1 = 0;
                    int row2 = 1;
                    int totalCount = 0;
                    // 从第二行开始读取数据
                    string line;
                    // 用于记录每个IP出现的次数
                    var nodeIdCount = new Dictionary<string, DataRow>();
                    // Per-node point counts, keyed by the same uppercased ID as nodeIdCount, so
                    // "0a1b2c3d" and "0A1B2C3D" count as one node.
                    var ipCounters = new Dictionary<string, int>();
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Blank or whitespace-only lines are skipped and do not count toward any
                        // limit.
                        if (string.IsNullOrWhiteSpace(line)) continue;
                        var fields = ParseCsvLine(line);
                        // Every data line must split into exactly 11 fields after quote handling;
                        // a quoted comma does not add a field.
                        if (fields.Count != 11)
                        {
                            throw new Exception("CSV文件内容错误");
                        }
                        string dataIp = fields[0].ToUpper();
                        // 检查IP是否已存在
                        if (!nodeIdCount.ContainsKey(dataIp))
                        {
                            // row2 is not advanced for a new node, so the first point of each node
                            // takes the current row2 value and only repeated IDs increment it.
                            row1++;
                            // A new node beyond NodeNum shows a warning and returns; the using
                            // block closes the file, but rows added so far stay in the tables
                            // without AcceptChanges or grid selection.
                            if (row1 > NodeNum)
                            {
                                MessageBox.Show($"节点数量超过最大限制 {NodeNum}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            var newRow = Table1.NewRow();
                            newRow["Id"] = row1;
                            newRow["NodeId"] = dataIp;
                            Table1.Rows.Add(newRow);
                            nodeIdCount[dataIp] = newRow;
                            ipCounters[dataIp] = 0;
                        }
                        else
                        {
                            row2++;
                        }
                        // The total limit is checked before the current line is counted, so with
                        // TotalCount = 100 the 101st point triggers the warning and return.
                        if (totalCount >= TotalCount)
                        {
                            MessageBox.Show($"总点位数量超过最大限制 {TotalCount}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        int ipcounter = ipCounters[dataIp] + 1;
                        // The per-node count is tested before it is stored, so with VarNum = 10 a
                        // node's 11th point stops the import and the counter keeps 10.
                        if (ipcounter > VarNum)
                        {
                            MessageBox.Show($"节点 {dataIp} 点位数量超过最大限制 {VarNum}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        ipCounters[dataIp] = ipcounter;
                        totalCount++;
                        int i;
                        string RegisterType;
                        var newRow2 = Table2.NewRow();
                        // The point row is linked to its node through the node row's Id, not
                        // through the node ID text.
                        newRow2["Id"] = nodeIdCount[dataIp]["Id"];
                        newRow2["VarId"] = row2;
                        newRow2["SlaveName"] = fields[1];
                        newRow2["SlaveAddr"] = fields[2];
                        newRow2["VarName"] = fields[3];
                        newRow2["FuntionCode"] = FormatFunctionCode(fields[4]);
                        newRow2["RegisterAddr"] = fields[5];
                        // Column 6 holds a zero-based index into the RegisterType combo column's
                        // items; non-numeric text or an index outside the list throws and ends the
                        // import in the catch block.
                        i = int.Parse(fields[6]);
                        RegisterType = ((DataGridViewComboBoxColumn)EdgeDataGridView2.Columns["RegisterType"]).Items[i].ToString();
                        newRow2["RegisterType"] = RegisterType;
                        newRow2["Formula"] = fields[7];
                        i = int.Parse(fields[8]);
                        // Column 8 is an index into the ReportType combo column's items, handled
                        // the same way; the displayed text, not the index, is stored in the row.
                        RegisterType = ((DataGridViewComboBoxColumn)EdgeDataGridView2.Columns["ReportType"]).Items[i].ToString();
                        newRow2["ReportType"] = RegisterType;
                        newRow2["ChangeRange"] = fields[9];
                        newRow2["CycleTime"] = fields[10];
                        Table2.Rows.Add(newRow2);
                    }
                    // AcceptChanges marks the loaded rows as unchanged, so the grid and any later
                    // change tracking treat the imported data as the baseline.
                    Table1.AcceptChanges();
                    Table2.AcceptChanges();
                    if (Table1.Rows.Count > 0)
                    {
                        // Selecting the first node's second cell and calling the selection handler
                        // directly makes the point grid follow the first node right after import.
                        EdgeDataGridView1.CurrentCell = EdgeDataGridView1.Rows[0].Cells[1];
                        EdgeDataGridView1_SelectionChanged(EdgeDataGridView1, EventArgs.Empty);
                    }
                    logger.Trace("点表数据导入成功", TraceType.Info);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "导入点表数据时发生错误：" + ex.Message);
            }
        }
        /// <summary>
        /// Normalizes a function code by trimming it and removing inner spaces, then pads a single
        /// digit 0–4 to two digits, so " 3" becomes "03" while "03" stays as is.
        /// </summary>
        private string FormatFunctionCode(string code)
        {
            // Null and empty input are returned unchanged so the caller stores them as they came.
            if (string.IsNullOrEmpty(code)) return code;
            // 移除可能的空格并格式化为两位数
            code = code.Trim().Replace(" ", "");
            // Any two-digit code made of digits 0–4 is returned unchanged, e.g. "04" or "40".
            if (Regex.IsMatch(code, @"^[0-4][0-4]$"))
            {
                return code;
            }
            if (Regex.IsMatch(code, @"^[0-4]$"))
            {
                return code.PadLeft(2, '0');
            }
            // Anything else, such as "5", "12" or "0x03", is returned trimmed but otherwise
            // unchanged.
            return code;
        }
        /// <summary>
        /// Checks every node and point row against fixed limits and returns false at the first
        /// violation after logging its message, so only one error is reported per call.
        /// </summary>
        private bool EdgeParamsRangeOK()
        {
            foreach (DataRow row in Table1.Rows)
            {
                // A node ID must be exactly 8 hex digits in either case after trimming; an empty
                // ID, as left by btnAddReport_Click, fails here.
                string nodeId1 = row["NodeId"]?.ToString()?.Trim();
                if (string.IsNullOrEmpty(nodeId1) || nodeId1.Length != 8 || !Regex.IsMatch(nodeId1, @"^[0-9A-Fa-f]{8}$"))
                {
                    logger.Trace("节点ID必须是8位16进制数字", TraceType.Error);
                    return false;
                }
            }
            foreach (DataRow row in Table2.Rows)
            {
                // Null or missing names become "" and pass, since 0 bytes and 0 ideographs are
                // within the limits.
                string SlaveName = row["SlaveName"]?.ToString()?.Trim()??"";
                // Length is counted in bytes under the system default encoding, so it depends on
                // the machine's code page; "abcdefghijklm" (13 ASCII characters) fails, while 12
                // passes.
                int slaveBytes = Encoding.Default.GetByteCount(SlaveName);
                // Separately caps ideographs at 6, so a name with 7 ideographs fails even if its
                // byte count were within 12.
                int slavechineses = Regex.Matches(SlaveName, @"[\u4e00-\u9fff]").Count;
                if (slaveBytes > 12 || slavechineses > 6)
                {
                    logger.Trace("从机名称最多6个汉字或12个字符", TraceType.Error);
                    return false;
                }
                string VarName = row["VarName"]?.ToString()?.Trim()??"";
                int varBytes = Encoding.Default.GetByteCount(VarName);
                int varchineses = Regex.Matches(VarName, @"[\u4e00-\u9fff]").Count;
                if (varBytes > 12 || varchineses > 6)
                {
                    logger.Trace("变量名称最多6个汉字或12个字符", TraceType.Error);
                    return false;
                }
                // The register address must parse as an int in 0–65535 inclusive; an empty cell
                // fails because TryParse returns false.
                if (!int.TryParse((row["RegisterAddr"]?.ToString()), out int registerAddr) ||
                    registerAddr < 0 || registerAddr > 65535)
                {
                    logger.Trace("寄存器地址范围：0-65535", TraceType.Error);
                    return false;
                }
                // An empty formula is allowed; otherwise it must be "%s", one of + - * / %, and a
                // signed number, with optional spaces, e.g. "%s*1.5" or "%s - -3", while "10+%s"
                // fails.
                string formula = row["Formula"]?.ToString()?.Trim();
                if (!string.IsNullOrEmpty(formula) &&
                !Regex.IsMatch(formula, @"^\s*%s\s*[\+\-\*\/\%]\s*-?\d+(\.\d+)?\s*$"))
                {
                    logger.Trace("公式格式错误，示例：%s+10", TraceType.Error);
                    return false;
                }
                // Change range is parsed as a double and must be within 0–4294967295; decimals
                // such as "0.5" are accepted.
                if (!double.TryParse(row["ChangeRange"]?.ToString(), out double changeRange) ||
                    changeRange < 0 || changeRange > 4294967295d)
                {
                    logger.Trace("变化幅度范围：0-4294967295", TraceType.Error);
                    return false;
                }
                // Cycle time must be a whole number of seconds from 15 to 86400 inclusive; "14" or
                // "15.0" fails.
                if (!int.TryParse(row["CycleTime"]?.ToString(), out int cycleTime) ||
                    cycleTime < 15 || cycleTime > 86400)
                {
                    logger.Trace("周期时间范围：15-86400秒", TraceType.Error);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Asks for a target path with a default file name and hands it to ExportDataToCsv;
        /// cancelling writes nothing.
        /// </summary>
        private void btnModbusExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSV文件 (*.csv)|*.csv";
            sfd.Title = "导出数据";
            sfd.FileName = "导出数据.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportDataToCsv(sfd.FileName);
            }
        }
        /// <summary>
        /// Writes the node and point tables to a UTF-8 CSV with a localized header, one line per
        /// point and one placeholder line per node without points; errors are logged at Info level,
        /// not thrown.
        /// </summary>
        private void ExportDataToCsv(string filename)
        {
            try
            {
                FileStream fs;
                // An existing file is deleted first so FileMode.CreateNew can be used in both
                // branches; if the delete or create fails, the catch logs it and nothing is
                // written.
                if (!File.Exists(filename))
                {
                    fs = new FileStream(filename, FileMode.CreateNew, FileAccess.ReadWrite);
                }
                else
                {
                    File.Delete(filename);
                    fs = new FileStream(filename, FileMode.CreateNew, FileAccess.ReadWrite);
                }
                using (StreamWriter writer = new StreamWriter(fs, System.Text.Encoding.UTF8))
                {
                    // Rows are written only while tabSend is the selected tab; on any other tab
                    // the file is still created but left without rows.
                    if (this.tabReport.SelectedTab == this.tabSend)
                    {
                        string headerLine = $"{LanguageManager.Instance.getLocaltionStr("NodeId")},{LanguageManager.Instance.getLocaltionStr("SLAVE_NAME")},{LanguageManager.Instance.getLocaltionStr("SLAVE_ADDR")},{LanguageManager.Instance.getLocaltionStr("VARIABLE_NAME")},{LanguageManager.Instance.getLocaltionStr("FUNCTION_CODE")},{LanguageManager.Instance.getLocaltionStr("REGISTER_ADDRESS")},{LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE")},{LanguageManager.Instance.getLocaltionStr("FORMULA")},{LanguageManager.Instance.getLocaltionStr("REPORT_TYPE")},{LanguageManager.Instance.getLocaltionStr("CHANGE_RANGE")},{LanguageManager.Instance.getLocaltionStr("CYCLE_TIME")}";
                        writer.WriteLine(headerLine);
                        // 写入数据
                        foreach (DataRow masterRow in Table1.Rows)
                        {
                            // A node's points are found by matching Id, the same link the import
                            // sets, so points keep their node even when the node ID text changes.
                            var childRows = Table2.AsEnumerable().Where(r => r.Field<int>("Id") == masterRow.Field<int>("Id")).ToList();
                            if (childRows.Any())
                            {
                                foreach (var childRow in childRows)
                                {
                                    // This column reference and the ReportType one below are
                                    // looked up for each point but not used by the mapping that
                                    // follows.
                                    var RegisterTypeColumn = (DataGridViewComboBoxColumn)EdgeDataGridView2.Columns["RegisterType"];
                                    string RegisterTypeValue = childRow["RegisterType"].ToString();
                                    // The stored register type is the displayed localized text, so
                                    // it is compared against REGISTER_TYPE_0 to _7 to turn it back
                                    // into an index; any other text, including an empty cell, is
                                    // exported as "8".
                                    if (RegisterTypeValue == LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_0"))
                                    {
                                        RegisterTypeValue = "0";
                                    }
                                    else if (RegisterTypeValue == LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_1"))
                                    {
                                        RegisterTypeValue = "1";
                                    }
                                    else if (RegisterTypeValue == LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_2"))
                                    {
                                        RegisterTypeValue = "2";
                                    }
                                    else if (RegisterTypeValue == LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_3"))
                                    {
                                        RegisterTypeValue = "3";
                                    }
                                    else if (RegisterTypeValue == LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_4"))
                                    {
                                        RegisterTypeValue = "4";
                                    }
                                    else if (RegisterTypeValue == LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_5"))
                                    {
                                        RegisterTypeValue = "5";
                                    }
                                    else if (RegisterTypeValue == LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_6"))
                                    {
                                        RegisterTypeValue = "6";
                                    }
                                    else if (RegisterTypeValue == LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_7"))
                                    {
                                        RegisterTypeValue = "7";
                                    }
                                    else
                                    {
                                        RegisterTypeValue = "8";
                                    }

                                    string functionCode = childRow["FuntionCode"].ToString();
                                    string formula = childRow["Formula"].ToString()?.Trim();
                                    // For function codes 01 and 02, in either padded or unpadded
                                    // form, an empty formula is written as "".
                                    if (functionCode == "01" || functionCode == "1" || functionCode == "02" || functionCode == "2")
                                    {
                                        if (string.IsNullOrEmpty(formula))
                                        {
                                            formula = "";
                                        }
                                    }
                                    var ReportTypeColumn = (DataGridViewComboBoxColumn)EdgeDataGridView2.Columns["ReportType"];
                                    string ReportTypeValue = childRow["ReportType"].ToString();
                                    // Report types map back from REPORT_TYPE_0 to _4; unlike
                                    // register types, unmatched text is exported unchanged rather
                                    // than replaced with a default.
                                    if (ReportTypeValue == LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_0"))
                                    {
                                        ReportTypeValue = "0";
                                    }
                                    else if (ReportTypeValue == LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_1"))
                                    {
                                        ReportTypeValue = "1";
                                    }
                                    else if (ReportTypeValue == LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_2"))
                                    {
                                        ReportTypeValue = "2";
                                    }
                                    else if (ReportTypeValue == LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_3"))
                                    {
                                        ReportTypeValue = "3";
                                    }
                                    else if (ReportTypeValue == LanguageManager.Instance.getLocaltionStr("REPORT_TYPE_4"))
                                    {
                                        ReportTypeValue = "4";
                                    }

                                    // Field order mirrors what ImportDataFromCsv reads: node ID,
                                    // slave name, slave address, variable name, function code,
                                    // register address, register type index, formula, report type,
                                    // change range and cycle time.
                                    List<string> fields = new List<string>
                                    {
                                        masterRow["NodeId"].ToString(),
                                        childRow["SlaveName"].ToString(),
                                        childRow["SlaveAddr"].ToString(),
                                        childRow["VarName"].ToString(),
                                        childRow["FuntionCode"].ToString(),
                                        childRow["RegisterAddr"].ToString(),
                                        RegisterTypeValue,
                                        formula,
                                        ReportTypeValue,
                                        childRow["ChangeRange"].ToString(),
                                        childRow["CycleTime"].ToString(),
                                    };
                                    // 写入CSV行（自动处理换行符将单元格转义）
                                    writer.WriteLine(string.Join(",", fields.Select(v => FormatCsvField(v))));
                                }
                            }
                            else
                            {
                                // A node with no points still gets a line, with its ID followed by
                                // ten empty fields, keeping the 11-column count.
                                List<string> fields = new List<string>
                                {
                                    masterRow["NodeId"].ToString(),
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                };
                                writer.WriteLine(string.Join(",", fields.Select(v => FormatCsvField(v))));
                            }
                        }
                    }

                }
                // The success message is logged after the using block has flushed and closed the
                // writer.
                logger.Trace("导出数据成功", TraceType.Info);
            }
            catch (Exception ex)
            {
                logger.Trace("导出数据时发生错误：" + ex.Message, TraceType.Info);
            }
        }
        /// <summary>
        /// Splits one CSV line into fields, honouring double-quoted fields that may contain commas,
        /// with "" inside quotes standing for one quote. For example a,"b,c","d""e" gives three
        /// fields: a, b,c and d"e.
        /// </summary>
        private List<string> ParseCsvLine(string line)
        {
            var result = new List<string>();
            bool inQuotes = false;
            StringBuilder currentField = new StringBuilder();
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];

                // A quote outside quoted text opens quoting wherever it appears, even mid-field,
                // and the quote itself is dropped; text after a closing quote is appended to the
                // same field.
                if (c == '"')
                {
                    if (inQuotes)
                    {
                        // Inside quotes, a doubled quote adds one literal quote and skips the
                        // second; a single quote closes quoting.
                        if (i + 1 < line.Length && line[i + 1] == '"')
                        {
                            currentField.Append('"');
                            i++; // 跳过连续2个双引号
                        }
                        else
                        {
                            inQuotes = false; // 引号结束
                        }
                    }
                    else
                    {
                        inQuotes = true; // 引号开始
                    }
                }
                else if (c == ',' && !inQuotes)
                {
                    result.Add(currentField.ToString());
                    currentField.Clear();
                }
                else
                {
                    currentField.Append(c);
                }
            }
            // The last field is added after the loop, so an empty line yields one empty field and
            // a trailing comma yields a final empty field.
            result.Add(currentField.ToString());
            return result;
        }
        /// <summary>
        /// Returns a field ready for a CSV line: null or empty becomes "", and a field with a
        /// comma, quote, CR or LF is wrapped in quotes with inner quotes doubled, so say "hi"
        /// becomes "say ""hi""" with the outer quotes added. ParseCsvLine reverses this.
        /// </summary>
        private string FormatCsvField(string field)
        {
            if (string.IsNullOrEmpty(field)) return "";
            bool requiresQuotes = field.Contains(",") ||
                                field.Contains("\"") ||
                                field.Contains("\r") ||
                                field.Contains("\n");
            // 字段内有双引号需转义
            string escaped = field.Replace("\"", "\"\"");
            // Fields needing no quotes are returned as given; since a quote forces quoting, the
            // doubled form is only used inside quotes.
            return requiresQuotes ? $"\"{escaped}\"" : field;
        }
        /// <summary>
        /// Adds an empty node row using the smallest unused Id from 1 upward; if Table1 already has
        /// NodeNum rows it returns without any message.
        /// </summary>
        private void btnAddReport_Click(object sender, EventArgs e)
        {
            if (Table1.Rows.Count >= NodeNum) return;
            var newRow = Table1.NewRow();
            // Existing Ids such as {1, 2, 4} make the loop stop at 3, so Ids freed by deletions
            // are reused before higher ones.
            var ExistingIds = Table1.AsEnumerable().Select(r => r.Field<int>("Id")).ToList();
            int newId = 1;
            // The search stops at 128; if 1–128 are all taken, newId ends at 129 and that Id is
            // used.
            while (newId <= 128 && ExistingIds.Contains(newId))
            {
                newId++;
            }
            newRow["Id"] = newId;
            // The node ID starts empty, which EdgeParamsRangeOK rejects until an 8-digit hex ID is
            // entered.
            newRow["NodeId"] = "";
            Table1.Rows.Add(newRow);
            // ResetBindings(false) makes controls bound through BindingSource1 reread the list, so
            // the new row appears in the grid.
            this.BindingSource1.ResetBindings(false);
        }
    }
}
