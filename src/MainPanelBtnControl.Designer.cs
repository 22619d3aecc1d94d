namespace Com.Welrivex.MainForm
{
    partial class MainPanelBtnControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDeviceOp = new Sunny.UI.UISymbolButton();
            this.btnCreateTask = new Sunny.UI.UISymbolButton();
            this.btnStart = new Sunny.UI.UISymbolButton();
            this.btnDbQtyOp = new Sunny.UI.UISymbolButton();
            this.btnInfo = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            // 
            // btnDeviceOp
            // 
            this.btnDeviceOp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeviceOp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDeviceOp.Location = new System.Drawing.Point(4, 3);
            this.btnDeviceOp.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDeviceOp.Name = "btnDeviceOp";
            this.btnDeviceOp.Size = new System.Drawing.Size(107, 24);
            this.btnDeviceOp.Symbol = 61573;
            this.btnDeviceOp.TabIndex = 13;
            this.btnDeviceOp.Text = "设备操作";
            this.btnDeviceOp.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDeviceOp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnCreateTask
            // 
            this.btnCreateTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateTask.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreateTask.Location = new System.Drawing.Point(117, 3);
            this.btnCreateTask.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCreateTask.Name = "btnCreateTask";
            this.btnCreateTask.Size = new System.Drawing.Size(109, 24);
            this.btnCreateTask.Symbol = 61543;
            this.btnCreateTask.TabIndex = 14;
            this.btnCreateTask.Text = "创建任务";
            this.btnCreateTask.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreateTask.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnStart
            // 
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Location = new System.Drawing.Point(232, 3);
            this.btnStart.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(129, 24);
            this.btnStart.Symbol = 61515;
            this.btnStart.TabIndex = 11;
            this.btnStart.Text = "开始生产";
            this.btnStart.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnDbQtyOp
            // 
            this.btnDbQtyOp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDbQtyOp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDbQtyOp.Location = new System.Drawing.Point(367, 3);
            this.btnDbQtyOp.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDbQtyOp.Name = "btnDbQtyOp";
            this.btnDbQtyOp.Size = new System.Drawing.Size(109, 24);
            this.btnDbQtyOp.Symbol = 61646;
            this.btnDbQtyOp.TabIndex = 15;
            this.btnDbQtyOp.Text = "生产操作";
            this.btnDbQtyOp.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDbQtyOp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnInfo
            // 
            this.btnInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInfo.Location = new System.Drawing.Point(482, 3);
            this.btnInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(129, 24);
            this.btnInfo.Symbol = 61568;
            this.btnInfo.TabIndex = 12;
            this.btnInfo.Text = "信息查询";
            this.btnInfo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // MainPanelBtnControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDeviceOp);
            this.Controls.Add(this.btnCreateTask);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnDbQtyOp);
            this.Controls.Add(this.btnInfo);
            this.Name = "MainPanelBtnControl";
            this.Size = new System.Drawing.Size(617, 31);
            this.ResumeLayout(false);
        }

        #endregion

        private Sunny.UI.UISymbolButton btnDeviceOp;
        private Sunny.UI.UISymbolButton btnCreateTask;
        private Sunny.UI.UISymbolButton btnStart;
        private Sunny.UI.UISymbolButton btnDbQtyOp;
        private Sunny.UI.UISymbolButton btnInfo;
    }
}
