/*
 * Edits two linked grids and moves their contents to and from the connected device. Table1 holds
 * master rows keyed by Id, and Table2 holds variable rows that share that Id; BindingSource2 shows
 * only the variables of the selected master row. Rows are added, deleted and checked per cell
 * while the user edits, and ValidateDataGridViews checks both tables as a whole before anything is
 * sent. ReadEdgeNodeList uses WRQFileTransfer to fetch a node list and one file per node, converts
 * them to CSV with LG210ModbusCsv, and imports the result. SetEdgeNodeListToLora exports the
 * tables to CSV, turns that into JSON files, and sends each one with RRQFileTransfer.
 * queryEdgeFlag and setEdgeFlag block re-entry from the buttons, and both flows recreate and share
 * the log folder under the application base directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CommonPkgs.Protocol.LG210ModbusCsv;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Models;
using Localization;
using Microsoft.Extensions.Logging;

namespace LG210
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// Adds a variable row to Table2 under the master row selected in grid 1, using the lowest
        /// VarId from 1 to 255 not yet used by that master. It does nothing when no row is current,
        /// returns silently at the per-master cap VarNum, and shows a message at the overall cap
        /// TotalCount.
        /// </summary>
        private void btnAddVar_Click(object sender, EventArgs e)
        {
            if (EdgeDataGridView1.CurrentRow != null)
            {
                // The master Id is compared as text, so each Table2 integer Id is converted with
                // ToString before it is matched.
                string selectedRowid = EdgeDataGridView1.CurrentRow.Cells["Id"].Value.ToString();

                int NumT = 1;
                // Holds the VarIds already used under the selected master; it serves both the
                // per-master cap and the free-number search.
                List<int> VarNums =
                    Table2.AsEnumerable()
                        .Where(r => r.Field<int>("Id").ToString() == selectedRowid)
                        .Select(r => r.Field<int>("VarId"))
                        .ToList();

                // Covers every Table2 row regardless of master; only its Count is used, against
                // TotalCount.
                List<int> Nums = //获取所有Item总数
                    Table2.AsEnumerable()
                        .Select(r => r.Field<int>("VarId"))
                        .ToList();
                // Reaching the per-master limit ends the click with no message, unlike the overall
                // limit below.
                if (VarNums.Count >= VarNum)
                {
                    return;
                }
                else
                {
                    if (Nums.Count >= TotalCount)
                    {
                        MessageBox.Show("变量数量已达到最大值。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // Finds the smallest unused number by a linear scan. With used ids {1,2,4}
                        // the loop stops at 3. With all of 1..255 taken, NumT ends at 256 and the
                        // check below rejects it.
                        while (NumT <= 255 && VarNums.Contains(NumT))
                        {
                            NumT++;
                        }
                        if (NumT > 255)
                        {
                            MessageBox.Show("变量编号已达到最大值255", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // New rows start with SlaveAddr 1, the lowest address validation accepts,
                        // and the localized coil-status text as RegisterType. The other required
                        // fields are left empty, so ValidateDataGridViews rejects the row until
                        // the user fills them.
                        DataRow newRow = Table2.NewRow();
                        // 设置从机信息
                        newRow["Id"] = selectedRowid;
                        newRow["VarId"] = NumT;
                        newRow["SlaveName"] = "";
                        newRow["SlaveAddr"] = 1;
                        newRow["VarName"] = "";
                        newRow["FuntionCode"] = "";
                        // 设置变量信息（用户需填写）
                        newRow["RegisterAddr"] = "";
                        newRow["RegisterType"] = LanguageManager.Instance.getLocaltionStr("COIL_STATUS_REGISTER");
                        newRow["Formula"] = "";

                        // 设置上报控制（用户需填写）
                        newRow["ReportType"] = "";
                        newRow["ChangeRange"] = "";
                        newRow["CycleTime"] = "";

                        // 将新行添加到 DataTable
                        Table2.Rows.Add(newRow);
                    }
                }
            }
        }
        /// <summary>
        /// Handles only clicks on the master delete-button column; header clicks arrive with
        /// RowIndex -1 and are skipped before the confirmation dialog.
        /// </summary>
        private void EdgeDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == EdgeDataGridView1.Columns["MasterDeleteButton"].Index && e.RowIndex >= 0)
            {
                // 弹出确认弹窗
                DialogResult result = MessageBox.Show(LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // 执行删除操作
                    DeleteT1Row(e.RowIndex);
                }
                else
                {
                    // 用户点击“否”，不执行任何操作
                    return;
                }
            }
        }
        /// <summary>
        /// With a valid index, removes that master row and every Table2 row sharing its Id; with a
        /// negative index, empties both tables, as btnDeleteAll and the query button do. An index
        /// at or past Count changes nothing but still commits. The grid row index is used directly
        /// as a Table1 index; the DataBindingComplete handlers turn off column sorting, so header
        /// clicks cannot reorder the grid away from the table.
        /// </summary>
        private void DeleteT1Row(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < Table1.Rows.Count)
            {
                // 获取 Id
                string id = Table1.Rows[rowIndex]["Id"].ToString();

                // 删除当前行
                Table1.Rows[rowIndex].Delete();

                // 删除 dataTable2 中所有与当前 Id 相同的行
                DataRow[] rowsToDelete = Table2.Select($"Id = '{id}'");
                // Each matching variable row is only marked Deleted here; AcceptChanges at the end
                // removes them.
                foreach (DataRow row in rowsToDelete)
                {
                    row.Delete();
                }
            }
            else if (rowIndex < 0)
            {
                // Clear removes the rows outright, so no Deleted rows remain to be skipped later.
                Table1.Rows.Clear();
                Table2.Rows.Clear();
            }
            // 提交更改
            Table1.AcceptChanges();
            Table2.AcceptChanges();
        }
        /// <summary>
        /// Keeps grid 2 limited to the variables of the current master row by rebuilding the
        /// BindingSource2 filter on Id each time the selection moves.
        /// </summary>
        private void EdgeDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (EdgeDataGridView1.CurrentRow != null)
            {
                var selectedValue = EdgeDataGridView1.CurrentRow.Cells["Id"].Value?.ToString();
                BindingSource2.Filter = $"Id= '{selectedValue}'";
            }
        }
        /// <summary>
        /// Detail counterpart of the master delete handler; the row index it passes on is a
        /// position in the filtered view.
        /// </summary>
        private void EdgeDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)  // 忽略表头行的操作
                return;

            // 检查点击的是内置删除按钮列
            if (e.ColumnIndex == EdgeDataGridView2.Columns["DetailDeleteButton"].Index)
            {
                DialogResult result = MessageBox.Show(LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // 从 BindingSource 获取当前行对应的 DataRow
                    DeleteT2Row(e.RowIndex);
                }
                else
                {
                    // 用户点击“否”，不执行任何操作
                    return;
                }
            }
        }
        /// <summary>
        /// rowIndex counts rows in the filtered BindingSource2, not in Table2, so the DataRow is
        /// reached through the DataRowView. For example, grid row 0 under master Id 5 may be Table2
        /// row 7.
        /// </summary>
        private void DeleteT2Row(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < BindingSource2.Count)
            {
                DataRow rowToDelete = ((DataRowView)(BindingSource2[rowIndex])).Row;
                rowToDelete.Delete();
                // Committing at once removes the row from Table2, so later counts in
                // btnAddVar_Click no longer include it.
                Table2.AcceptChanges();
            }
        }
        /// <summary>
        /// Downloads the edge node list, then each node's file, converts them to CSV and imports it
        /// into the grids. The method is async void and is started by btnModbusQuery_Click after
        /// both tables are cleared. Every early return and any exception still reach the finally
        /// block, which releases the UDP socket and clears queryEdgeFlag.
        /// </summary>
        private async void ReadEdgeNodeList()//边缘节点查询
        {
            try
            {
                // Set first so further clicks on the query button are ignored until finally clears
                // it.
                queryEdgeFlag = true;
                string deviceIp = NetConnectForm.currentDev.IP;
                string deviceMac = NetConnectForm.currentDev.MAC;
                string localIp = NetConnectForm.currentDev.LocalIP;

                // The whole log folder is deleted with its contents and then recreated, so files
                // left by an earlier query or send cannot be mixed into this run.
                // SetEdgeNodeListToLora uses the same folder.
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "log\\";
                if (Directory.Exists(filePath))
                {
                    Directory.Delete(filePath, true);
                }
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                // An empty file is created at the local path handed to the transfer. Its name,
                // edge_nodelist, is also the name SetEdgeNodeListToLora asks the device to delete.
                string nodeListFile = Path.Combine(filePath, "edge_nodelist");
                // 如果已存在则删除
                if (File.Exists(nodeListFile))
                {
                    File.Delete(nodeListFile);
                }

                // 创建空文件
                try
                {
                    File.Create(nodeListFile).Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"创建文件失败：{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // 创建UDP Socket
                if (!CreateUdpSocket(localIp))
                {
                    logger.Trace("UDP Socket创建失败，流程结束", ContentCore.Events.TraceType.ERRO);
                    return;
                }

                // Built after CreateUdpSocket and given the same socket manager and client
                // collections. One instance serves the list transfer and every node transfer.
                var fileTransfer = new WRQFileTransfer(logger, udpSocketDeviceManager, udpRcvClients, udpClients);
                fileTransfer.ProgressChanged += (sender, e) =>
                {
                    logger.Trace($"文件传输进度: {e.ProgressPercentage}%, {e.StatusMessage}", ContentCore.Events.TraceType.INFO);
                };
                fileTransfer.TransferCompleted += (sender, e) =>
                {
                    logger.Trace($"文件传输完成: {e.Message}", ContentCore.Events.TraceType.INFO);
                };
                // 传输节点列表文件
                bool success = await fileTransfer.TransferFileAsync(
                    deviceIp,
                    deviceMac,
                    localIp,
                    nodeListFile,
                    "TFTP-EDGE-SEND");

                // Without the list there is nothing to parse, so a failed list transfer ends the
                // flow.
                if (!success)
                {
                    logger.Trace("边缘节点列表文件接收失败", ContentCore.Events.TraceType.ERRO);
                    return;
                }
                logger.Trace("边缘节点列表文件接收成功", ContentCore.Events.TraceType.INFO);
                // 读取并解析文件
                List<string> nodeIds = ParseEdgeNodeList(nodeListFile);

                // ParseEdgeNodeList yields at most 35 distinct ids that are valid file names; an
                // empty result ends the flow.
                logger.Trace($"解析到 {nodeIds.Count} 个节点", ContentCore.Events.TraceType.INFO);

                if (nodeIds.Count == 0)
                {
                    logger.Trace("没有可用的节点数据", ContentCore.Events.TraceType.INFO);
                    return;
                }

                // 逐个获取节点信息
                int successCount = 0;
                int totalCount = nodeIds.Count;

                // Nodes are fetched one at a time with the same transfer object, each into a file
                // in the log folder named after its id. A failure or exception for one node is
                // logged and the loop moves on, so successCount can end below totalCount.
                foreach (var nodeId in nodeIds)
                {
                    try
                    {
                        logger.Trace($"开始获取节点 {nodeId} 的信息", ContentCore.Events.TraceType.INFO);

                        // 构建节点具体信息文件名
                        string edgeInfoFile = Path.Combine(filePath, nodeId);

                        // The same command name is used as for the list; only the local
                        // destination path differs.
                        bool nodeSuccess = await fileTransfer.TransferFileAsync(
                            deviceIp,
                            deviceMac,
                            localIp,
                            edgeInfoFile,
                            "TFTP-EDGE-SEND");

                        if (nodeSuccess)
                        {
                            successCount++;
                            logger.Trace($"节点 {nodeId} 信息获取完成 ({successCount}/{totalCount})", ContentCore.Events.TraceType.INFO);
                        }
                        else
                        {
                            logger.Trace($"节点 {nodeId} 信息获取失败", ContentCore.Events.TraceType.ERRO);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, $"获取节点 {nodeId} 信息时发生异常");
                    }
                }

                logger.Trace($"节点信息获取完成: {successCount}/{totalCount}", ContentCore.Events.TraceType.INFO);
                // Conversion runs when at least one node arrived. ConvertJsonToCsv receives all
                // parsed ids, not only those whose transfer succeeded.
                if (successCount > 0)
                {
                    try
                    {
                        // The output CSV is recreated empty before the converter is given its
                        // path.
                        string edgeCsvFile = Path.Combine(filePath, "dev_nodelist.csv");
                        if (File.Exists(edgeCsvFile))
                        {
                            File.Delete(edgeCsvFile);
                        }
                        try
                        {
                            File.Create(edgeCsvFile).Dispose();
                        }
                        catch (Exception ex)
                        {
                            // This return, like the others in the try, still passes through
                            // finally.
                            MessageBox.Show($"创建文件失败：{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The converter is given the log folder, the id list and the output path.
                        // Only a true result leads to ImportDataFromCsv filling the grids from
                        // that CSV.
                        var converter = new LG210ModbusCsv(Edgelogger);
                        // 转换为CSV文件
                        bool ConvertToCsvResult = converter.ConvertJsonToCsv(
                            filePath,
                            nodeIds,
                            edgeCsvFile);
                        if (ConvertToCsvResult)
                        {
                            logger.Trace("节点数据格式转换完成，开始导入界面", ContentCore.Events.TraceType.INFO);
                            ImportDataFromCsv(edgeCsvFile);
                        }
                        else
                        {
                            logger.Trace("数据格式转换失败", ContentCore.Events.TraceType.ERRO);
                            return;
                        }
                        logger.Trace("边缘节点列表读取完成", ContentCore.Events.TraceType.INFO);
                        return;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, "数据转换或导入时发生错误");
                        return;
                    }
                }
                else
                {
                    logger.Trace("没有成功获取到任何节点信息", ContentCore.Events.TraceType.ERRO);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including the transfers, land here; the socket is
                // released and the query button unlocked.
                CleanUdpSocket();
                queryEdgeFlag = false;
                logger.Error(ex, $"读取节点列表文件时发生异常: " + ex.Message);
            }
            finally
            {
                // Repeats the cleanup so it also happens after every normal return above.
                CleanUdpSocket();
                queryEdgeFlag = false;
            }
        }
        /// <summary>
        /// Reads the list file as UTF-8 and takes the trimmed second comma-separated field of each
        /// line as a node id. For example, "1, 0000ABCD ,x" yields "0000ABCD". Blank lines, lines
        /// without a comma, empty ids, ids that fail IsNodeFileName, and repeats are skipped.
        /// </summary>
        private List<string> ParseEdgeNodeList(string filePath)
        {
            List<string> nodeIds = new List<string>();

            using (StreamReader sr = new StreamReader(filePath, System.Text.Encoding.UTF8))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // 跳过空行
                    if (string.IsNullOrWhiteSpace(line))
                        continue;

                    // 按逗号分割
                    string[] parts = line.Split(',');

                    // 第二个字段是节点ID（index从0开始）
                    if (parts.Length > 1)
                    {
                        // The id later becomes a file name in the log folder through Path.Combine,
                        // which is why it must pass IsNodeFileName.
                        string nodeId = parts[1].Trim();

                        // 去重，最多35个节点
                        if (!string.IsNullOrEmpty(nodeId) && IsNodeFileName(nodeId) && !nodeIds.Contains(nodeId))
                        {
                            nodeIds.Add(nodeId);
                            // Reading stops at the 35th distinct id; lines after it are not read.
                            if (nodeIds.Count >= 35)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return nodeIds;
        }
        /// <summary>
        /// True when the id holds no character invalid in file names and is not made only of dots.
        /// "a/b" is rejected for the slash; "." and ".." are rejected because trimming dots leaves
        /// nothing.
        /// </summary>
        private static bool IsNodeFileName(string nodeId)
        {
            return nodeId.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && nodeId.Trim('.').Length > 0;
        }
        /// <summary>
        /// 校验表一和表二数据
        /// </summary>
        private bool ValidateDataGridViews()
        {
            // === 校验表一 (EdgeDataGridView1) ===
            foreach (DataGridViewRow row in EdgeDataGridView1.Rows)
            {
                // 跳过新行(用户未Commit的行)
                if (row.IsNewRow)
                    continue;

                // 1. 从绑定的数据源获取节点ID值（绕过当前编辑控件）
                string nodeId = row.Cells["NodeId"].Value?.ToString()?.Trim();
                // Validation stops at the first problem. Some problems go to the trace log as
                // warnings, others to a message box. For NodeId problems the grid also moves the
                // current cell to the offending cell.
                if (string.IsNullOrEmpty(nodeId))
                {
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("NodeId")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", ContentCore.Events.TraceType.WARN);
                    EdgeDataGridView1.CurrentCell = row.Cells["NodeId"];
                    return false;
                }

                // 2. 独立的格式校验（8位16进制）
                if (!Regex.IsMatch(nodeId, @"^[0-9A-F]{8}$"))
                {
                    // The pattern needs exactly eight uppercase hex digits: "00A1B2C3" passes,
                    // while "00a1b2c3" and "A1B2C3" fail.
                    MessageBox.Show("节点ID必须为8位16进制数字！(英文只支持大写)",
                        "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EdgeDataGridView1.CurrentCell = row.Cells["NodeId"];
                    return false;
                }
            }


            // Walks all of Table2 rather than the filtered view, so variables of masters that are
            // not selected are checked too.
            foreach (DataRow row in Table2.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // 校验必填字段
                string[] reqFields = { "SlaveName", "SlaveAddr", "VarName", "FuntionCode", "RegisterAddr", "RegisterType", "ReportType" };
                foreach (string field in reqFields)
                {
                    // A DBNull cell converts to an empty string and counts as missing. Formula,
                    // ChangeRange and CycleTime are absent from this list; the two report fields
                    // are required below only for certain report types.
                    if (string.IsNullOrEmpty(row[field].ToString()?.Trim()))
                    {
                        logger.Trace($"{EdgeDataGridView2.Columns[field].HeaderText}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", ContentCore.Events.TraceType.WARN);
                        return false;
                    }
                }
                // 从机地址范围校验
                if (!int.TryParse(row["SlaveAddr"].ToString(), out int slaveAddr) || slaveAddr < 1 || slaveAddr > 255)
                {
                    // SlaveAddr must parse as an integer from 1 to 255, so "0", "256" and "1.5"
                    // are rejected.
                    MessageBox.Show($"从机地址范围：1-255", "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // 功能码与寄存器类型校验
                string functionCode = row["FuntionCode"].ToString()?.Trim();
                string registerType = row["RegisterType"].ToString()?.Trim();
                // Function codes 01 and 02, with or without the leading zero, require RegisterType
                // "bit" or "位". Other codes are not matched against the type here.
                if (functionCode == "01" || functionCode == "02" || functionCode == "1" || functionCode == "2")
                {
                    if (registerType != "bit" && registerType != "位")
                    {
                        MessageBox.Show("功能码与对应的数据类型有误，请修改后重新提交", "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                // 寄存器地址范围
                if (!int.TryParse(row["RegisterAddr"].ToString(), out int regAddr) || regAddr < 0 || regAddr > 65535)
                {
                    // RegisterAddr must be an integer from 0 to 65535, the unsigned 16-bit range.
                    MessageBox.Show("寄存器地址范围：0-65535", "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // 公式格式校验
                string formula = row["Formula"].ToString()?.Trim();
                if (!string.IsNullOrEmpty(formula))
                {
                    // The formula must be "%s", one operator out of + - * / %, then a signed
                    // integer or decimal, with optional spaces. "%s+10" and "%s * -0.5" pass;
                    // "10+%s" and "%s+10+1" fail. An empty formula is allowed.
                    if (!Regex.IsMatch(formula, @"^\s*%s\s*[\+\-\*\/\%]\s*-?\d+(\.\d+)?\s*$"))
                    {
                        MessageBox.Show("公式格式错误，示例：%s+10", "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                // 上报控制校验
                string reportTypeValue = row["ReportType"].ToString()?.Trim();
                // The report type is mapped to its position among the column's combo items, so the
                // cases below depend on that item order. Text not found in the items gives -1,
                // which matches no case and adds no further check.
                int reportIndex = ((DataGridViewComboBoxColumn)EdgeDataGridView2.Columns["ReportType"]).Items.IndexOf(reportTypeValue);
                string changeRange = row["ChangeRange"].ToString().Trim();
                string cycleTime = row["CycleTime"].ToString().Trim();
                switch (reportIndex)
                {
                    case 0: // 不上报
                        break;

                    case 1: // 变化上报
                        if (string.IsNullOrEmpty(changeRange))
                        {
                            logger.Trace($"{LanguageManager.Instance.getLocaltionStr("CHANGE_RANGE")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", ContentCore.Events.TraceType.WARN);
                            return false;
                        }
                        // ChangeRange is parsed as a double from 0 up to 4294967295, the largest
                        // unsigned 32-bit value; a negative value or "abc" is rejected.
                        if (!string.IsNullOrEmpty(changeRange) && (!double.TryParse(changeRange, out double cr) || cr < 0 || cr > 4294967295))
                        {
                            MessageBox.Show("变化幅度范围：0-4294967295", "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        break;

                    case 2: // 周期上报
                    // Periodic and key reporting share one rule: CycleTime must be a whole number
                    // of seconds from 15 to 86400. "10", "90000" and "15.5" all fail.
                    case 4: // 重点上报
                        if (string.IsNullOrEmpty(cycleTime))
                        {
                            logger.Trace($"{LanguageManager.Instance.getLocaltionStr("CYCLE_TIME")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", ContentCore.Events.TraceType.WARN);
                            return false;
                        }
                        if (!string.IsNullOrEmpty(cycleTime) && (!int.TryParse(cycleTime, out int ct) || ct < 15 || ct > 86400))
                        {
                            MessageBox.Show("周期时间范围：15-86400秒", "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        break;

                    case 3: // 主动上报
                        // Active reporting needs both fields, each checked with the same range as
                        // in the cases above.
                        if (string.IsNullOrEmpty(changeRange))
                        {
                            logger.Trace($"{LanguageManager.Instance.getLocaltionStr("CHANGE_RANGE")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", ContentCore.Events.TraceType.WARN);
                            return false;
                        }
                        if (string.IsNullOrEmpty(cycleTime))
                        {
                            logger.Trace($"{LanguageManager.Instance.getLocaltionStr("CYCLE_TIME")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", ContentCore.Events.TraceType.WARN);
                            return false;
                        }
                        if (!string.IsNullOrEmpty(changeRange) && (!double.TryParse(changeRange, out double cr2) || cr2 < 0 || cr2 > 4294967295))
                        {
                            MessageBox.Show("变化幅度范围：0-4294967295", "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        if (!string.IsNullOrEmpty(cycleTime) && (!int.TryParse(cycleTime, out int ct2) || ct2 < 15 || ct2 > 86400))
                        {
                            MessageBox.Show("周期时间范围：15-86400秒", "校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        break;
                }
            }
            // Reached only when every master row and every non-deleted variable row has passed.
            return true;
        }
        /// <summary>
        /// Writes the two tables to the device. It validates first, asks the device to delete its
        /// edge_nodelist, then exports CSV, converts it to JSON files, and sends them one by one.
        /// The device list is deleted before the empty-table check, so sending with both tables
        /// empty removes the device's list and uploads nothing.
        /// </summary>
        private async void SetEdgeNodeListToLora()//表格数据（边缘节点及对应变量）设置到设备
        {
            try
            {
                // Blocks further send clicks until finally clears it.
                setEdgeFlag = true;
                // 强制提交当前编辑
                EdgeDataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // Committing pending edits moves text still in an editing control into the cells,
                // so validation sees what the user typed.
                EdgeDataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // 校验表1和表2数据
                if (!ValidateDataGridViews())
                {
                    return;
                }
                // If the device refuses the delete, the flow stops before any local file is
                // touched.
                bool deleteResult = await SendEdgeCmd("TFTP-EDGE-DEL", "edge_nodelist");
                if (!deleteResult)
                {
                    logger.Trace($"设备拒绝了删除文件请求！", ContentCore.Events.TraceType.ERRO);
                    return;
                }

                // Both tables empty means there is nothing to upload after the delete.
                if (Table1.Rows.Count == 0 && Table2.Rows.Count == 0)
                {
                     return;
                }
                // Recreating the log folder also discards files left by an earlier query.
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "log\\";
                if (Directory.Exists(filePath))
                {
                    Directory.Delete(filePath, true);
                }
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                // 首先生成CSV数据
                string edgevariablescsvFile = Path.Combine(filePath, "210output.csv");
                // ExportDataToCsv writes the tables to this CSV, which GenerateJsonFromCsv then
                // reads.
                ExportDataToCsv(edgevariablescsvFile);

                // The returned entries are later joined to the log folder path, so they are
                // treated as file names inside that folder.
                var converter = new LG210ModbusCsv(Edgelogger);
                List<string> jsonFiles;
                // 步骤1: 生成所有JSON文件
                jsonFiles = converter.GenerateJsonFromCsv(edgevariablescsvFile);

                string deviceIp = NetConnectForm.currentDev.IP;
                string deviceMac = NetConnectForm.currentDev.MAC;
                string localIp = NetConnectForm.currentDev.LocalIP;

                // 创建UDP Socket
                if (!CreateUdpSocket(localIp))
                {
                    logger.Trace("UDP Socket创建失败，流程结束", ContentCore.Events.TraceType.ERRO);
                    return;
                }
                // 传输节点列表文件
                var fileTransfer = new RRQFileTransfer(logger, udpSocketDeviceManager, udpRcvClients, udpClients);
                fileTransfer.ProgressChanged += (sender, e) =>
                {
                    logger.Trace($"文件传输进度: {e.ProgressPercentage}%, {e.StatusMessage}", ContentCore.Events.TraceType.INFO);
                };
                fileTransfer.TransferCompleted += (sender, e) =>
                {
                    logger.Trace($"文件传输完成: {e.Message}", ContentCore.Events.TraceType.INFO);
                };
                // 步骤2: 依次传输每个JSON文件
                foreach (var JSONfile in jsonFiles)
                {
                    string jsonFilePath = Path.Combine(filePath, JSONfile);
                    logger.Trace($"开始传输文件: {JSONfile}", ContentCore.Events.TraceType.INFO);
                    bool transferSuccess = await fileTransfer.TransferFileAsync(
                        deviceIp,
                        deviceMac,
                        localIp,
                        jsonFilePath,
                        "TFTP-EDGE-RECV",
                        0);
                    if (transferSuccess)
                    {
                        logger.Trace($"{JSONfile} 文件传输完成", ContentCore.Events.TraceType.INFO);
                    }
                    else
                    {

                        logger.Trace($"{JSONfile} 文件传输失败,流程终止。", ContentCore.Events.TraceType.ERRO);
                        return;
                    }
                }
                logger.Trace($"点表文件全部下发完成", ContentCore.Events.TraceType.INFO);
                return;
            }
            catch (Exception ex)
            {
                // Any exception ends the upload; the socket is released and the send button
                // unlocked.
                logger.Error(ex, $"点表下发文件失败，流程终止：" + ex.Message);
                CleanUdpSocket();
                setEdgeFlag = false;
                return;
            }
            finally
            {
                // Runs after every return in the try as well, including the early validation
                // failure.
                CleanUdpSocket();
                setEdgeFlag = false;
            }
        }
        /// <summary>
        /// Applies the same eight-hex-digit rule as ValidateDataGridViews while editing. Empty text
        /// is allowed here. A mismatch only shows a warning without setting Cancel, so the text is
        /// kept, and sending is blocked later by the full check.
        /// </summary>
        private void EdgeDataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (EdgeDataGridView1.Columns[e.ColumnIndex].Name == "NodeId")
            {
                string newVal = (e.FormattedValue?.ToString() ?? "").Trim();

                if (string.IsNullOrEmpty(newVal))
                {
                    return; // 允许空值
                }

                if (!string.IsNullOrEmpty(newVal) && !Regex.IsMatch(newVal, @"^[0-9A-F]{8}$"))
                {
                    MessageBox.Show("节点ID必须为8位16进制数字！(英文只支持大写)", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #region 表二校验
        /// <summary>
        /// Entering a combo-box cell starts editing and opens its list, so one click is enough to
        /// choose a value.
        /// </summary>
        private void EdgeDataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EdgeDataGridView2.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                // The editing control exists only after BeginEdit, so this call must come before
                // the control is fetched.
                EdgeDataGridView2.BeginEdit(true); // 直接进入编辑模式

                // 强制展开下拉列表
                DataGridViewComboBoxEditingControl cb = EdgeDataGridView2.EditingControl as DataGridViewComboBoxEditingControl;
                if (cb != null)
                    cb.DroppedDown = true;
            }
        }
        /// <summary>
        /// Checks single cells of grid 2 as the user leaves them. Only the name columns cancel the
        /// edit and keep focus in the cell; the others only warn and leave rejection to
        /// ValidateDataGridViews.
        /// </summary>
        private void EdgeDataGridView2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string colName = EdgeDataGridView2.Columns[e.ColumnIndex].Name;
            string newVal = (e.FormattedValue?.ToString() ?? "").Trim();
            switch (colName)
            {
                case "SlaveName":
                case "VarName":
                    // The limit counts UTF-8 bytes, not characters: an ASCII name may have 18
                    // characters, while Chinese characters take 3 bytes each, so 6 fit and a
                    // seventh makes 21.
                    int byteCount = Encoding.UTF8.GetByteCount(newVal);
                    if (byteCount > 18)
                    {
                        MessageBox.Show("名称最多18个字符！", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                    break;
                case "RegisterAddr":
                    // ushort parsing enforces 0..65535; empty text also fails and warns.
                    if (!ushort.TryParse(newVal, out ushort regAddr))
                    {
                        MessageBox.Show("寄存器地址范围：0-65535！", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // Same formula pattern as ValidateDataGridViews; an empty formula raises no
                // warning.
                case "Formula":
                    if (!string.IsNullOrEmpty(newVal))
                    {
                        if (!Regex.IsMatch(newVal, @"^\s*%s\s*[\+\-\*\/\%]\s*-?\d+(\.\d+)?\s*$"))
                        {
                            MessageBox.Show("公式格式错误！示例：%s+10", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;
                case "ChangeRange":
                    if (!string.IsNullOrEmpty(newVal))
                    {
                        // Same 0..4294967295 rule as the submit check.
                        if (!double.TryParse(newVal, out double range) || range < 0 || range > 4294967295)
                        {
                            MessageBox.Show("变化幅度范围：0-4294967295！", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;
                case "CycleTime":
                    if (!string.IsNullOrEmpty(newVal))
                    {
                        // Same 15..86400 second rule as the submit check.
                        if (!int.TryParse(newVal, out int time) || time < 15 || time > 86400)
                        {
                            MessageBox.Show("周期时间范围：15-86400秒！", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;
            }
        }
        #endregion
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // 弹出确认弹窗
            var dialogResult = MessageBox.Show(LanguageManager.Instance.getLocaltionStr("DELETE_ALL"), LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo);
            // Yes passes -1 to DeleteT1Row, which empties both tables.
            if (dialogResult == DialogResult.Yes)
            {
                // 用户点击“是”，执行删除操作
                DeleteT1Row(-1);
            }
            else
            {
                // 用户点击“否”，不执行任何操作
                return;
            }
        }
        /// <summary>
        /// 去除自动排序
        /// </summary>
        private void EdgeDataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Column sorting is turned off after each binding so grid row positions stay in table
            // order, which the index-based delete methods use.
            foreach (DataGridViewColumn col in EdgeDataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        private void EdgeDataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Same for grid 2, whose row indexes DeleteT2Row maps through BindingSource2.
            foreach (DataGridViewColumn col in EdgeDataGridView2.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        private void btnModbusQuery_Click(object sender, EventArgs e)
        {
            // Runs only when no query is in progress and the connection type is Net. Both tables
            // are cleared first so imported data replaces the old rows.
            if (!queryEdgeFlag && ConnectConfig.Instance.Type == ConnectType.Net)
            {
                DeleteT1Row(-1);
                ReadEdgeNodeList();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Runs only when no send is in progress and the connection type is Net.
            if (!setEdgeFlag && ConnectConfig.Instance.Type == ConnectType.Net)
            {
                SetEdgeNodeListToLora();
            }
        }

        private void EdgeDataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling the event keeps the grid's default data-error dialog from appearing.
            e.Cancel = true; // 静默处理
        }
        /// <summary>
        /// After the FuntionCode, RegisterType or Formula cell is validated, rebuilds that row's
        /// RegisterType choices from the function code. Codes 01/1/02/2 allow only REGISTER_TYPE_8
        /// and lock and clear Formula; any other code offers REGISTER_TYPE_0 to REGISTER_TYPE_7 and
        /// unlocks Formula. For example, changing code 03 to 01 while REGISTER_TYPE_2 is chosen
        /// switches the cell to REGISTER_TYPE_8 and empties Formula.
        /// </summary>
        private void EdgeDataGridView2_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = EdgeDataGridView2.Rows[e.RowIndex];
                // The committed cell value is used, not the text still in an editing control.
                string functionCode = row.Cells["FuntionCode"].Value?.ToString();

                // 当任一字段修改时都触发
                if (e.ColumnIndex == EdgeDataGridView2.Columns["FuntionCode"].Index ||
                    e.ColumnIndex == EdgeDataGridView2.Columns["RegisterType"].Index ||
                    e.ColumnIndex == EdgeDataGridView2.Columns["Formula"].Index)
                {
                    DataGridViewComboBoxCell registerTypeCell = (DataGridViewComboBoxCell)row.Cells["RegisterType"];
                    string originalValue = registerTypeCell.Value?.ToString();
                    // The old value is saved before the items are cleared so it can be restored if
                    // it remains valid.
                    registerTypeCell.Items.Clear();
                    if (functionCode == "01" || functionCode == "1" ||
                        functionCode == "02" || functionCode == "2")
                    {
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8"));
                        if (originalValue != LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8"))
                        {
                            registerTypeCell.Value = LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8");
                        }
                        row.Cells["Formula"].ReadOnly = true;
                        row.Cells["Formula"].Value = DBNull.Value;
                    }
                    else
                    {
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_0"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_1"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_2"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_3"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_4"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_5"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_6"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_7"));
                        row.Cells["Formula"].ReadOnly = false;
                    }
                    // Keeps the previous choice when it is still offered; otherwise falls back to
                    // the first item, for example REGISTER_TYPE_0 after switching away from 01.
                    if (!registerTypeCell.Items.Contains(originalValue))
                    {
                        registerTypeCell.Value = registerTypeCell.Items[0];
                    }
                    else
                    {
                        registerTypeCell.Value = originalValue;
                    }
                    // Repaints the validated cell and commits, so the rebuilt choice reaches the
                    // bound row.
                    EdgeDataGridView2.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    EdgeDataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }

        }

        /// <summary>
        /// SSLA follows the selected index only while socket A is enabled; otherwise it is 0.
        /// </summary>
        private void cmbSSL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chbSocketAEnable.Checked)
            {
                SSLA = cmbSSL.SelectedIndex;
            }
            else
            {
                SSLA = 0;
            }
        }

        /// <summary>
        /// Same rule for SSLB, tied to whether socket B is enabled.
        /// </summary>
        private void cmbSockBSSL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chbSockBEnable.Checked)
            {
                SSLB = cmbSockBSSL.SelectedIndex;
            }
            else
            {
                SSLB = 0;
            }
        }

        /// <summary>
        /// SSLMQTT follows the selection with no enable check.
        /// </summary>
        private void cmbMqttSSL_SelectedIndexChanged(object sender, EventArgs e)
        {
            SSLMQTT = cmbMqttSSL.SelectedIndex;
        }
    }
}
