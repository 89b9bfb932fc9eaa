/*
 * Shows one axis's parameters in a grid with a check box per row, and ticking or clearing a box
 * adds that parameter to the shared free-monitor list or removes it. RefreshDataGridView fills the
 * rows and sets each box from the list that GetMonitorParaFunc returns, and RefreshCheckStatus
 * later resyncs only the boxes. Both detach CellValueChanged while they write cells, so only
 * changes made by the user reach Add and Del.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;

namespace ServoMonitor.FreeMonitor
{
    public partial class ParameterShowControl : UserControl
    {
        /// <summary>
        /// Axis number given to every parameter that this control adds or removes.
        /// </summary>
        private readonly byte _slave;
        /// <summary>
        /// Supplies the monitored list; when it is null, every box is shown unchecked.
        /// </summary>
        internal Utility.Func<ThreadSafeList<ServoParaVal>> GetMonitorParaFunc; 

        /// <summary>
        /// Rows of the grid, by index; the handlers use it to map a row back to its parameter.
        /// </summary>
        List<RealParaItem> _shownParas = new List<RealParaItem>();

        public ParameterShowControl(byte slave)
        {
            _slave = slave;
            InitializeComponent();
        }

        /// <summary>
        /// Toggling the box here fires CellValueChanged, which then calls Add or Del.
        /// </summary>
        private void dgvParam_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _shownParas.Count) return;
            var checkCell = (DataGridViewCheckBoxCell)dgvParam[0, e.RowIndex];
            var check = Convert.ToBoolean(checkCell.Value);
            dgvParam[0, e.RowIndex].Value = !check;
        }

        /// <summary>
        /// Commits a check box click at once, so CellValueChanged fires on the click rather than
        /// only when the cell loses focus.
        /// </summary>
        private void dgvParam_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var dgv = (DataGridView)sender;
            if (dgv.CurrentCell.ColumnIndex != 0) return;
            if (dgv.IsCurrentCellDirty)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvParam_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _shownParas.Count && e.ColumnIndex == 0)
            {
                var checkCell = (DataGridViewCheckBoxCell)dgvParam[0, e.RowIndex];
                var check = Convert.ToBoolean(checkCell.Value);
                // Only serial number and axis matter here, since those are what Add and Del match
                // on.
                var para = GetParaVal(_shownParas[e.RowIndex]);
                if (check)
                {
                    FreeMonitorManager.FreeMonitor.Add(para);
                }
                else
                {
                    FreeMonitorManager.FreeMonitor.Del(para);
                }
            }
        }
        internal void RefreshDataGridView(List<RealParaItem> para)
        {
            dgvParam.CellValueChanged -= dgvParam_CellValueChanged;
            dgvParam.CurrentCellDirtyStateChanged -= dgvParam_CurrentCellDirtyStateChanged;
            dgvParam.Rows.Clear();
            // An empty list clears the grid but keeps the old _shownParas. The handlers stay within
            // range because the grid then has no rows.
            if (para.Count != 0)
            {
                _shownParas = para;
                dgvParam.RowCount = para.Count;
                ThreadSafeList<ServoParaVal> monitored = new ThreadSafeList<ServoParaVal>();
                if(GetMonitorParaFunc != null)
                {
                    monitored = GetMonitorParaFunc();
                }
                for (int i = 0; i < para.Count; i++)
                {
                    // A box is ticked only if the same serial number is monitored on this
                    // control's axis.
                    dgvParam[0, i].Value = monitored.Exists(s => s.SerialNumber.Equals(para[i].SerialNumber) && s.AxisNum == _slave);
                    dgvParam[1, i].Value = para[i].SerialNumber;
                    dgvParam[2, i].Value = para[i].Name;
                    dgvParam[3, i].Value = para[i].Unit;
                }
            }
            dgvParam.CellValueChanged += dgvParam_CellValueChanged;
            dgvParam.CurrentCellDirtyStateChanged += dgvParam_CurrentCellDirtyStateChanged;
        }

        internal void RefreshCheckStatus()
        {
            ThreadSafeList<ServoParaVal> monitored = new ThreadSafeList<ServoParaVal>();
            if (GetMonitorParaFunc != null)
            {
                monitored = GetMonitorParaFunc();
            }
            // As in RefreshDataGridView, setting the check states must not call Add or Del.
            dgvParam.CellValueChanged -= dgvParam_CellValueChanged;
            for (int i = 0; i < dgvParam.RowCount; i++)
            {
                dgvParam[0, i].Value = monitored.Exists(s => s.SerialNumber.Equals(_shownParas[i].SerialNumber) && s.AxisNum == _slave);
            }
            dgvParam.CellValueChanged += dgvParam_CellValueChanged;
        }

        private ServoParaVal GetParaVal(RealParaItem para)
        {
            // The value is 0 because this object only names the parameter; the poller fills in the
            // real values.
            return new ServoParaVal(para.SerialNumber, 0, _slave);
        }
    }
}
