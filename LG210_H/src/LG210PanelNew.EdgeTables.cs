/*
 * Drives a master-detail editor of edge nodes and their variables, held in Table1 and Table2, and
 * the two TFTP flows that move this table from and to the connected device. A read fetches a
 * node-list file and then one file per listed node into the application's log folder, has
 * LG210ModbusCsv turn them into one CSV, and imports that CSV into the grids. A send commits
 * pending grid edits, checks every row, asks the device to delete its list, exports the tables to
 * CSV, converts that to JSON files and sends them one by one, stopping at the first failure. Both
 * flows wipe and reuse the same log folder and the same UDP socket. They block repeat clicks
 * through queryEdgeFlag and setEdgeFlag, which their finally blocks clear. Grid handlers filter
 * detail rows by the selected node's Id, keep the register-type choices in line with the function
 * code, and warn about bad cell input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using CommonPkgs;
using CommonPkgs.Protocol.LG210ModbusCsv;
using ContentCore;
using ContentCore.Events;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Models;
using Localization;
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Contexts;
using static LG210_H.LG210PanelNew;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// Adds a detail row for the selected master row and gives it the smallest VarId, counting
        /// up from 1, that this Id does not use yet. Example: if the Id already has VarIds 1, 2 and
        /// 4, the loop stops at 3. Nothing happens when no master row is current.
        /// </summary>
        private void btnAddVar_Click(object sender, EventArgs e)
        {
            if (EdgeDataGridView1.CurrentRow != null)
            {
                // 获取当前行的主键Id字符串
                string Id = EdgeDataGridView1.CurrentRow.Cells["Id"].Value.ToString();

                // 获取第二个数据表VarId字段的值不连续的最小正整数
                int VarId = 1;  // 初始化变量编号为1

                // 获取当前设备已经使用的VarId
                var usableVarIds = Table2.AsEnumerable()
                    .Where(r => r.Field<int>("Id").ToString() == Id)
                    .Select(r => r.Field<int>("VarId")).ToList();

                // 获取所有Id下（所有行）已经使用的VarId
                var allUsableVarIds = Table2.AsEnumerable()
                    .Select(r => r.Field<int>("VarId")).ToList();

                // 当前设备使用数量超过每行最大数量
                if (usableVarIds.Count >= VarNum)
                {
                    // Silent return: this Id has reached VarNum rows. Unlike the total check
                    // below, no message is shown.
                    return;
                }

                // 当前设备已经定义的变量总数
                if(allUsableVarIds.Count >= TotalCount)
                {
                    // This count covers the rows of every Id. One master can therefore be refused
                    // once the whole table holds TotalCount rows, even while it is under its own
                    // VarNum limit.
                    MessageBox.Show("变量数量已达到最大值。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 循环，直到找到一个未被使用的VarId
                while (VarId <= 255 && usableVarIds.Contains(VarId))
                {
                    // Only this Id's VarIds are searched, so the same VarId may appear under
                    // different Ids.
                    VarId++;
                }

                // 检查是否已经尝试到255个ID
                if (VarId > 255)
                {
                    // Reached when every VarId from 1 to 255 is already used by this Id.
                    MessageBox.Show("变量编号已达到最大值255", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 添加新行到Table2
                DataRow newRow = Table2.NewRow();
                // The Id goes in as the string read from the grid cell. The filters above read the
                // column back with Field<int>, so the column's type converts the string on
                // assignment.
                newRow["Id"] = Id;
                newRow["VarId"] = VarId;
                newRow["SlaveName"] = "";
                // SlaveAddr starts at 1, the lowest value ValidateDataGridViews accepts. The other
                // text fields start empty, and the required ones must be filled in before a send
                // passes validation.
                newRow["SlaveAddr"] = 1;
                newRow["VarName"] = "";
                newRow["FuntionCode"] = "";
                newRow["RegisterAddr"] = "";
                // RegisterType starts as the localized text under COIL_STATUS_REGISTER.
                // EdgeDataGridView2_CellValidated may replace it later so that it matches the
                // function code.
                newRow["RegisterType"] = LanguageManager.Instance.getLocaltionStr("COIL_STATUS_REGISTER");
                newRow["Formula"] = "";
                newRow["ReportType"] = "";
                newRow["ChangeRange"] = "";
                newRow["CycleTime"] = "";
                Table2.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Handles clicks on the master delete-button column. The header row, whose index is -1, is
        /// ignored. After a Yes, the row and its detail rows are removed.
        /// </summary>
        private void EdgeDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 执行删除操作
            if (e.ColumnIndex == EdgeDataGridView1.Columns["MasterDeleteButton"].Index && e.RowIndex >= 0)
            {
                // 弹出确认提示框
                DialogResult dialogResult = MessageBox.Show(
                    LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"),
                    LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"),
                    MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    // The grid row index is used as a Table1 row index. The two line up while the
                    // grid lists Table1 rows in table order, and
                    // EdgeDataGridView1_DataBindingComplete keeps that order by turning off column
                    // sorting.
                    DeleteT1Row(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Deletes one master row together with every detail row that has its Id. A negative index
        /// clears both tables instead. An index past the end deletes nothing, but pending changes
        /// are still accepted.
        /// </summary>
        private void DeleteT1Row(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < Table1.Rows.Count)
            {
                // 删除Table1的当前行
                string idToDelete = Table1.Rows[rowIndex]["Id"].ToString();
                // The Id is read before Delete, because a deleted DataRow's current values can no
                // longer be read.
                Table1.Rows[rowIndex].Delete();

                // 删除相关的Table2行
                var rowsToDelete = Table2.Select($"Id = '{idToDelete}'");
                // The filter quotes the Id as text; for example, Id 7 gives Id = '7'. Select
                // returns an array of rows, so marking them deleted inside the loop does not
                // disturb the iteration.
                foreach (var row in rowsToDelete)
                {
                    row.Delete();
                }
            }
            else if (rowIndex < 0)
            {
                // A negative index is the clear-all request that btnDeleteAll_Click and
                // btnModbusQuery_Click send.
                Table1.Rows.Clear();
                Table2.Rows.Clear();
            }

            // 将更改反馈到原始数据源
            Table1.AcceptChanges();
            // AcceptChanges commits the deletes at once. Deleted rows leave both tables and the
            // remaining rows become Unchanged, so no row stays in the Deleted state afterwards.
            Table2.AcceptChanges();
        }

        /// <summary>
        /// Shows only the detail rows of the selected master by filtering BindingSource2 on its Id.
        /// Example: selecting a master row with Id 3 sets the filter to Id= '3', so
        /// EdgeDataGridView2 lists only Table2 rows with Id 3.
        /// </summary>
        private void EdgeDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // 当EdgeDataGridView1选中行发生变化时执行的操作
            // 获取选中行的主键值，然后据此设置EdgeDataGridView2的显示
            if (EdgeDataGridView1.CurrentRow != null)
            {
                // 检查Cells["Id"].Value是否为null
                string primaryKeyValue = EdgeDataGridView1.CurrentRow.Cells["Id"].Value?.ToString();
                // 通过数据过滤器从源头动态显示特定的数据
                BindingSource2.Filter = "Id= '" + primaryKeyValue + "'";
            }
        }



        /// <summary>
        /// Handles clicks on the detail delete-button column, with a confirmation. Negative row
        /// indexes from the header row are skipped.
        /// </summary>
        private void EdgeDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 确保不是新行
            if (e.RowIndex >= 0)
            {
                // 仅当点击的是删除按钮列时执行删除操作
                if (e.ColumnIndex == EdgeDataGridView2.Columns["DetailDeleteButton"].Index)
                {
                    // 弹出确认提示框
                    DialogResult dialogResult = MessageBox.Show(
                        LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"),
                        LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"),
                        MessageBoxButtons.YesNo);

                    if (dialogResult == DialogResult.Yes)
                    {
                        // The index is a position in the filtered detail grid. That is why
                        // DeleteT2Row looks the row up through BindingSource2 and not through
                        // Table2.
                        DeleteT2Row(e.RowIndex);
                    }
                }

            }
        }

        /// <summary>
        /// Deletes the detail row at a position of BindingSource2, where positions count only rows
        /// that pass the current Id filter. Example: with rows for Id 1 and Id 2 and the filter on
        /// Id 2, index 0 is the first Id 2 row.
        /// </summary>
        private void DeleteT2Row(int rowIndex)
        {
            // 执行删除操作
            // 确认索引有效
            if (rowIndex >= 0 && rowIndex < BindingSource2.Count)
            {
                // 直接在BindingSource中删除相应的行
                ((DataRowView)BindingSource2[rowIndex]).Row.Delete();
                // 将更改反馈到原始数据源
                Table2.AcceptChanges(); //BindingSource2此类操作不需要，但是要确保底层的DataTable同步更新
            }
        }

        /// <summary>
        /// 读取边缘节点列表文件
        /// </summary>
        private async void ReadEdgeNodeList()
        {
            // Fetches the node list and then each node's file, converts them to CSV and imports
            // the result. queryEdgeFlag is set before the first await, so btnModbusQuery_Click
            // ignores further clicks until finally clears it.
            try
            {
                // 设置标志位
                queryEdgeFlag = true;

                // 获取设备网络信息
                string devIp = NetConnectForm.currentDev.IP;
                // Addresses are read from NetConnectForm.currentDev. If that is null, the
                // exception lands in the outer catch and only a log entry results.
                string devMac = NetConnectForm.currentDev.MAC;
                string localIp = NetConnectForm.currentDev.LocalIP;

                // 设置文件相关变量
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                // 删除整个日志缓存
                if (Directory.Exists(filePath))
                {
                    // The whole log folder is removed, including files left by an earlier send, so
                    // every read starts from an empty folder. A locked file makes Delete throw
                    // into the outer catch.
                    Directory.Delete(filePath, true);
                }
                // 检查本地目录是否存在，如果不存在则创建
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }

                // 创建节点列表文件
                string nodeListFile = Path.Combine(filePath, "edge_nodelist");
                // 先删除已存在的文件
                if (File.Exists(nodeListFile))
                {
                    File.Delete(nodeListFile);
                }

                // The using block closes the handle right after File.Create, which leaves an empty
                // file at the target path with no handle held.
                try
                {
                    // 创建空白文件
                    using (FileStream fs = File.Create(nodeListFile))
                    {
                        // 文件已创建，关闭句柄
                    }
                }
                catch (Exception ex)
                {
                    // A failed create shows a message and returns. finally still runs and clears
                    // queryEdgeFlag.
                    MessageBox.Show($"创建文件失败：{ex.Message}", "错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 创建UDP Socket
                bool socketCreated = CreateUdpSocket(localIp);
                // When CreateUdpSocket returns false, only a log entry is written. finally then
                // cleans up and clears the flag.
                if (!socketCreated)
                {
                    logger.Trace("UDP Socket创建失败，流程结束", TraceType.Error);
                    return;
                }

                // 使用TFTP传输文件
                var transfer = new WRQFileTransfer(logger, udpSocketDeviceManager, udpRcvClients, udpClients);
                // The same transfer object and handlers are reused for the list file and for every
                // node file, so progress of all these transfers goes to the log.
                transfer.ProgressChanged += (sender, e) =>
                {
                    logger.Trace($"文件传输进度: {e.ProgressPercentage}%, {e.StatusMessage}", TraceType.Info);
                };

                transfer.TransferCompleted += (sender, e) =>
                {
                    logger.Trace($"文件传输完成: {e.Message}", TraceType.Info);
                };

                // 开始接收文件
                bool success = await transfer.TransferFileAsync(
                    devIp,                      // 设备IP
                    devMac,                     // 设备MAC
                    localIp,                    // 本地IP
                    nodeListFile,               // 本地文件路径
                    "TFTP-EDGE-SEND",           // 发送命令
                    CancellationToken.None      // 取消令牌
                );

                // Without the list file no node can be fetched, so the flow stops here.
                if (!success)
                {
                    logger.Trace($"边缘节点列表文件接收失败", TraceType.Error);
                    return;
                }

                logger.Trace("边缘节点列表文件接收成功", TraceType.Info);

                // 解析节点ID列表
                List<string> nodeIds = ParseEdgeNodeList(nodeListFile);
                // ParseEdgeNodeList returns at most 35 distinct ids. Each id is kept only if the
                // name resolves to a file directly inside the log folder.
                logger.Trace($"解析到 {nodeIds.Count} 个节点", TraceType.Info);

                // 如果没有节点，退出流程
                if (nodeIds.Count == 0)
                {
                    logger.Trace("没有可用的节点数据", TraceType.Info);
                    return;
                }

                // 遍历所有节点，获取每个节点的信息
                int successCount = 0;
                int totalCount = nodeIds.Count;

                // Nodes are fetched one after another, and each transfer is awaited before the
                // next starts. A failure or exception for one node is logged and the loop goes on,
                // so successCount can end below totalCount; for example, 5 ids with one failure
                // ends at 4/5.
                foreach (string nodeId in nodeIds)
                {
                    try
                    {
                        // Each node file is saved in the log folder under the node id as its file
                        // name. ParseEdgeNodeList has already checked that this combined path
                        // stays directly inside that folder.
                        logger.Trace($"开始获取节点 {nodeId} 的信息", TraceType.Info);

                        // 获取节点文件路径
                        string nodeFilePath = Path.Combine(filePath, nodeId);

                        // 使用TFTP传输文件
                        bool receiveSuccess = await transfer.TransferFileAsync(
                            devIp,                      // 设备IP
                            devMac,                     // 设备MAC
                            localIp,                    // 本地IP
                            nodeFilePath,               // 本地文件路径
                            "TFTP-EDGE-SEND",           // 发送命令
                            CancellationToken.None      // 取消令牌
                        );

                        if (receiveSuccess)
                        {
                            successCount++;
                            logger.Trace($"节点 {nodeId} 信息获取完成 ({successCount}/{totalCount})", TraceType.Info);
                        }
                        else
                        {
                            logger.Trace($"节点 {nodeId} 信息获取失败", TraceType.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catching here keeps one bad node from ending the whole read.
                        logger.Error(ex, $"获取节点 {nodeId} 信息时发生异常");
                        // 继续处理下一个节点
                    }
                }

                // 所有节点获取完成
                logger.Trace($"节点信息获取完成: {successCount}/{totalCount}", TraceType.Info);

                // 添加完成数据在CSV文件中，然后转换导入到界面
                if (successCount > 0)
                {
                    // Conversion runs once at least one node file has arrived. nodeIds still holds
                    // every parsed id, including those whose transfer failed, and is passed to
                    // ConvertJsonToCsv unchanged.
                    try
                    {
                        // 转换节点数据格式到界面
                        string outputCsv = Path.Combine(filePath, "dev_nodelist.csv");

                        // 先删除已存在的文件
                        if (File.Exists(outputCsv))
                        {
                            File.Delete(outputCsv);
                        }

                        try
                        {
                            // 创建空白文件
                            using (FileStream fs = File.Create(outputCsv))
                            {
                                // 文件已创建，关闭句柄
                            }
                        }
                        catch (Exception ex)
                        {
                            // Returning here leaves the grids empty when the read came from
                            // btnModbusQuery_Click, since that handler cleared both tables first.
                            MessageBox.Show($"创建文件失败：{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // ConvertJsonToCsv receives the folder, the id list and the output path.
                        // Only a true result leads to ImportDataFromCsv. A false result is logged
                        // and ends the flow.
                        if(new LG210ModbusCsv(Edgelogger).ConvertJsonToCsv(filePath, nodeIds, outputCsv))
                        {
                            logger.Trace($"节点数据格式转换完成，开始导入界面", TraceType.Info);

                            // 导入CSV数据
                            ImportDataFromCsv(outputCsv);
                        }
                        else
                        {
                            logger.Trace($"数据格式转换失败", TraceType.Error);
                            return;
                        }

                        logger.Trace("边缘节点列表读取完成", TraceType.Info);
                    }
                    catch (Exception ex)
                    {
                        // Errors during conversion or import are logged here and never reach the
                        // outer catch. finally still runs.
                        logger.Error(ex, "数据转换或导入时发生错误");
                    }
                }
                else
                {
                    logger.Trace("没有成功获取到任何节点信息", TraceType.Error);
                }
            }
            catch (Exception ex)
            {
                // The catch releases the socket and clears the flag, and finally does both again
                // right after, so CleanUdpSocket runs twice on this path.
                CleanUdpSocket();
                queryEdgeFlag = false;
                logger.Error(ex, $"读取节点列表文件时发生异常: {ex.Message}");
            }
            finally
            {
                // 释放UDP Socket
                CleanUdpSocket();

                // 清除标志位
                queryEdgeFlag = false;
            }
        }

        /// <summary>
        /// 解析节点ID列表
        /// </summary>
        /// <param name="filePath">节点列表文件路径</param>
        /// <returns>节点ID列表</returns>
        private List<string> ParseEdgeNodeList(string filePath)
        {
            List<string> nodeIds = new List<string>();
            // Node files are stored in the folder that holds the list file, so each id is checked
            // against that folder.
            string nodeFolder = Path.GetDirectoryName(Path.GetFullPath(filePath));
            // 读取文件
            using (StreamReader reader = new StreamReader(filePath, System.Text.Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // 跳过空行
                    if (string.IsNullOrWhiteSpace(line))
                        continue;

                    // 分割CSV行
                    string[] fields = line.Split(',');
                    // A line with a single field carries no id.
                    if (fields.Length > 1)
                    {
                        // 获取节点ID（第二个字段）
                        string nodeId = fields[1].Trim();

                        // 验证节点ID不为空且不重复，并且对应的文件位于列表文件所在目录中
                        if (!string.IsNullOrEmpty(nodeId) && !nodeIds.Contains(nodeId) &&
                            IsFileInFolder(nodeFolder, nodeId))
                        {
                            // Duplicates are dropped, so an id keeps the position of its first
                            // appearance. Names such as ..\x or a\b fail IsFileInFolder and are
                            // left out.
                            nodeIds.Add(nodeId);

                            // 限制最多处理35个节点
                            if (nodeIds.Count >= 35)
                                break;
                        }
                    }
                }
            }
            // The result can be shorter than the file's line count because blank, single-field,
            // empty, duplicate and out-of-folder ids are dropped. Reading also stops once 35 ids
            // are accepted.
            return nodeIds;
        }

        /// <summary>
        /// 判断文件名与目录组合后是否直接位于该目录中
        /// </summary>
        private static bool IsFileInFolder(string folder, string fileName)
        {
            // Resolves the folder, and the folder joined with fileName, to full paths, then
            // compares the parent of the second with the first, ignoring case and trailing
            // separators. Example: with folder C:\app\log, node1 passes, ..\node1 resolves to
            // C:\app\node1 and fails, and a\node1 has parent C:\app\log\a and fails. A rooted name
            // replaces the folder in Path.Combine and also fails.
            try
            {
                char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
                // Trimming trailing separators makes C:\app\log\ and C:\app\log compare as equal.
                string baseDir = Path.GetFullPath(folder).TrimEnd(separators);
                string fullPath = Path.GetFullPath(Path.Combine(baseDir + Path.DirectorySeparatorChar, fileName));
                // GetDirectoryName returns null for a root path. string.Equals then returns false
                // against the non-null baseDir.
                string parentDir = Path.GetDirectoryName(fullPath)?.TrimEnd(separators);
                return string.Equals(parentDir, baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Invalid path characters or other path errors make GetFullPath throw, and such a
                // name is treated as not inside the folder.
                return false;
            }
        }

        //=======Lora点表下发流程=======
        /// <summary>
        /// 验证DataGridView中的数据
        /// </summary>
        /// <returns>验证是否通过</returns>
        private bool ValidateDataGridViews()
        {
            // 验证第一个DataGridView 节点ID,8位16进制数字
            foreach (DataGridViewRow row in EdgeDataGridView1.Rows)
            {
                // Checks every master row, then every non-deleted detail row, and returns false at
                // the first problem. Some problems are only logged as warnings, others are shown
                // in a message box. The grid's placeholder new row is skipped.
                if (row.IsNewRow) continue;

                // 获取单元格值
                string nodeid = row.Cells["NodeId"].Value?.ToString()?.Trim();
                // 校验必填
                if (string.IsNullOrEmpty(nodeid))
                {
                    // An empty NodeId is only logged, and the current cell moves to the cell that
                    // failed.
                    logger.Trace($"{LanguageManager.Instance.getLocaltionStr("NodeId")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", TraceType.Warning);
                    EdgeDataGridView1.CurrentCell = row.Cells["NodeId"];
                    return false;
                }
                // 特定列格式校验
                if (!Regex.IsMatch(nodeid, "^[0-9A-F]{8}$")) // 只识别大写，并不识别小写
                {
                    // The pattern needs exactly eight characters from 0-9 and A-F. For example,
                    // 0A1B2C3D passes, while 0a1b2c3d and 0A1B2C3 fail.
                    MessageBox.Show("节点ID必须为8位16进制数字！(英文只支持大写)", "校验错误",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EdgeDataGridView1.CurrentCell = row.Cells["NodeId"];
                    return false;
                }
            }

            // 验证第二个DataGridView 必填列，Formula列格式，ChangeRange和CycleTime列根据下拉列表选项配合使用
            foreach (DataRow row in Table2.Rows)
            {
                // 检查行是否被标记为删除
                if (row.RowState != DataRowState.Deleted)
                {
                    // 获取单元格值
                    string[] requiredFields = {
                        "SlaveName", "SlaveAddr", "VarName",
                        "FuntionCode", "RegisterAddr", "RegisterType", "ReportType"
                        // "Formula"可留空
                        // "ChangeRange" 和 "CycleTime" 需特殊处理
                    };
                    // 校验必填
                    foreach (string fieldName in requiredFields)
                    {
                        // Cell values go through ToString, so DBNull counts as empty. Formula,
                        // ChangeRange and CycleTime are not in the required list.
                        if (string.IsNullOrEmpty(row[fieldName].ToString()?.Trim()))
                        {
                            // The message uses the header text of the matching EdgeDataGridView2
                            // column, so every required field name must also be a column name in
                            // that grid.
                            logger.Trace($"{EdgeDataGridView2.Columns[fieldName].HeaderText}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", TraceType.Warning);
                            return false;
                        }
                    }
                    // 范围校验
                    // 1. 从机地址验证位数在1~255之间的整数
                    if (!int.TryParse(row["SlaveAddr"].ToString(), out int slaveAddr) ||
                        slaveAddr < 1 || slaveAddr > 255)
                    {
                        // SlaveAddr must parse as an int from 1 to 255. For example, 0, 256 and
                        // 1.5 all fail.
                        MessageBox.Show("从机地址范围：1-255", "校验错误",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // 2. 功能码与数据类型交叉验证
                    string funcCode = row["FuntionCode"].ToString()?.Trim();
                    string dataType = row["RegisterType"].ToString()?.Trim();

                    // Function codes 01 and 02, with or without the leading zero, need the data
                    // type bit or 位. Any other code passes this check whatever its type.
                    if ((funcCode == "01" || funcCode == "02" || funcCode == "1" || funcCode == "2") &&
                        (dataType != "bit" && dataType != "位"))  //注意这里不要修改路由传过来的数据类型，路由检测这个值
                    {
                        MessageBox.Show("功能码与对应的数据类型有误，请修改后重新提交", "校验错误",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // 3. 寄存器地址验证位数是0~65535的整数
                    if (!int.TryParse(row["RegisterAddr"].ToString(), out int registerAddr) ||
                       registerAddr < 0 || registerAddr > 65535)
                    {
                        // RegisterAddr must parse as an int from 0 to 65535. This is the same
                        // range that the ushort parse in EdgeDataGridView2_CellValidating accepts.
                        MessageBox.Show("寄存器地址范围：0-65535", "校验错误",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // 4. 公式格式
                    // 设置正则验证规则
                    string formulaValue = row["Formula"].ToString()?.Trim();
                    // An empty formula is allowed. Otherwise it must be %s, then one of + - * / %,
                    // then a number with an optional minus sign and decimals, with spaces allowed
                    // between the parts. For example, %s*0.1 and %s - -5 pass, while 10+%s and %s+
                    // fail.
                    if (!string.IsNullOrEmpty(formulaValue) &&
                        !Regex.IsMatch(formulaValue, @"^\s*%s\s*[\+\-\*\/\%]\s*-?\d+(\.\d+)?\s*$"))
                    {
                        MessageBox.Show("公式格式错误，示例：%s+10", "校验错误",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // 5. 上报与其他字段配合验证
                    // 获取上报方式的当前值
                    string reportTypeValue = row["ReportType"].ToString()?.Trim();
                    // 获取ComboBoxColumn的Items集合
                    var comboBoxColumn = (DataGridViewComboBoxColumn)EdgeDataGridView2.Columns["ReportType"];
                    // The mode is the text's position in the ReportType combo column's Items, so
                    // the cases below depend on that item order. A value missing from the list
                    // gives -1, matches no case, and skips these checks.
                    int indexValue = comboBoxColumn.Items.IndexOf(reportTypeValue);

                    // 获取变化幅度和周期时间的值
                    string changeRangeValue = row["ChangeRange"].ToString().Trim();
                    // A DBNull cell becomes an empty string through ToString.
                    string cycleTimeValue = row["CycleTime"].ToString().Trim();

                    switch (indexValue)
                    {
                        case 0:
                            // "不上报"，不需要验证
                            break;
                        case 1:
                            // "变化上报"，必须填变化幅度
                            if (string.IsNullOrEmpty(changeRangeValue))
                            {
                                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("CHANGE_RANGE")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", TraceType.Warning);
                                return false;
                            }
                            // 6. 添加数值范围验证
                            if (!string.IsNullOrEmpty(changeRangeValue))
                            {
                                // ChangeRange must parse as a double from 0 to 4294967295, the
                                // largest 32-bit unsigned value. Parsing uses the current culture;
                                // for example, 0.5 passes and -1 fails.
                                if (!double.TryParse(changeRangeValue, out double changeValue) ||
                                changeValue < 0 || changeValue > 4294967295)
                                {
                                    MessageBox.Show("变化幅度范围：0-4294967295", "校验错误",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            break;
                        case 2:
                        case 4:
                            // "周期上报"或"分钟累加"，必须填周期时间
                            if (string.IsNullOrEmpty(cycleTimeValue))
                            {
                                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("CYCLE_TIME")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", TraceType.Warning);
                                return false;
                            }
                            // 6. 添加数值范围验证
                            if (!string.IsNullOrEmpty(cycleTimeValue))
                            {
                                // CycleTime must be a whole number of seconds from 15 to 86400,
                                // which is one day. For example, 10 and 30.5 fail and 60 passes.
                                if (!int.TryParse(cycleTimeValue, out int cycleValue) ||
                                cycleValue < 15 || cycleValue > 86400)
                                {
                                    MessageBox.Show("周期时间范围：15-86400秒", "校验错误",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            break;
                        // Index 3 needs both values. Both emptiness checks run first, then both
                        // range rules.
                        case 3:
                            // "变化+周期"，两个都要填
                            if (string.IsNullOrEmpty(changeRangeValue))
                            {
                                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("CHANGE_RANGE")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", TraceType.Warning);
                                return false;
                            }
                            if (string.IsNullOrEmpty(cycleTimeValue))
                            {
                                logger.Trace($"{LanguageManager.Instance.getLocaltionStr("CYCLE_TIME")}{LanguageManager.Instance.getLocaltionStr("ControlNull")}", TraceType.Warning);
                                return false;
                            }
                            // 6. 添加数值范围验证
                            if (!string.IsNullOrEmpty(changeRangeValue))
                            {
                                if (!double.TryParse(changeRangeValue, out double changeValue) ||
                                changeValue < 0 || changeValue > 4294967295)
                                {
                                    MessageBox.Show("变化幅度范围：0-4294967295", "校验错误",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            if (!string.IsNullOrEmpty(cycleTimeValue))
                            {
                                if (!int.TryParse(cycleTimeValue, out int cycleValue) ||
                                cycleValue < 15 || cycleValue > 86400)
                                {
                                    MessageBox.Show("周期时间范围：15-86400秒", "校验错误",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            break;
                    }
                }
            }

            // Reached only when no row failed a check.
            return true;
        }
        /// <summary>
        /// 将节点列表导出并下发到设备
        /// </summary>
        private async void SetEdgeNodeListToLora()
        {
            // Checks the tables, has the device delete its node list, writes CSV and then JSON
            // files, and sends each file over TFTP. setEdgeFlag is set before the first await, so
            // button1_Click ignores further clicks until finally clears it.
            try
            {
                // 设置标志位
                setEdgeFlag = true;

                // 使用验证代码
                EdgeDataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // CommitEdit pushes any cell still being edited into its row before validation
                // reads the tables.
                EdgeDataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // A failed check ends the run before anything reaches the device.
                if (!ValidateDataGridViews()) return;
                // 向设备下发删文件命令
                if (!await SendEdgeCmd("TFTP-EDGE-DEL", "edge_nodelist"))
                {
                    // SendEdgeCmd must return true for TFTP-EDGE-DEL on edge_nodelist before any
                    // file work starts.
                    logger.Trace($"设备拒绝了删除文件请求！", TraceType.Error);
                    return;
                }

                // 如果都为空，直接返回
                if (Table1.Rows.Count == 0 && Table2.Rows.Count == 0)
                {
                    // With both tables empty, the run ends right after the delete command. A send
                    // from empty tables therefore only issues that delete.
                    return;
                }

                // 设置文件相关变量
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");

                // 删除整个日志缓存
                if (Directory.Exists(filePath))
                {
                    // The log folder is wiped, including files from an earlier read or send,
                    // before the export is written into it.
                    Directory.Delete(filePath, true);
                }
                // 检查本地目录是否存在，如果不存在则创建
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }

                // 赋值点表的输出文件
                string csvFilePath = Path.Combine(filePath, "210output.csv");

                // 导出CSV文件
                ExportDataToCsv(csvFilePath);

                // 转换CSV文件，然后接收转换后的文件名
                List<string> jsonFiles = new LG210ModbusCsv(Edgelogger).GenerateJsonFromCsv(csvFilePath);

                // 获取设备网络信息
                string devIp = NetConnectForm.currentDev.IP;
                string devMac = NetConnectForm.currentDev.MAC;
                string localIp = NetConnectForm.currentDev.LocalIP;

                // 创建UDP Socket
                bool socketCreated = CreateUdpSocket(localIp);
                // The socket is created only after validation, the delete command and file
                // generation have all passed.
                if (!socketCreated)
                {
                    logger.Trace("UDP Socket创建失败，流程结束", TraceType.Error);
                    return;
                }

                // 使用TFTP传输文件
                var transfer = new RRQFileTransfer(logger, udpSocketDeviceManager, udpRcvClients, udpClients);
                // This direction uses RRQFileTransfer, while ReadEdgeNodeList uses
                // WRQFileTransfer. Both take the same logger, manager and client collections.
                transfer.ProgressChanged += (sender, e) =>
                {
                    // 更新进度
                    logger.Trace($"文件传输进度: {e.ProgressPercentage}%, {e.StatusMessage}", TraceType.Info);
                };

                transfer.TransferCompleted += (sender, e) =>
                {
                    // 传输完成
                    logger.Trace($"文件传输完成: {e.Message}", TraceType.Info);
                };

                // 传输所有转换后的文件，有失败直接终止流程
                foreach (var JSONfile in jsonFiles)  // 使用接收到的文件名而不是手动拼接
                {
                    // 文件传输路径
                    string JSONfilePath = Path.Combine(filePath, JSONfile);
                    // Names returned by GenerateJsonFromCsv are joined with the log folder, so
                    // each transfer reads its file from there. Files go out in the returned order,
                    // and each is awaited before the next.
                    logger.Trace($"开始传输文件: {JSONfile}", TraceType.Info);

                    bool success = await transfer.TransferFileAsync(
                        devIp,                    // 设备IP
                        devMac,                   // 设备MAC
                        localIp,                  // 本地IP
                        JSONfilePath,             // 本地文件路径
                        "TFTP-EDGE-RECV",         // 发送命令
                        0,                       // 文件大小
                        CancellationToken.None    // 取消令牌
                    );

                    if (success)
                    {
                        logger.Trace($"{JSONfile} 文件传输完成", TraceType.Info);
                    }
                    else
                    {
                        logger.Trace($"{JSONfile} 文件传输失败,流程终止。", TraceType.Error);
                        // The first failed file ends the run, and later files in the list are not
                        // sent.
                        return;
                    }
                }

                // 全部文件传输成功
                logger.Trace("点表文件全部下发完成", TraceType.Info);
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"点表下发文件失败，流程终止：{ex.Message}");
                // As in ReadEdgeNodeList, the catch and then finally both release the socket and
                // clear the flag.
                CleanUdpSocket();
                setEdgeFlag = false;
            }
            finally
            {
                // 释放UDP Socket
                CleanUdpSocket();
                // 清除标志位
                setEdgeFlag = false;
            }
        }

        /// <summary>
        /// 变量配置表节点ID的单元格验证
        /// </summary>
        private void EdgeDataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Warns about a NodeId that is not eight uppercase hex digits but leaves e.Cancel
            // unset, so the value is still accepted. Empty input is let through.
            // ValidateDataGridViews repeats both checks before a send.
            string columnName = EdgeDataGridView1.Columns[e.ColumnIndex].Name;
            string value = (e.FormattedValue?.ToString() ?? "").Trim();

            // 节点ID列格式检查 
            if (columnName == "NodeId")
            {
                // 如果为空，直接返回
                if (string.IsNullOrEmpty(value)) return;

                if (!string.IsNullOrEmpty(value) && !Regex.IsMatch(value, @"^[0-9A-F]{8}$"))
                {
                    MessageBox.Show("节点ID必须为8位16进制数字！(英文只支持大写)", "输入错误",
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 变量配置表动态下拉框的编辑初始化
        /// </summary>
        private void EdgeDataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering any combo-box cell starts editing at once and opens its drop-down, so a
            // single click shows the choices.
            var column = EdgeDataGridView2.Columns[e.ColumnIndex];
            if (column is DataGridViewComboBoxColumn)
            {
                // 立即进入编辑模式
                EdgeDataGridView2.BeginEdit(true);

                // 尝试展开下拉框
                DataGridViewComboBoxEditingControl comboBox = EdgeDataGridView2.EditingControl as DataGridViewComboBoxEditingControl;
                // EditingControl is another type, or null, when no combo editor is active, hence
                // the as-cast and the null check.
                if (comboBox != null)
                {
                    comboBox.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// 变量配置表不同单元格的编辑验证检查
        /// </summary>
        private void EdgeDataGridView2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Checks edited text per column. Only the name length rule sets e.Cancel and keeps
            // focus in the cell; the other rules only warn and let the value through.
            string columnName = EdgeDataGridView2.Columns[e.ColumnIndex].Name;
            string value = (e.FormattedValue?.ToString() ?? "").Trim();

            // 从机名称/变量名称列长度检查
            if (columnName == "SlaveName" || columnName == "VarName")
            {
                //使用 UTF-8 编码计算差不多18个英文字符 
                if (Encoding.UTF8.GetByteCount(value) > 18)
                {
                    // The limit counts UTF-8 bytes, not characters. 18 ASCII letters pass, while
                    // seven Chinese characters take 21 bytes and fail.
                    MessageBox.Show("名称最多18个字符！", "输入错误",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            }
            // 寄存器地址列数值范围检查
            else if (columnName == "RegisterAddr")
            {
                // ushort.TryParse accepts exactly 0 to 65535. An empty cell also fails the parse
                // and gets the warning.
                if (!ushort.TryParse(value, out ushort val))
                {
                    MessageBox.Show("寄存器地址范围：0-65535！", "输入错误",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // 公式列格式检查
            else if (columnName == "Formula")
            {
                // 设置正则验证规则
                if (!string.IsNullOrEmpty(value) &&
                    !Regex.IsMatch(value, @"^\s*%s\s*[\+\-\*\/\%]\s*-?\d+(\.\d+)?\s*$"))
                {
                    MessageBox.Show("公式格式错误！示例：%s+10", "输入错误",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // 变化幅度列数值范围检查
            else if (columnName == "ChangeRange")
            {
                // 如果为空，让它通过验证，后续验证阶段会有校验
                if (!string.IsNullOrEmpty(value) &&
                    (!double.TryParse(value, out double val) || val < 0 || val > 4294967295))
                {
                    MessageBox.Show("变化幅度范围：0-4294967295！", "输入错误",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // 周期时间列数值范围检查
            else if (columnName == "CycleTime")
            {
                // Empty text passes here. ValidateDataGridViews later decides from the report type
                // whether the value is needed.
                if (!string.IsNullOrEmpty(value))
                {
                    if (!int.TryParse(value, out int val) || val < 15 || val > 86400)
                    {
                        MessageBox.Show("周期时间范围：15-86400秒！", "输入错误",
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// After a Yes, DeleteT1Row(-1) clears both tables and accepts the change.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // 弹出确认提示框
            DialogResult dialogResult = MessageBox.Show(
              LanguageManager.Instance.getLocaltionStr("DELETE_ALL"),
              LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"),
              MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.Yes)
            {
                DeleteT1Row(-1);// 清空所有行
            }
        }

        // 处理禁止列排序
        private void EdgeDataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Turns off sorting for every column after each binding. This keeps grid rows in table
            // order, which DeleteT1Row relies on when it treats grid indexes as Table1 indexes.
            foreach(var column in EdgeDataGridView1.Columns)
            {
                ((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void EdgeDataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Sorting is also turned off in the detail grid, so BindingSource2 positions follow
            // the grid's rows.
            foreach (var column in EdgeDataGridView2.Columns)
            {
                ((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Starts a read only when none is running and the connection type is Socket. Both tables
        /// are emptied first, so the import starts from no rows.
        /// </summary>
        private void btnModbusQuery_Click(object sender, EventArgs e)
        {
            if (!queryEdgeFlag)
            {
                if (ConnectConfig.Instance.Type == ConnectType.Socket)
                {
                    DeleteT1Row(-1);    // 清空后重载
                    // ReadEdgeNodeList is async void. This call returns at its first await, and
                    // the handler does not wait for the read.
                    ReadEdgeNodeList();
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (!setEdgeFlag)
            {
                // Starts a send only for a Socket connection. SetEdgeNodeListToLora is async void
                // and is not awaited. It sets setEdgeFlag before its first await, so a second
                // click during the send is ignored.
                if (ConnectConfig.Instance.Type == ConnectType.Socket)
                {
                    // 节点列表下发
                    SetEdgeNodeListToLora();
                }
            }
        }

        /// <summary>
        /// Handling this event keeps the detail grid from showing its default data-error dialog.
        /// Such errors are neither logged nor shown.
        /// </summary>
        private void EdgeDataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // 设置错误处理标志
            e.Cancel = true; // 阻止默认的异常处理流程
        }

        /// <summary>
        /// After FuntionCode, RegisterType or Formula has been validated, rebuilds the RegisterType
        /// choices from the function code and keeps the cell's value within them.
        /// </summary>
        private void EdgeDataGridView2_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // 确保不是标题行或新行
            if (e.RowIndex >= 0)
            {
                DataGridViewRow currentRow = EdgeDataGridView2.Rows[e.RowIndex];

                // 检查是否是需要动态修改另一个单元格选项的列
                if (e.ColumnIndex == EdgeDataGridView2.Columns["FuntionCode"].Index ||
                    e.ColumnIndex == EdgeDataGridView2.Columns["RegisterType"].Index ||
                    e.ColumnIndex == EdgeDataGridView2.Columns["Formula"].Index)
                {
                    // 获取数据类型的下拉列表单元格和当前值
                    var registerTypeCell = (DataGridViewComboBoxCell)currentRow.Cells["RegisterType"];
                    // The old value is saved before Items.Clear so that it can be restored below.
                    string currentRegisterTypeValue = registerTypeCell.Value?.ToString();

                    // 动态修改选项的内容
                    registerTypeCell.Items.Clear();

                    // 获取功能码的当前值
                    string funcCodeValue = currentRow.Cells["FuntionCode"].Value?.ToString();

                    // Codes 01 and 02, with or without the leading zero, allow only the
                    // REGISTER_TYPE_8 entry. For these codes the formula is also cleared and
                    // locked.
                    if (funcCodeValue == "01" || funcCodeValue == "1" || funcCodeValue == "02" || funcCodeValue == "2")
                    {
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8"));
                        // 只在不同时更新，避免循环调用
                        if (currentRegisterTypeValue !=
                            LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8"))
                        {
                            registerTypeCell.Value = LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_8");
                        }

                        //公式只读
                        currentRow.Cells["Formula"].ReadOnly = true;
                        // DBNull clears the formula, and ValidateDataGridViews accepts an empty
                        // formula.
                        currentRow.Cells["Formula"].Value = DBNull.Value;
                    }
                    else
                    {
                        // All other codes, including an empty one, get the entries REGISTER_TYPE_0
                        // to REGISTER_TYPE_7 and an editable formula.
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_0"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_1"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_2"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_3"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_4"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_5"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_6"));
                        registerTypeCell.Items.Add(LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE_7"));

                        //公式读写
                        currentRow.Cells["Formula"].ReadOnly = false;
                    }

                    // 更新数值
                    if (!registerTypeCell.Items.Contains(currentRegisterTypeValue))
                    {
                        // A value outside the new list falls back to the first entry. For example,
                        // switching the code from 03 to 01 moves the type to the REGISTER_TYPE_8
                        // text.
                        registerTypeCell.Value = registerTypeCell.Items[0];
                    }
                    else
                    {
                        registerTypeCell.Value = currentRegisterTypeValue;
                    }
                    // 强制DataGridView重新绘制受影响的单元格，使得界面显示实时更新(非常重要)
                    this.EdgeDataGridView2.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    // 将更改立即反馈给数据源
                    this.EdgeDataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);

                }
            }
        }
        //=======结束=======
        //串口串网（并发）
        private void cmbSSL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SSLA takes the combo index only while chbSocketAEnable is checked. Otherwise it is
            // set to 0 whatever is selected.
            if(chbSocketAEnable.Checked)
            {
                SSLA = cmbSSL.SelectedIndex; //1：主，0：从 
            }
            else  //0
            {
                SSLA = 0;
            }
        }

        private void cmbSockBSSL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for SSLB, using chbSockBEnable and cmbSockBSSL.
            if (chbSockBEnable.Checked)
            {
                SSLB = cmbSockBSSL.SelectedIndex; //1：主，0：从 
            }
            else  //0
            {
                SSLB = 0;
            }
        }
    }
}
