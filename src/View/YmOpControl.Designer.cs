namespace Com.Welrivex.View
{
    partial class YmOpControl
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
            this.lblTitle = new Sunny.UI.UILabel();
            this.lblCount = new Sunny.UI.UILabel();
            this.SuspendLayout();
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(180, 40);
            this.lblTitle.Text = "岩棉支线";
            this.lblCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(180, 40);
            this.lblCount.Text = "计数：--";
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YmOpControl
            // 
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblTitle);
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "YmOpControl";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblTitle;
        private Sunny.UI.UILabel lblCount;
    }
}
