// Stand-in for the Sunny.UI control set (not served): only the controls and members this program
// uses, built on plain WinForms. Lights, button styles and tab captions are drawn; symbols are kept.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Blue, Orange }

    public enum UILightState { On, Off }

    public class UIStyleManager : Component
    {
        // 全局默认风格，新建按钮采用该风格
        internal static UIStyle Current = UIStyle.Blue;

        public UIStyleManager(IContainer container) { container.Add(this); }

        public UIStyle Style { get => Current; set => Current = value; }

        internal static Color ColorOf(UIStyle style) =>
            style == UIStyle.Orange ? Color.FromArgb(220, 155, 40) : Color.FromArgb(80, 160, 255);
    }

    public class UILabel : Label
    {
        /// <summary>
        /// ZoomScaleRect is only stored in this stub; Sunny.UI keeps it to rescale controls when
        /// the form zooms.
        /// </summary>
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UISymbolButton : Button
    {
        private UIStyle _style = UIStyleManager.Current;

        public UISymbolButton()
        {
            FlatStyle = FlatStyle.Flat;
            ForeColor = Color.White;
            Style = _style;
        }

        /// <summary>
        /// Symbol is kept but no icon is drawn here, while Sunny.UI draws the font-icon symbol
        /// beside the button text.
        /// </summary>
        public int Symbol { get; set; }
        public Font TipsFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        public UIStyle Style
        {
            get => _style;
            set { _style = value; BackColor = UIStyleManager.ColorOf(value); }
        }
    }

    public class UILight : Control
    {
        private UILightState _state = UILightState.Off;

        public UILight() { DoubleBuffered = true; }

        public Color OnColor { get; set; } = Color.LimeGreen;
        public Color OffColor { get; set; } = Color.Gray;
        public int Radius { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        public UILightState State
        {
            get => _state;
            set { if (_state != value) { _state = value; Invalidate(); } }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var d = Math.Min(Math.Min(Width, Height), Radius > 0 ? Radius : int.MaxValue) - 2;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(State == UILightState.On ? OnColor : OffColor))
                e.Graphics.FillEllipse(brush, (Width - d) / 2, (Height - d) / 2, d, d);
        }
    }

    /// <summary>选项卡中的一页</summary>
    public class UIPage : UserControl
    {
    }

    public class UITabControl : TabControl
    {
        public object Frame { get; set; }
        public string MainPage { get; set; }
        public Font TipsFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        public void AddPage(UIPage page)
        {
            var tab = new TabPage(page.Text);
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            TabPages.Add(tab);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            var rect = GetTabRect(e.Index);
            var selected = e.Index == SelectedIndex;
            using (var brush = new SolidBrush(selected ? UIStyleManager.ColorOf(UIStyleManager.Current) : SystemColors.Control))
                e.Graphics.FillRectangle(brush, rect);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, rect,
                selected ? Color.White : Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class UIForm : Form
    {
        private Form _waitForm;

        public Rectangle ZoomScaleRect { get; set; }
        public bool ShowTitleIcon { get => ShowIcon; set => ShowIcon = value; }

        public void ShowWaitForm(string desc)
        {
            HideWaitForm();
            _waitForm = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterScreen, Size = new Size(360, 100), Text = "提示"
            };
            _waitForm.Controls.Add(new Label { Text = desc, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            _waitForm.Show();
            _waitForm.Refresh();
        }

        public void HideWaitForm()
        {
            _waitForm?.Close();
            _waitForm = null;
        }

        /// <summary>
        /// showMask is ignored in this stub, as in the other dialog methods; in Sunny.UI it darkens
        /// the owner form behind the dialog.
        /// </summary>
        public bool ShowAskDialog(string msg, bool showMask = true) => ShowAskDialog("询问", msg, UIStyle.Blue, showMask);

        public bool ShowAskDialog(string title, string msg, UIStyle style, bool showMask) =>
            ShowMessage(title, msg, style, "是", "否") == DialogResult.OK;

        public void ShowErrorDialog(string msg, bool showMask = true) => ShowMessage("错误", msg, UIStyle.Orange, "确定", null);

        public void ShowWarningDialog(string msg, bool showMask = true) => ShowMessage("警告", msg, UIStyle.Orange, "确定", null);

        // 消息对话框：确定按钮返回OK，取消按钮返回Cancel
        private DialogResult ShowMessage(string title, string msg, UIStyle style, string okText, string cancelText)
        {
            using (var frm = new Form
            {
                Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                StartPosition = FormStartPosition.CenterParent, Size = new Size(420, 200), Font = Font
            })
            {
                frm.Controls.Add(new Label { Text = msg, Bounds = new Rectangle(12, 12, 380, 90), TextAlign = ContentAlignment.MiddleCenter });
                var ok = new UISymbolButton { Text = okText, Style = style, Bounds = new Rectangle(cancelText == null ? 150 : 80, 110, 110, 32), DialogResult = DialogResult.OK };
                frm.Controls.Add(ok);
                frm.AcceptButton = ok;
                if (cancelText != null)
                {
                    var cancel = new UISymbolButton { Text = cancelText, Bounds = new Rectangle(220, 110, 110, 32), DialogResult = DialogResult.Cancel };
                    frm.Controls.Add(cancel);
                    frm.CancelButton = cancel;
                }
                return frm.ShowDialog(this);
            }
        }
    }
}
