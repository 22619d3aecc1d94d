namespace Com.ControlEx
{
    partial class LogListView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Com.Common.LogHelper.Logged -= OnLogged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colLevel = new System.Windows.Forms.ColumnHeader();
            this.colMsg = new System.Windows.Forms.ColumnHeader();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // LogListView
            // 
            this.colTime.Text = "时间";
            this.colTime.Width = 180;
            this.colLevel.Text = "级别";
            this.colLevel.Width = 80;
            this.colMsg.Text = "内容";
            this.colMsg.Width = 900;
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTime, this.colLevel, this.colMsg });
            this.FullRowSelect = true;
            this.View = System.Windows.Forms.View.Details;
        }

        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colLevel;
        private System.Windows.Forms.ColumnHeader colMsg;
    }
}
