namespace Com.Welrivex.View
{
    partial class BBmCountOpControl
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
            this.lblLength = new Sunny.UI.UILabel();
            this.SuspendLayout();
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(180, 40);
            this.lblTitle.Text = "底玻镁板支线";
            this.lblCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(180, 40);
            this.lblCount.Text = "计数：--";
            this.lblLength.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(180, 40);
            this.lblLength.Text = "长度：--";
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BBmCountOpControl
            // 
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblTitle);
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "BBmCountOpControl";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblTitle;
        private Sunny.UI.UILabel lblCount;
        private Sunny.UI.UILabel lblLength;
    }
}
