/*
 * Confirmation dialog: the constructor shows a random four-character code, and btnOk_Click sets
 * IsOk and closes only when the typed text matches, ignoring case and outer spaces.
 */
using System;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 验证码确认：输入显示的验证码后才可继续操作
    /// </summary>
    public partial class CaptchaForm : UIForm
    {
        /// <summary>
        /// 32 characters, omitting I, O, 0 and 1; four draws give 32^4 = 1,048,576 possible codes.
        /// </summary>
        private const string Chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private static readonly Random Random = new Random();

        public CaptchaForm()
        {
            InitializeComponent();
            var code = new char[4];
            for (var i = 0; i < code.Length; i++)
                code[i] = Chars[Random.Next(Chars.Length)];
            lblCode.Text = new string(code);
        }

        /// <summary>验证码输入正确</summary>
        public bool IsOk { get; private set; }

        public void SetLabelMsg(string msg) => lblMsg.Text = msg;

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!string.Equals(txtCode.Text.Trim(), lblCode.Text, StringComparison.OrdinalIgnoreCase))
            {
                // Empty input and wrong input get different messages, and the dialog stays open
                // either way.
                SetLabelMsg(txtCode.Text.Trim().Length == 0 ? "请输入验证码" : "验证码错误，请重新输入");
                return;
            }
            IsOk = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) => Close();
    }
}
