/*
 * Shows the nodes reported over the link opened by CommandSender in a grid bound to the shared
 * publicFun.dtNodeListInfo table. Incoming hex text is decoded and queued in lisNode by the
 * receive handler, and the timer on the UI thread moves one queued chunk per tick into nodeData.
 * It then cuts out at most one record ending in "end" and parses it into a NodeListInfo. Every
 * parsed node is kept in publicFun.lisNli, but a row is only added to the table when its channel
 * checkbox is ticked; the checkboxes rebuild the table from lisNli. Batch delete removes checked
 * rows from both lists, and export writes the table to CSV.
 */
using ContentCore.Communication;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace LG210_H
{
    public partial class frmNode : Form
    {   
        /// <summary>
        /// Sequence number given to each parsed node, starting at 1 and incremented only when a
        /// record has at least 11 fields; it is not reset in this form, so deleted rows leave gaps.
        /// </summary>
        private int nodeIndex = 1;
        /// <summary>
        /// Header checkbox overlaid on the grid: dgv_CellPainting positions it, and toggling it
        /// writes 1 or 0 into cell index 1 of every row.
        /// </summary>
        private CheckBox userEnabled = new CheckBox();
        /// <summary>
        /// Decoded chunks waiting for the timer; it is shared between the receive handler and
        /// timer1_Tick, so both lock on the list itself.
        /// </summary>
        List<string> lisNode = new List<string>();
        /// <summary>
        /// Unparsed text carried between ticks, so a record split across several receptions is
        /// joined before it is parsed.
        /// </summary>
        string nodeData = string.Empty;

        public frmNode()
        {
            InitializeComponent();
        }

        private void frmNode_Load(object sender, EventArgs e)
        {
            // The icon is optional; if logo.ico is absent, the form keeps its resource icon.
            string iconPath = System.IO.Path.Combine(Application.StartupPath, "logo.ico");
            if (System.IO.File.Exists(iconPath))
            {
                this.Icon = new System.Drawing.Icon(iconPath);
            }

            userEnabled.CheckedChanged += userEnabled_CheckedChanged;
            dgvNodeList.CellPainting += dgv_CellPainting;

            // Added to the form rather than the grid, which is why dgv_CellPainting offsets its
            // position by the grid's Left and Top.
            this.Controls.Add(userEnabled);

            // The table is shared and outlives this form, so it is reset here; adding an existing
            // column name again would throw.
            if (publicFun.dtNodeListInfo.Columns.Count > 0)
            {
                publicFun.dtNodeListInfo.Columns.Clear();
            }

            if (publicFun.dtNodeListInfo.Rows.Count > 0)
            {
                publicFun.dtNodeListInfo.Rows.Clear();
            }

            // Names must equal the designer columns' DataPropertyName values, and their order must
            // match the Rows.Add argument order in timer1_Tick.
            publicFun.dtNodeListInfo.Columns.Add("NodeIndex", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("NodeID", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("Remarks", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("Channel", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("OnlineStatus", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("CommuTime", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("RcvNum", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("Rssi", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("Snr", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("OnlineTime", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("OfflineTime", typeof(string));
            publicFun.dtNodeListInfo.Columns.Add("OfflineNum", typeof(string));
            dgvNodeList.DataSource = publicFun.dtNodeListInfo;

            // Only subscribes if the link is already open; this form instance gets no data if the
            // link is opened later.
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }
        }

        private void userEnabled_CheckedChanged(object send, EventArgs e)
        {
            for (int i = 0; i <= (dgvNodeList.RowCount - 1); i++)
            {
                dgvNodeList.Rows[i].Cells[1].Value = userEnabled.Checked ? 1 : 0;
            }
        }

        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the header row; the checkbox sits at the header cell of column 1
            // plus an 8-pixel offset, at a fixed 15x15 size.
            if (e.RowIndex == -1 && e.ColumnIndex == 1)
            {
                Point _point = dgvNodeList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                _point.Offset(dgvNodeList.Left + 8, dgvNodeList.Top + 8);
                userEnabled.Location = _point;
                userEnabled.Size = new Size(15, 15);
                userEnabled.Visible = true;
                userEnabled.BringToFront();
            }
        }

        /// <summary>
        /// May be raised off the UI thread, so it only queues the decoded text and leaves all grid
        /// work to the timer.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            if (string.IsNullOrEmpty(obj))
                return;

            var dataStr = publicFun.ConvertHexToString(obj, null);

            lock (lisNode)
            {
                lisNode.Add(dataStr);
            }
        }

        /// <summary>
        /// Both channel checkboxes share this handler. If nothing has been received it returns
        /// without clearing. If both boxes are unchecked, the table is left empty.
        /// </summary>
        private void chbNodeListChannel1_CheckedChanged(object sender, EventArgs e)
        {
            if (publicFun.lisNli.Count == 0)
            {
                return;
            }

            publicFun.dtNodeListInfo.Rows.Clear();
            if (chbNodeListChannel1.Checked && chbNodeListChannel2.Checked)
            {
                publicFun.ToDataTable(publicFun.lisNli);
            }
            else if (chbNodeListChannel1.Checked && !chbNodeListChannel2.Checked)
            {
                // Channel is compared as the text "1" or "2", exactly as it was parsed from the
                // record.
                publicFun.ToDataTable(publicFun.lisNli.FindAll(tx => tx.Channel == "1"));
            }
            else if (!chbNodeListChannel1.Checked && chbNodeListChannel2.Checked)
            {
                publicFun.ToDataTable(publicFun.lisNli.FindAll(tx => tx.Channel == "2"));
            }
        }

        private void btnBatchDelete_Click(object sender, EventArgs e)
        {
            // Checked rows are collected first because removing rows while enumerating
            // dgvNodeList.Rows would break the loop.
            var rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow item in dgvNodeList.Rows)
            {
                // EditedFormattedValue also sees a tick that has not yet been committed to the
                // cell.
                if (item.Cells["chkSelect"].EditedFormattedValue.ToString() == "True")
                {
                    rows.Add(item);
                }
            }

            foreach (var row in rows)
            {
                // Matches on the NodeIndex text, which the counter keeps unique; if no node
                // matches, Find returns null and Remove removes nothing.
                NodeListInfo ch = publicFun.lisNli.Find(tx => tx.NodeIndex == row.Cells["colIndex"].Value.ToString());
                publicFun.lisNli.Remove(ch);
                dgvNodeList.Rows.Remove(row);
            }
            // Clearing the header box raises userEnabled_CheckedChanged if it was ticked.
            userEnabled.Checked = false;
        }

        private void frmNode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches from the singleton sender so it stops calling into this closed form.
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        private void btnExportData_Click(object sender, EventArgs e)
        {
            if (publicFun.dtNodeListInfo.Rows.Count == 0)
            {
                return;
            }
            string savePath = "";
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                savePath = dialog.SelectedPath;
            }
            if (savePath == "")
            {
                return;
            }
            // The name carries a timestamp to the second, so two exports within the same second
            // produce the same name.
            string filename = "NodeInfo" + DateTime.Now.ToString("yyyyMMddHHmmss");
            ExportDGVToCSV.TableToCsv(publicFun.dtNodeListInfo, filename, savePath + "\\");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                // Ticks are stopped while a tick runs and are restarted in finally. At most one
                // chunk and one record are handled per 200 ms tick, so a burst of records drains
                // over several ticks.
                this.timer1.Enabled = false;
                lock (lisNode)
                {
                    if (lisNode.Count > 0)
                    {
                        nodeData += lisNode[0];
                        lisNode.RemoveAt(0);
                    }
                }
                if (nodeData.Length > 0)
                {
                    index = nodeData.IndexOf("end");
                    if (index > -1)
                    {
                        // The length includes the three characters of "end". For
                        // "Display:a,b,...end,Display:..." this takes the text through the first
                        // "end" and leaves the rest in nodeData.
                        string _strSingle = nodeData.Substring(0, index + 3);
                        // Fields are positional: 1 ID, 2 channel, 3 SNR, 4 RSSI, 5 receive count,
                        // 7 online status, 8 communication time stamp, 9 offline stamp, 11 and 12
                        // per-channel counts.
                        string[] arrData = publicFun.MidStrEx_New(_strSingle, "Display:", "end").Split(',');
                        NodeListInfo node = new NodeListInfo();
                        // A record with fewer than 11 fields is dropped but still cut from the
                        // buffer, and nodeIndex is not advanced.
                        if (arrData.Length >= 11)
                        {
                            node.NodeIndex = nodeIndex.ToString();
                            node.NodeID = arrData[1];
                            node.Remarks = "";
                            node.Channel = arrData[2];
                            node.OnlineStatus = arrData[7];
                            node.CommuTime = publicFun.StampToDateTime(arrData[8]).ToString("yyyy-MM-dd,HH:mm:ss");
                            node.RcvNum = arrData[5];
                            node.Rssi = arrData[4];
                            node.Snr = arrData[3];
                            node.OnlineTime = "";
                            // A stamp of ten zeros is shown as an empty offline time instead of
                            // being converted.
                            if (arrData[9] == "0000000000")
                            {
                                node.OfflineTime = "";
                            }
                            else
                            {
                                node.OfflineTime = publicFun.StampToDateTime(arrData[9]).ToString("yyyy-MM-dd,HH:mm:ss");
                            }
                            node.OfflineNum = "";
                            // The per-channel counts are only present from 13 fields up; a value
                            // of "0" or empty clears its box.
                            if (arrData.Length >= 13)
                            {
                                if (arrData[11] == "0" || arrData[11] == "")
                                {
                                    this.txtNode1Num.Text = "";
                                }
                                else
                                {
                                    this.txtNode1Num.Text = arrData[11];
                                }
                                if (arrData[12] == "0" || arrData[12] == "")
                                {
                                    this.txtNode2Num.Text = "";
                                }
                                else
                                {
                                    this.txtNode2Num.Text = arrData[12];
                                }
                            }
                            // Stored whatever the checkbox filter is, so ticking a channel later
                            // can still show this node.
                            publicFun.lisNli.Add(node);
                            nodeIndex++;
                            //判断如果网关在线1则加载网关在线1的，2则加在网关在线2的数据，否则什么也不做
                            if (chbNodeListChannel1.Checked && node.Channel == "1")
                            {
                                publicFun.dtNodeListInfo.Rows.Add(node.NodeIndex, node.NodeID, node.Remarks, node.Channel, node.OnlineStatus, node.CommuTime, node.RcvNum, node.Rssi, node.Snr, node.OnlineTime, node.OfflineTime, node.OfflineNum);
                            }
                            else if (chbNodeListChannel2.Checked && node.Channel == "2")
                            {
                                publicFun.dtNodeListInfo.Rows.Add(node.NodeIndex, node.NodeID, node.Remarks, node.Channel, node.OnlineStatus, node.CommuTime, node.RcvNum, node.Rssi, node.Snr, node.OnlineTime, node.OfflineTime, node.OfflineNum);
                            }
                            if (dgvNodeList.Rows.Count > 0)
                            {
                                // Scrolls so the last row is visible after each record.
                                dgvNodeList.FirstDisplayedScrollingRowIndex = dgvNodeList.Rows.Count - 1;
                            }
                        }
                        nodeData = nodeData.Remove(0, index + 3);
                    }
                }
            }
            catch
            {
                // If a record was found but parsing it threw, for example on a bad time stamp, it
                // is dropped. Otherwise the same text would fail again on every tick.
                if (index > -1)
                {
                    nodeData = nodeData.Remove(0, index + 3);
                }
                return;
            }
            finally
            {
                // Always restarts the timer, including after an exception or an early return.
                this.timer1.Enabled = true;
            }
        }
    }
}
