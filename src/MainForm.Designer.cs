namespace Com.Welrivex.MainForm
{
    public partial class MainForm
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tbc = new Sunny.UI.UITabControl();
            this.lgPlc = new Sunny.UI.UILight();
            this.lblMainPlc = new Sunny.UI.UILabel();
            this.lblSubPlc = new Sunny.UI.UILabel();
            this.lgSubPlc = new Sunny.UI.UILight();
            this.btnUpdateSys = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            // 
            // tbc
            // 
            this.tbc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbc.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tbc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbc.Frame = null;
            this.tbc.ItemSize = new System.Drawing.Size(150, 40);
            this.tbc.Location = new System.Drawing.Point(3, 73);
            this.tbc.MainPage = "";
            this.tbc.Name = "tbc";
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new System.Drawing.Size(1132, 546);
            this.tbc.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tbc.TabIndex = 2;
            this.tbc.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbc.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lgPlc
            // 
            this.lgPlc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lgPlc.Location = new System.Drawing.Point(74, 40);
            this.lgPlc.MinimumSize = new System.Drawing.Size(1, 1);
            this.lgPlc.Name = "lgPlc";
            this.lgPlc.OffColor = System.Drawing.Color.Red;
            this.lgPlc.Radius = 27;
            this.lgPlc.Size = new System.Drawing.Size(31, 27);
            this.lgPlc.State = Sunny.UI.UILightState.Off;
            this.lgPlc.TabIndex = 3;
            this.lgPlc.Text = "uiLight1";
            this.lgPlc.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblMainPlc
            // 
            this.lblMainPlc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMainPlc.Location = new System.Drawing.Point(3, 40);
            this.lblMainPlc.Name = "lblMainPlc";
            this.lblMainPlc.Size = new System.Drawing.Size(65, 27);
            this.lblMainPlc.TabIndex = 4;
            this.lblMainPlc.Text = "主线plc";
            this.lblMainPlc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMainPlc.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSubPlc
            // 
            this.lblSubPlc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubPlc.Location = new System.Drawing.Point(111, 40);
            this.lblSubPlc.Name = "lblSubPlc";
            this.lblSubPlc.Size = new System.Drawing.Size(65, 27);
            this.lblSubPlc.TabIndex = 6;
            this.lblSubPlc.Text = "支线plc";
            this.lblSubPlc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubPlc.Visible = false;
            this.lblSubPlc.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lgSubPlc
            // 
            this.lgSubPlc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lgSubPlc.Location = new System.Drawing.Point(182, 40);
            this.lgSubPlc.MinimumSize = new System.Drawing.Size(1, 1);
            this.lgSubPlc.Name = "lgSubPlc";
            this.lgSubPlc.OffColor = System.Drawing.Color.Red;
            this.lgSubPlc.Radius = 27;
            this.lgSubPlc.Size = new System.Drawing.Size(31, 27);
            this.lgSubPlc.State = Sunny.UI.UILightState.Off;
            this.lgSubPlc.TabIndex = 5;
            this.lgSubPlc.Text = "uiLight1";
            this.lgSubPlc.Visible = false;
            this.lgSubPlc.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnUpdateSys
            // 
            this.btnUpdateSys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateSys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateSys.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateSys.Location = new System.Drawing.Point(1011, 40);
            this.btnUpdateSys.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUpdateSys.Name = "btnUpdateSys";
            this.btnUpdateSys.Size = new System.Drawing.Size(124, 26);
            this.btnUpdateSys.Symbol = 61538;
            this.btnUpdateSys.TabIndex = 7;
            this.btnUpdateSys.Text = "升级系统";
            this.btnUpdateSys.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateSys.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnUpdateSys.Click += new System.EventHandler(this.btnUpdateSys_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1138, 622);
            this.Controls.Add(this.btnUpdateSys);
            this.Controls.Add(this.lblSubPlc);
            this.Controls.Add(this.lgSubPlc);
            this.Controls.Add(this.lblMainPlc);
            this.Controls.Add(this.lgPlc);
            this.Controls.Add(this.tbc);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.ShowTitleIcon = true;
            this.Text = "Form1";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);
        }
    }
}
