/*
 * Keeps at most one open tool window per title. When a title is already open, the new form is
 * disposed and the existing window is restored and brought to the front. Closing a window removes
 * its entry, so that title can be opened again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Common
{
    /// <summary>
    /// 工具窗体：同一标题只打开一个
    /// </summary>
    public static class FormHelper
    {
        private static readonly Dictionary<string, Form> Forms = new Dictionary<string, Form>();

        public static void ShowForm(Form form, string title)
        {
            if (Forms.TryGetValue(title, out var opened))
            {
                form.Dispose();
                opened.WindowState = FormWindowState.Normal;
                opened.Activate();
                return;
            }

            form.Text = title;
            form.FormClosed += (s, e) => Forms.Remove(title);
            Forms.Add(title, form);
            form.Show();
        }

        /// <summary>关闭打开的工具窗体</summary>
        public static void ColseForm()
        {
            // The values are copied first because each Close raises FormClosed, which removes that
            // entry from the dictionary being walked.
            foreach (var form in Forms.Values.ToList())
                form.Close();
        }
    }
}
