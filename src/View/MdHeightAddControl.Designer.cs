namespace Com.Welrivex.View
{
    partial class MdHeightAddControl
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
            this.lblHeight = new Sunny.UI.UILabel();
            this.SuspendLayout();
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(180, 40);
            this.lblTitle.Text = "码垛线";
            this.lblHeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(180, 40);
            this.lblHeight.Text = "高度：--";
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MdHeightAddControl
            // 
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblTitle);
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MdHeightAddControl";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblTitle;
        private Sunny.UI.UILabel lblHeight;
    }
}
