namespace Com.Welrivex.View
{
    partial class YmRwlAxisCompentControl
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
            this.lblConn = new Sunny.UI.UILabel();
            this.lgConn = new Sunny.UI.UILight();
            this.lblAxisPos = new Sunny.UI.UILabel();
            this.SuspendLayout();
            // 
            // lblConn
            // 
            this.lblConn.Location = new System.Drawing.Point(20, 20);
            this.lblConn.Name = "lblConn";
            this.lblConn.Size = new System.Drawing.Size(160, 30);
            this.lblConn.Text = "岩棉支线设备连接";
            // 
            // lgConn
            // 
            this.lgConn.Location = new System.Drawing.Point(190, 20);
            this.lgConn.Name = "lgConn";
            this.lgConn.OffColor = System.Drawing.Color.Red;
            this.lgConn.Size = new System.Drawing.Size(31, 27);
            this.lgConn.State = Sunny.UI.UILightState.Off;
            // 
            // lblAxisPos
            // 
            this.lblAxisPos.Location = new System.Drawing.Point(20, 70);
            this.lblAxisPos.Name = "lblAxisPos";
            this.lblAxisPos.Size = new System.Drawing.Size(300, 30);
            this.lblAxisPos.Text = "伺服轴位置：--";
            // 
            // YmRwlAxisCompentControl
            // 
            this.Controls.Add(this.lblConn);
            this.Controls.Add(this.lgConn);
            this.Controls.Add(this.lblAxisPos);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "YmRwlAxisCompentControl";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblConn;
        private Sunny.UI.UILight lgConn;
        private Sunny.UI.UILabel lblAxisPos;
    }
}
