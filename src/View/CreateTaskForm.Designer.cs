namespace Com.Welrivex.View
{
    partial class CreateTaskForm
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
            this.lblCode = new Sunny.UI.UILabel();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblQty = new Sunny.UI.UILabel();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnOk = new Sunny.UI.UISymbolButton();
            this.btnCancel = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(30, 30);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 30);
            this.lblCode.Text = "批次号";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(140, 30);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 30);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(30, 80);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(100, 30);
            this.lblQty.Text = "计划数量";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(140, 80);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(250, 30);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(80, 140);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 35);
            this.btnOk.Symbol = 61452;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(230, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 35);
            this.btnCancel.Symbol = 61453;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CreateTaskForm
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(430, 200);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreateTaskForm";
            this.Text = "创建生产任务";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Sunny.UI.UILabel lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private Sunny.UI.UILabel lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private Sunny.UI.UISymbolButton btnOk;
        private Sunny.UI.UISymbolButton btnCancel;
    }
}
