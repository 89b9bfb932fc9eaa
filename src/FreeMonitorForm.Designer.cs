namespace ServoMonitor.FreeMonitor
{
    partial class FreeMonitorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabAxis = new System.Windows.Forms.TabControl();
            this.dgvMonitor = new System.Windows.Forms.DataGridView();
            this.colAxis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnTop = new System.Windows.Forms.Button();
            this.btnBottom = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.timerMonitor = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonitor)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAxis
            // 
            this.tabAxis.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabAxis.Name = "tabAxis";
            this.tabAxis.Width = 460;
            // 
            // dgvMonitor
            // 
            this.dgvMonitor.AllowUserToAddRows = false;
            this.dgvMonitor.AllowUserToDeleteRows = false;
            this.dgvMonitor.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAxis,
            this.colCode,
            this.colName,
            this.colValue,
            this.colUnit});
            this.dgvMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMonitor.MultiSelect = false;
            this.dgvMonitor.Name = "dgvMonitor";
            this.dgvMonitor.ReadOnly = true;
            this.dgvMonitor.RowHeadersVisible = false;
            this.dgvMonitor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // columns
            // 
            this.colAxis.HeaderText = "Axis";
            this.colAxis.Name = "colAxis";
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            this.colUnit.HeaderText = "Unit";
            this.colUnit.Name = "colUnit";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnStart,
            this.btnStop,
            this.btnUp,
            this.btnDown,
            this.btnTop,
            this.btnBottom,
            this.btnDel,
            this.btnDelAll});
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // buttons
            // 
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnUp.Name = "btnUp";
            this.btnUp.Text = "Up";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.btnDown.Name = "btnDown";
            this.btnDown.Text = "Down";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.btnTop.Name = "btnTop";
            this.btnTop.Text = "Top";
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Text = "Bottom";
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "Delete";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Text = "Delete all";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // timerMonitor
            // 
            this.timerMonitor.Interval = 400;
            this.timerMonitor.Tick += new System.EventHandler(this.timerMonitor_Tick);
            // 
            // FreeMonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dgvMonitor);
            this.Controls.Add(this.tabAxis);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FreeMonitorForm";
            this.Text = "Free Monitor";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonitor)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabAxis;
        private System.Windows.Forms.DataGridView dgvMonitor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAxis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnTop;
        private System.Windows.Forms.Button btnBottom;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnDelAll;
        private System.Windows.Forms.Timer timerMonitor;
    }
}
