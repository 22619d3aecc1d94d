/*
 * Builds a bar of five buttons whose clicks all go to the inherited btnClick handler; SetBtnStyle
 * reads the global SysParam.BBmStart flag to switch the start button between its stop and start
 * looks.
 */
using Com.Welrivex.Db;
using Com.Welrivex.Device;
using Com.Welrivex.Handler;
using Com.Welrivex.View;
using Sunny.UI;

namespace Com.Welrivex.MainForm
{
    /// <summary>
    /// 贴膜机 按钮
    /// </summary>
    public partial class TBmPanelBtnControl : PanelBtnBaseControl
    {
        public TBmPanelBtnControl()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent because the button fields are null
            // until it creates them.
            btnBBmStart.Click += btnClick;
            btnDeviceOp.Click += btnClick;
            btnReset.Click += btnClick;
            btnFhjReset.Click += btnClick;
            btnInfo.Click += btnClick;
        }


        public override void SetBtnStyle()
        {
            // No device lookup or null check here, so each call updates the button from the flag.
            if (SysParam.BBmStart)
            {
                btnBBmStart.Text = "停止生产";
                btnBBmStart.Style = UIStyle.Orange;
                btnBBmStart.Symbol = 61516;
            }
            else
            {
                // These values match the designer defaults for this button.
                btnBBmStart.Text = "开始生产";
                btnBBmStart.Style = UIStyle.Blue;
                btnBBmStart.Symbol = 61515;
            }
        }
    }
}
