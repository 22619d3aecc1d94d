/*
 * Runs the main line's batch workflow through the program's own forms and checks both the dialogs
 * shown and the ProductBatch rows stored. Each database test first empties ProductBatch with
 * ClearBatches, so no waiting or running batch from an earlier run changes what start and create
 * do, then starts the main-line form and stops it in finally. The first test carries one batch
 * from creation through start, a restart and a captcha-guarded stop; the second seeds rows
 * directly and reads them back in the query and production windows; the third checks CaptchaForm
 * on its own.
 */
using System.Linq;
using System.Windows.Forms;
using Com.Welrivex.Db;
using Com.Welrivex.Device;
using Com.Welrivex.View;
using Microsoft.Data.Sqlite;
using Xunit;
using Yitter.IdGenerator;

namespace MainForm.Tests
{
    public class BatchTests
    {
        /// <summary>
        /// Empties ProductBatch with a raw SQL DELETE on the program's own connection string, then
        /// calls RefreshData on DeviceManager's Batch after the delete.
        /// </summary>
        private static void ClearBatches()
        {
            DbManager.Batch.GetList();
            using (var conn = new SqliteConnection(DbManager.ConnectionString))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "DELETE FROM ProductBatch";
                cmd.ExecuteNonQuery();
            }
            DeviceManager.Instance.Batch.RefreshData();
        }

        /// <summary>
        /// Quantities are passed as text, so entries such as an empty code or "0" reach the form's
        /// own validation instead of failing in the test.
        /// </summary>
        private static void CreateTask(Form form, string code, string qty)
        {
            var frm = Ui.OpenForm<CreateTaskForm>();
            Ui.Find<TextBox>(frm, "txtCode").Text = code;
            Ui.Find<TextBox>(frm, "txtQty").Text = qty;
            Ui.Click(frm, "btnOk");
        }

        /// <summary>
        /// Single throws unless exactly one batch exists, so every state check also proves that
        /// starting or stopping never added a second row.
        /// </summary>
        private static int State => DbManager.Batch.GetList().Single().State;

        [Fact]
        public void Create_start_and_stop_a_batch()
        {
            ClearBatches();
            var form = Ui.Start(EmSysPosition.MainLine);
            try
            {
                var start = Ui.Find<Button>(form, "btnStart");
                Ui.Answer(Ui.Press("是"));
                start.PerformClick();
                // With ProductBatch empty, starting is refused with a message instead of changing
                // anything.
                Assert.Contains("当前没有需要生产的任务", Ui.Dialogs.Last());

                Ui.Click(form, "btnCreateTask");
                CreateTask(form, "", "10");
                // An empty code is rejected first; a quantity of 0 then fails the positive-integer
                // rule.
                Assert.Contains("批次号和计划数量不能为空", Ui.Dialogs.Last());
                CreateTask(form, "B001", "0");
                Assert.Contains("计划数量必须是大于0的整数", Ui.Dialogs.Last());
                CreateTask(form, "B001", "100");
                // Only a valid entry closes CreateTaskForm, leaving one waiting batch with code
                // B001 and plan 100.
                Assert.Null(Ui.OpenForm<CreateTaskForm>());
                var batch = DbManager.Batch.GetListByState((int)EmBatchState.Wait).Single();
                Assert.Equal(("B001", 100), (batch.Code, batch.PlanQty));
                Ui.Click(form, "btnCreateTask");
                // While a waiting batch exists a second task can't be created.
                Assert.Contains("当前已经存在待生产的任务", Ui.Dialogs.Last());

                Ui.Answer(Ui.Press("是"));
                start.PerformClick();
                // The state is Begin as soon as the click returns, but the caption is only waited
                // for through Until, as it changes later.
                Assert.Equal((int)EmBatchState.Begin, State);
                Assert.True(Ui.Until(() => start.Text == "停止生产"));
                Ui.Click(form, "btnCreateTask");
                Assert.Contains("当前已经存在正在生产的任务", Ui.Dialogs.Last());

                // The running batch is still running after a restart.
                Ui.Stop(form);
                form = Ui.Start(EmSysPosition.MainLine);
                start = Ui.Find<Button>(form, "btnStart");
                // After the restart the caption comes back as 停止生产, read from the stored Begin
                // batch.
                Assert.True(Ui.Until(() => start.Text == "停止生产"));

                Ui.Answer(Ui.Press("是"), Ui.Captcha(false));
                start.PerformClick();
                // With Captcha(false) the batch stays in Begin; only Captcha(true) ends it and
                // turns the caption back to 开始生产.
                Assert.Equal((int)EmBatchState.Begin, State);
                Ui.Answer(Ui.Press("是"), Ui.Captcha(true));
                start.PerformClick();
                Assert.Equal((int)EmBatchState.End, State);
                Assert.True(Ui.Until(() => start.Text == "开始生产"));

                Ui.Answer(Ui.Press("是"));
                start.PerformClick();
                // An ended batch is never restarted: start reports the task finished, and creating
                // a new task is allowed again.
                Assert.Contains("当前生产任务已经完成", Ui.Dialogs.Last());
                Ui.Click(form, "btnCreateTask");
                Assert.NotNull(Ui.OpenForm<CreateTaskForm>());
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Query_lists_batches_and_production_shows_the_current_one()
        {
            ClearBatches();
            var form = Ui.Start(EmSysPosition.MainLine);
            try
            {
                // Rows go straight in through DbManager after the form has started: Q1 ended and
                // Q2 waiting.
                foreach (var (code, state) in new[] { ("Q1", EmBatchState.End), ("Q2", EmBatchState.Wait) })
                    DbManager.Batch.Insert(new ProductBatch { Id = YitIdHelper.NextId(), Code = code, PlanQty = 5, State = (int)state, CreateTime = System.DateTime.Now });

                Ui.Click(form, "btnInfo");
                var rows = Ui.Find<ListView>(Ui.OpenForm<QueryForm>(), "lvBatch").Items.Cast<ListViewItem>();
                // Q2 comes before Q1 although Q1 was inserted first; column 1 holds the code and
                // column 3 the state text.
                Assert.Equal("Q2 待生产,Q1 已完成", string.Join(",", rows.Select(x => x.SubItems[1].Text + " " + x.SubItems[3].Text)));

                Ui.Click(form, "btnDbQtyOp");
                var text = Ui.Find<Label>(Ui.OpenForm<OpMainDbQtyOpForm>(), "lblBatch").Text;
                // The production window picks Q2, the waiting batch, not the ended Q1.
                Assert.Contains("批次号：Q2", text);
                Assert.Contains("状态：待生产", text);
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Captcha_refuses_an_empty_entry()
        {
            // CaptchaForm is shown without the main form; an empty entry must set lblMsg, leave
            // IsOk false and keep the form visible.
            using (var frm = new CaptchaForm())
            {
                frm.Show();
                Ui.Click(frm, "btnOk");
                Assert.Equal("请输入验证码", Ui.Find<Label>(frm, "lblMsg").Text);
                Assert.False(frm.IsOk);
                Assert.True(frm.Visible);
            }
        }
    }
}
