namespace Com.Welrivex.MainForm
{
    partial class MdPanelBtnControl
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
            btnReset = new Sunny.UI.UISymbolButton();
            btnDeviceOp = new Sunny.UI.UISymbolButton();
            btnPause = new Sunny.UI.UISymbolButton();
            btnInfo = new Sunny.UI.UISymbolButton();
            btnMdStartHot = new Sunny.UI.UISymbolButton();
            btnMdStopHot = new Sunny.UI.UISymbolButton();
            SuspendLayout();
            // 
            // btnReset
            // 
            btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            btnReset.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnReset.Location = new System.Drawing.Point(117, 3);
            btnReset.MinimumSize = new System.Drawing.Size(1, 1);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(109, 24);
            btnReset.Symbol = 61473;
            btnReset.TabIndex = 14;
            btnReset.Text = "报警复位";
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
            // btnPause
            // 
            btnPause.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPause.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnPause.Location = new System.Drawing.Point(232, 4);
            btnPause.MinimumSize = new System.Drawing.Size(1, 1);
            btnPause.Name = "btnPause";
            btnPause.Size = new System.Drawing.Size(109, 24);
            btnPause.Symbol = 61516;
            btnPause.TabIndex = 15;
            btnPause.Text = "暂停进料";
            btnPause.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnPause.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnInfo
            // 
            btnInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            btnInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnInfo.Location = new System.Drawing.Point(347, 3);
            btnInfo.MinimumSize = new System.Drawing.Size(1, 1);
            btnInfo.Name = "btnInfo";
            btnInfo.Size = new System.Drawing.Size(111, 24);
            btnInfo.Symbol = 61568;
            btnInfo.TabIndex = 16;
            btnInfo.Text = "信息查询";
            btnInfo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnMdStartHot
            // 
            btnMdStartHot.Cursor = System.Windows.Forms.Cursors.Hand;
            btnMdStartHot.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnMdStartHot.Location = new System.Drawing.Point(554, 3);
            btnMdStartHot.MinimumSize = new System.Drawing.Size(1, 1);
            btnMdStartHot.Name = "btnMdStartHot";
            btnMdStartHot.Size = new System.Drawing.Size(122, 24);
            btnMdStartHot.Symbol = 61515;
            btnMdStartHot.TabIndex = 17;
            btnMdStartHot.Text = "启动热压机";
            btnMdStartHot.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnMdStartHot.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnMdStopHot
            // 
            btnMdStopHot.Cursor = System.Windows.Forms.Cursors.Hand;
            btnMdStopHot.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnMdStopHot.Location = new System.Drawing.Point(682, 3);
            btnMdStopHot.MinimumSize = new System.Drawing.Size(1, 1);
            btnMdStopHot.Name = "btnMdStopHot";
            btnMdStopHot.Size = new System.Drawing.Size(135, 24);
            btnMdStopHot.Symbol = 61516;
            btnMdStopHot.TabIndex = 18;
            btnMdStopHot.Text = "停止热压机";
            btnMdStopHot.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnMdStopHot.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // MdPanelBtnControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(btnMdStopHot);
            Controls.Add(btnMdStartHot);
            Controls.Add(btnInfo);
            Controls.Add(btnPause);
            Controls.Add(btnReset);
            Controls.Add(btnDeviceOp);
            Name = "MdPanelBtnControl";
            Size = new System.Drawing.Size(820, 31);
            ResumeLayout(false);
        }


        #endregion

        private Sunny.UI.UISymbolButton btnReset;
        private Sunny.UI.UISymbolButton btnDeviceOp;
        private Sunny.UI.UISymbolButton btnPause;
        private Sunny.UI.UISymbolButton btnInfo;
        private Sunny.UI.UISymbolButton btnMdStartHot;
        private Sunny.UI.UISymbolButton btnMdStopHot;
    }
}
