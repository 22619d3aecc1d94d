/*
 * Starts or ends a batch: it sets the batch's state, saves it through DbManager, then logs the
 * step.
 */
using Com.Common;
using Com.Welrivex.Db;

namespace Com.Welrivex.Service
{
    /// <summary>
    /// 主线生产批次的开始与结束
    /// </summary>
    public class MainQtyService
    {
        public void Begin(ProductBatch batch) => SetState(batch, EmBatchState.Begin, "开始生产");

        public void End(ProductBatch batch) => SetState(batch, EmBatchState.End, "结束生产");

        private static void SetState(ProductBatch batch, EmBatchState state, string op)
        {
            // The state is set before UpdateState so the saved row carries the new value.
            batch.State = (int)state;
            DbManager.Batch.UpdateState(batch);
            LogHelper.Info($"批次{batch.Code}{op}");
        }
    }
}
