namespace Com.Welrivex.View
{
    partial class OpMainDbQtyOpForm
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
            this.lblBatch = new Sunny.UI.UILabel();
            this.SuspendLayout();
            // 
            // lblBatch
            // 
            this.lblBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Padding = new System.Windows.Forms.Padding(30);
            // 
            // OpMainDbQtyOpForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.lblBatch);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "OpMainDbQtyOpForm";
            this.Text = "生产操作界面";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblBatch;
    }
}
