using ContentCore.Abstracts;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ContentCore.Communication
{
    /// <summary>
    /// The device search dialog: Search runs the broadcast search until Stop (or the dialog
    /// closes) and lists each device found once; OK takes the selected one as currentDev.
    /// </summary>
    public class NetConnectForm : Form
    {
        public static DiscoveredDevice currentDev;

        private readonly IBroadcastManager broadcastManager;
        private readonly string searchPro;
        private readonly ListView lvDevices = new ListView();
        private readonly Button btnSearch = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private CancellationTokenSource searchCts;

        public NetConnectForm(IBroadcastManager broadcastManager, string searchPro)
        {
            this.broadcastManager = broadcastManager;
            this.searchPro = searchPro;

            Text = "Search";
            ClientSize = new Size(480, 300);
            StartPosition = FormStartPosition.CenterParent;

            lvDevices.Name = "lvDevices";
            lvDevices.View = View.Details;
            lvDevices.FullRowSelect = true;
            lvDevices.MultiSelect = false;
            lvDevices.HideSelection = false;
            lvDevices.Location = new Point(8, 8);
            lvDevices.Size = new Size(464, 244);
            lvDevices.Columns.Add("IP", 130);
            lvDevices.Columns.Add("MAC", 150);
            lvDevices.Columns.Add("Local IP", 130);
            lvDevices.Columns.Add("Port", 50);
            lvDevices.DoubleClick += (s, e) => btnOK.PerformClick();

            btnSearch.Name = "btnSearch";
            btnSearch.Text = "Search";
            btnSearch.Location = new Point(8, 262);
            btnSearch.Size = new Size(100, 28);
            btnSearch.Click += BtnSearch_Click;

            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(264, 262);
            btnOK.Size = new Size(100, 28);
            btnOK.Click += BtnOK_Click;

            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(372, 262);
            btnCancel.Size = new Size(100, 28);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lvDevices, btnSearch, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormClosed += (s, e) => searchCts?.Cancel();
        }

        private async void BtnSearch_Click(object sender, EventArgs e)
        {
            if (searchCts != null)
            {
                searchCts.Cancel();
                return;
            }
            lvDevices.Items.Clear();
            searchCts = new CancellationTokenSource();
            btnSearch.Text = "Stop";
            try
            {
                await broadcastManager.StartSearch(searchCts.Token, AddDevice, searchPro, 0);
            }
            finally
            {
                searchCts.Dispose();
                searchCts = null;
                if (!IsDisposed)
                    btnSearch.Text = "Search";
            }
        }

        private Task AddDevice(DiscoveredDevice device)
        {
            if (IsDisposed) return Task.CompletedTask;
            BeginInvoke((Action)(() =>
            {
                foreach (ListViewItem item in lvDevices.Items)
                {
                    if (((DiscoveredDevice)item.Tag).MAC == device.MAC) return;
                }
                var row = new ListViewItem(new[] { device.IP, device.MAC, device.LocalIP, device.DevPort.ToString() }) { Tag = device };
                lvDevices.Items.Add(row);
                if (lvDevices.Items.Count == 1) row.Selected = true;
            }));
            return Task.CompletedTask;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (lvDevices.SelectedItems.Count == 0) return;
            currentDev = (DiscoveredDevice)lvDevices.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }
    }
}
