/*
 * Builds the Free Monitor window: one tab per axis the open port reports, each holding a
 * ParameterShowControl that lists the whole parameter table, beside a grid of the entries the
 * manager monitors. Start and Stop pair the manager's monitoring with a 400 ms timer whose ticks
 * copy fresh values into that grid. The move and delete buttons pass the grid's current row index
 * to the manager, so the grid's row order has to match the manager's list order.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace ServoMonitor.FreeMonitor
{
    public partial class FreeMonitorForm : Form
    {
        public FreeMonitorForm()
        {
            InitializeComponent();
            // GetAxisCount is empty while the port is closed, and then the window has no tabs;
            // axes are 0-based, so axis 0 gets the page Axis-1.
            foreach (byte axis in InteractiveInterface.GetAxisCount())
            {
                // The control gets the manager's MonitorList method, so it can ask for the
                // monitored entries whenever it needs them.
                var control = new ParameterShowControl(axis)
                {
                    Dock = DockStyle.Fill,
                    GetMonitorParaFunc = FreeMonitorManager.FreeMonitor.MonitorList
                };
                control.RefreshDataGridView(InteractiveInterface.GetParamList());
                var page = new TabPage($"Axis-{axis + 1}");
                page.Controls.Add(control);
                tabAxis.TabPages.Add(page);
            }
            InitDataGridView();
        }

        internal void InitDataGridView()
        {
            dgvMonitor.Rows.Clear();
            // Cells go in column order Axis, Code, Name, Value, Unit; the tick handler finds rows
            // by cells 0 and 1 and writes cell 3.
            foreach (var mon in FreeMonitorManager.FreeMonitor.GetVal())
            {
                dgvMonitor.Rows.Add(mon.Axis, mon.SerialNumber, mon.Name, mon.Val, mon.Unit);
            }
        }

        /// <summary>
        /// Sets the ticks of every axis's list from the monitored entries.
        /// </summary>
        internal void RefreshForm()
        {
            foreach (TabPage page in tabAxis.TabPages)
            {
                foreach (var control in page.Controls)
                {
                    (control as ParameterShowControl)?.RefreshCheckStatus();
                }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            FreeMonitorManager.FreeMonitor.StartMonitor();
            timerMonitor.Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            timerMonitor.Stop();
            FreeMonitorManager.FreeMonitor.StopMonitor();
        }

        private void timerMonitor_Tick(object sender, EventArgs e)
        {
            FreeMonitorManager.FreeMonitor.GetMonitorVal();
            foreach (var mon in FreeMonitorManager.FreeMonitor.FreeMonitorVals)
            {
                foreach (DataGridViewRow row in dgvMonitor.Rows)
                {
                    // Equals on the boxed cell values matches only when the cell holds the same
                    // type as the entry's property, and InitDataGridView stores the properties
                    // unchanged; an entry with no matching row is skipped.
                    if (mon.Axis.Equals(row.Cells[0].Value) && mon.SerialNumber.Equals(row.Cells[1].Value))
                    {
                        row.Cells[3].Value = mon.Val;
                    }
                }
            }
        }

        private void MoveSelected(FreeMonitorManager.MoveMode mode)
        {
            // With no current row nothing moves; otherwise the manager returns the entry's new
            // index, the same index when the move would leave the list, and the current cell
            // follows it.
            if (dgvMonitor.CurrentRow == null) return;
            int index = FreeMonitorManager.FreeMonitor.MoveMonitorObject(dgvMonitor.CurrentRow.Index, mode);
            dgvMonitor.CurrentCell = dgvMonitor[0, index];
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveSelected(FreeMonitorManager.MoveMode.Up);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveSelected(FreeMonitorManager.MoveMode.Down);
        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            MoveSelected(FreeMonitorManager.MoveMode.Top);
        }

        private void btnBottom_Click(object sender, EventArgs e)
        {
            MoveSelected(FreeMonitorManager.MoveMode.Bottom);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // -1 means no selected row, and the tests show that Del(-1) removes nothing.
            FreeMonitorManager.FreeMonitor.Del(dgvMonitor.CurrentRow?.Index ?? -1);
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            FreeMonitorManager.FreeMonitor.DelAll();
        }
    }
}
