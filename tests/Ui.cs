// Test helpers: start the main window at a station, answer its dialogs, pump messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Com.Welrivex.Db;
using LineSim;
using Xunit;
using AppForm = Com.Welrivex.MainForm.MainForm;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MainForm.Tests
{
    static class Ui
    {
        /// <summary>
        /// Started once per test process by the static initializer; Start reads it so the server is
        /// running before any window opens.
        /// </summary>
        public static readonly LineServer Server = StartServer();
        /// <summary>
        /// FIFO of answers that AnswerDialogs consumes, one for each dialog.
        /// </summary>
        private static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        /// <summary>
        /// Remembers dialogs already answered so a dialog still visible on the next tick is not
        /// answered twice; it is never cleared.
        /// </summary>
        private static readonly HashSet<Form> Handled = new HashSet<Form>();
        /// <summary>
        /// Created on the first Start only; as a WinForms timer it ticks on the UI thread whenever
        /// messages are pumped, including inside a modal loop.
        /// </summary>
        private static System.Windows.Forms.Timer _timer;

        /// <summary>Captions and texts of the dialogs answered, newest last.</summary>
        public static readonly List<string> Dialogs = new List<string>();

        private static LineServer StartServer()
        {
            var server = new LineServer();
            server.Start(102, 4840);
            return server;
        }

        public static AppForm Start(EmSysPosition position)
        {
            _ = Server;
            SysParam.SysPosition = position;
            // Reset on every start so a value from an earlier test does not carry over.
            SysParam.BBmStart = false;
            if (_timer == null)
            {
                _timer = new System.Windows.Forms.Timer { Interval = 50 };
                _timer.Tick += AnswerDialogs;
                _timer.Start();
            }
            var form = new AppForm();
            form.Show();
            Pump(300);
            return form;
        }

        /// <summary>Closes a main window without its closing question (that ends the process).</summary>
        public static void Stop(Form form)
        {
            // Closes every other open form, then disposes the main window directly so its closing
            // question is not raised.
            foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x != form).ToList()) f.Close();
            form.Dispose();
            // Clears the per-test answers and records so none leak into the next test.
            Answers.Clear();
            Dialogs.Clear();
        }

        /// <summary>Queues answers for the next modal dialogs, in order.</summary>
        public static void Answer(params Action<Form>[] answers)
        {
            foreach (var a in answers) Answers.Enqueue(a);
        }

        // A dialog with no answer queued is closed, so a test fails rather than hangs.
        private static void AnswerDialogs(object sender, EventArgs e)
        {
            // Handles at most one visible, unanswered modal form per 50 ms tick; with no answer
            // queued, it sets Cancel.
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !Handled.Contains(x) && x.Visible);
            if (dialog == null) return;
            Handled.Add(dialog);
            // Texts come in pre-order control order, giving "caption|text|text…".
            Dialogs.Add(dialog.Text + "|" + string.Join("|", All<Control>(dialog).Select(x => x.Text)));
            (Answers.Count > 0 ? Answers.Dequeue() : Result(DialogResult.Cancel))(dialog);
        }

        /// <summary>
        /// First throws if the dialog has no button with that text.
        /// </summary>
        public static Action<Form> Press(string text) => f => All<Button>(f).First(x => x.Text == text).PerformClick();

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result.
        /// </summary>
        public static Action<Form> Result(DialogResult result) => f => f.DialogResult = result;

        /// <summary>Types the code shown (or a wrong one first) into the verification dialog.</summary>
        public static Action<Form> Captcha(bool right) => f =>
        {
            // A wrong code is the shown one plus "X", e.g. "AB12" becomes "AB12X"; the error label
            // is then recorded and the dialog cancelled.
            var code = Find<Label>(f, "lblCode").Text;
            Find<TextBox>(f, "txtCode").Text = right ? code : code + "X";
            Find<Button>(f, "btnOk").PerformClick();
            if (right) return;
            Dialogs.Add(Find<Label>(f, "lblMsg").Text);
            Press("取消")(f);
        };

        public static void Click(Control root, string name) => Find<Button>(root, name).PerformClick();

        /// <summary>
        /// Searches all descendants; First throws when the name is absent, and the cast throws on a
        /// type mismatch.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).First();

        /// <summary>
        /// Pre-order walk of the descendants, excluding root itself: each child comes before its
        /// own children.
        /// </summary>
        public static IEnumerable<T> All<T>(Control root) where T : Control =>
            root.Controls.Cast<Control>().SelectMany(x => All<T>(x).Prepend(x)).OfType<T>();

        /// <summary>
        /// LastOrDefault picks the most recently opened form of that type, or null.
        /// </summary>
        public static T OpenForm<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Pumps messages until the condition holds (5 s at most).</summary>
        public static bool Until(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(5);
            // The condition is checked once more after the loop, so a late success is still
            // reported.
            while (!condition() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            return condition();
        }

        /// <summary>
        /// Returns NaN when the server holds no value at that address.
        /// </summary>
        public static double Value(string address) => Server.Values.TryGetValue(address, out var v) ? v : double.NaN;
    }
}
