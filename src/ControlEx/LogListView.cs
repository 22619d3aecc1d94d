/*
 * Shows log entries newest first, keeping at most MaxCount rows. Logged can fire on background
 * threads, so OnLogged only queues the item, and the 200 ms timer drains the queue on the UI
 * thread.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using Com.Common;

namespace Com.ControlEx
{
    /// <summary>
    /// 日志列表，最新的在最上面
    /// </summary>
    public partial class LogListView : ListView
    {
        private const int MaxCount = 1000;
        private readonly ConcurrentQueue<ListViewItem> _pending = new ConcurrentQueue<ListViewItem>();

        public LogListView()
        {
            InitializeComponent();
            LogHelper.Logged += OnLogged;
        }

        private void OnLogged(DateTime time, string level, string msg) =>
            _pending.Enqueue(new ListViewItem(new[] { time.ToString("yyyy-MM-dd HH:mm:ss"), level, msg }));

        // 在界面线程中把新日志加入列表
        private void timer_Tick(object sender, EventArgs e)
        {
            while (_pending.TryDequeue(out var item))
            {
                Items.Insert(0, item);
                // Example: with 1000 rows, the insert makes 1001 rows, and the bottom (oldest) row
                // at index 1000 is removed.
                if (Items.Count > MaxCount) Items.RemoveAt(MaxCount);
            }
        }
    }
}
