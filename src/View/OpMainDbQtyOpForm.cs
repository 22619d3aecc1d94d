/*
 * Shows the current batch's code, planned quantity, state and creation time once when the form
 * opens, refreshing batch data first; with no batch it shows a no-task message.
 */
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 生产操作界面：当前生产批次
    /// </summary>
    public partial class OpMainDbQtyOpForm : UIForm
    {
        public OpMainDbQtyOpForm()
        {
            InitializeComponent();
            DeviceManager.Instance.Batch.RefreshData();
            var batch = DeviceManager.Instance.Batch.CurBatch;
            lblBatch.Text = batch == null ? "当前没有生产任务"
                : $"批次号：{batch.Code}\n计划数量：{batch.PlanQty}\n状态：{QueryForm.StateName(batch.State)}\n创建时间：{batch.CreateTime:yyyy-MM-dd HH:mm:ss}";
        }
    }
}
