/*
 * RefreshData queries the database each time and keeps the newest batch, which is null when the
 * table is empty.
 */
using Com.Welrivex.Db;

namespace Com.Welrivex.Device
{
    /// <summary>
    /// 当前生产批次
    /// </summary>
    public class ProductBatchVm
    {
        /// <summary>最新的批次，没有时为null</summary>
        public ProductBatch CurBatch { get; private set; }

        public void RefreshData() => CurBatch = DbManager.Batch.GetNewest();
    }
}
