/*
 * Dialog that validates a batch code and planned quantity, inserts a waiting ProductBatch,
 * refreshes DeviceManager's batch data and logs; any validation failure warns and keeps the dialog
 * open.
 */
using System;
using Com.Common;
using Com.Welrivex.Db;
using Com.Welrivex.Device;
using Sunny.UI;
using Yitter.IdGenerator;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 创建生产任务：批次号和计划数量
    /// </summary>
    public partial class CreateTaskForm : UIForm
    {
        public CreateTaskForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var code = txtCode.Text.Trim();
            if (code.Length == 0 || txtQty.Text.Trim().Length == 0)
            {
                ShowWarningDialog("批次号和计划数量不能为空");
                return;
            }
            // TryParse rejects non-numbers and values beyond int range, such as "abc" or
            // "3000000000"; "0" and "-5" fail the positive check.
            if (!int.TryParse(txtQty.Text.Trim(), out var qty) || qty <= 0)
            {
                ShowWarningDialog("计划数量必须是大于0的整数");
                return;
            }

            DbManager.Batch.Insert(new ProductBatch
            {
                Id = YitIdHelper.NextId(),
                Code = code,
                PlanQty = qty,
                State = (int)EmBatchState.Wait,
                CreateTime = DateTime.Now
            });
            // This runs after the insert, so any reload it does sees the new row.
            DeviceManager.Instance.Batch.RefreshData();
            LogHelper.Info($"创建生产任务，批次号：{code}，计划数量：{qty}");
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) => Close();
    }
}
