namespace Com.Welrivex.View
{
    partial class OpForm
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
            this.lvDevice = new System.Windows.Forms.ListView();
            this.colDevice = new System.Windows.Forms.ColumnHeader();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lvDevice
            // 
            this.colDevice.Text = "设备";
            this.colDevice.Width = 200;
            this.colItem.Text = "数据项";
            this.colItem.Width = 300;
            this.colValue.Text = "当前值";
            this.colValue.Width = 300;
            this.lvDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colDevice, this.colItem, this.colValue });
            this.lvDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDevice.FullRowSelect = true;
            this.lvDevice.Name = "lvDevice";
            this.lvDevice.View = System.Windows.Forms.View.Details;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // OpForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.lvDevice);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "OpForm";
            this.Text = "设备操作界面";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvDevice;
        private System.Windows.Forms.ColumnHeader colDevice;
        private System.Windows.Forms.ColumnHeader colItem;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Timer timer;
    }
}
