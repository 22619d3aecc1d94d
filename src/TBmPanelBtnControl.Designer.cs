namespace Com.Welrivex.MainForm
{
    partial class TBmPanelBtnControl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            btnInfo = new Sunny.UI.UISymbolButton();
            btnBBmStart = new Sunny.UI.UISymbolButton();
            btnReset = new Sunny.UI.UISymbolButton();
            btnDeviceOp = new Sunny.UI.UISymbolButton();
            btnFhjReset = new Sunny.UI.UISymbolButton();
            SuspendLayout();
            // 
            // btnInfo
            // 
            btnInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            btnInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnInfo.Location = new System.Drawing.Point(523, 3);
            btnInfo.MinimumSize = new System.Drawing.Size(1, 1);
            btnInfo.Name = "btnInfo";
            btnInfo.Size = new System.Drawing.Size(111, 24);
            btnInfo.Symbol = 61568;
            btnInfo.TabIndex = 12;
            btnInfo.Text = "信息查询";
            btnInfo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnBBmStart
            // 
            btnBBmStart.Cursor = System.Windows.Forms.Cursors.Hand;
            btnBBmStart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnBBmStart.Location = new System.Drawing.Point(400, 3);
            btnBBmStart.MinimumSize = new System.Drawing.Size(1, 1);
            btnBBmStart.Name = "btnBBmStart";
            btnBBmStart.Size = new System.Drawing.Size(117, 24);
            btnBBmStart.Symbol = 61515;
            btnBBmStart.TabIndex = 11;
            btnBBmStart.Text = "开始生产";
            btnBBmStart.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnBBmStart.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnReset
            // 
            btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            btnReset.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnReset.Location = new System.Drawing.Point(117, 3);
            btnReset.MinimumSize = new System.Drawing.Size(1, 1);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(130, 24);
            btnReset.Symbol = 61473;
            btnReset.TabIndex = 14;
            btnReset.Text = "支线报警复位";
            btnReset.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnReset.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnDeviceOp
            // 
            btnDeviceOp.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDeviceOp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnDeviceOp.Location = new System.Drawing.Point(4, 3);
            btnDeviceOp.MinimumSize = new System.Drawing.Size(1, 1);
            btnDeviceOp.Name = "btnDeviceOp";
            btnDeviceOp.Size = new System.Drawing.Size(107, 24);
            btnDeviceOp.Symbol = 61573;
            btnDeviceOp.TabIndex = 13;
            btnDeviceOp.Text = "设备操作";
            btnDeviceOp.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnDeviceOp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnFhjReset
            // 
            btnFhjReset.Cursor = System.Windows.Forms.Cursors.Hand;
            btnFhjReset.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnFhjReset.Location = new System.Drawing.Point(253, 3);
            btnFhjReset.MinimumSize = new System.Drawing.Size(1, 1);
            btnFhjReset.Name = "btnFhjReset";
            btnFhjReset.Size = new System.Drawing.Size(141, 24);
            btnFhjReset.Symbol = 61473;
            btnFhjReset.TabIndex = 15;
            btnFhjReset.Text = "翻板机报警复位";
            btnFhjReset.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnFhjReset.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TBmPanelBtnControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(btnFhjReset);
            Controls.Add(btnReset);
            Controls.Add(btnDeviceOp);
            Controls.Add(btnInfo);
            Controls.Add(btnBBmStart);
            Name = "TBmPanelBtnControl";
            Size = new System.Drawing.Size(637, 31);
            ResumeLayout(false);
        }


        #endregion

        private Sunny.UI.UISymbolButton btnInfo;
        private Sunny.UI.UISymbolButton btnBBmStart;
        private Sunny.UI.UISymbolButton btnReset;
        private Sunny.UI.UISymbolButton btnDeviceOp;
        private Sunny.UI.UISymbolButton btnFhjReset;
    }
}
