namespace Com.Welrivex.MainForm
{
    partial class BBmPanelBtnControl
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
            this.btnInfo = new Sunny.UI.UISymbolButton();
            this.btnBBmStart = new Sunny.UI.UISymbolButton();
            this.btnReset = new Sunny.UI.UISymbolButton();
            this.btnDeviceOp = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            // 
            // btnInfo
            // 
            this.btnInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInfo.Location = new System.Drawing.Point(367, 3);
            this.btnInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(129, 24);
            this.btnInfo.Symbol = 61568;
            this.btnInfo.TabIndex = 12;
            this.btnInfo.Text = "信息查询";
            this.btnInfo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnBBmStart
            // 
            this.btnBBmStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBBmStart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBBmStart.Location = new System.Drawing.Point(232, 3);
            this.btnBBmStart.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnBBmStart.Name = "btnBBmStart";
            this.btnBBmStart.Size = new System.Drawing.Size(129, 24);
            this.btnBBmStart.Symbol = 61515;
            this.btnBBmStart.TabIndex = 11;
            this.btnBBmStart.Text = "开始生产";
            this.btnBBmStart.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBBmStart.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnReset
            // 
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReset.Location = new System.Drawing.Point(117, 3);
            this.btnReset.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(109, 24);
            this.btnReset.Symbol = 61473;
            this.btnReset.TabIndex = 14;
            this.btnReset.Text = "报警复位";
            this.btnReset.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReset.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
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
            // BBmPanelBtnControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnDeviceOp);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnBBmStart);
            this.Name = "BBmPanelBtnControl";
            this.Size = new System.Drawing.Size(502, 31);
            this.ResumeLayout(false);
        }

        #endregion

        private Sunny.UI.UISymbolButton btnInfo;
        private Sunny.UI.UISymbolButton btnBBmStart;
        private Sunny.UI.UISymbolButton btnReset;
        private Sunny.UI.UISymbolButton btnDeviceOp;
    }
}
