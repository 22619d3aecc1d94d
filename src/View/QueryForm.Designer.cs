namespace Com.Welrivex.View
{
    partial class QueryForm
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
            this.lvBatch = new System.Windows.Forms.ListView();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colQty = new System.Windows.Forms.ColumnHeader();
            this.colState = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvBatch
            // 
            this.colId.Text = "编号";
            this.colId.Width = 220;
            this.colCode.Text = "批次号";
            this.colCode.Width = 250;
            this.colQty.Text = "计划数量";
            this.colQty.Width = 120;
            this.colState.Text = "状态";
            this.colState.Width = 120;
            this.colTime.Text = "创建时间";
            this.colTime.Width = 220;
            this.lvBatch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colId, this.colCode, this.colQty, this.colState, this.colTime });
            this.lvBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBatch.FullRowSelect = true;
            this.lvBatch.Name = "lvBatch";
            this.lvBatch.View = System.Windows.Forms.View.Details;
            // 
            // QueryForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.lvBatch);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QueryForm";
            this.Text = "信息查询界面";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvBatch;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colQty;
        private System.Windows.Forms.ColumnHeader colState;
        private System.Windows.Forms.ColumnHeader colTime;
    }
}
