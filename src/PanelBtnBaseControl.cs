/*
 * Base for button panels: derived panels wire their button clicks to btnClick, which re-raises
 * them as OnBtnClick; SetBtnStyle does nothing unless overridden.
 */
using System;
using System.Windows.Forms;

namespace Com.Welrivex.MainForm
{
    /// <summary>
    /// 工位按钮面板的基类：按钮点击统一通过OnBtnClick通知
    /// </summary>
    public class PanelBtnBaseControl : UserControl
    {
        public event EventHandler OnBtnClick;

        protected void btnClick(object sender, EventArgs e) => OnBtnClick?.Invoke(sender, e);

        /// <summary>按运行状态设置按钮的文字和样式</summary>
        public virtual void SetBtnStyle()
        {
        }
    }
}
