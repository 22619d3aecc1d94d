/*
 * Lists every batch from DbManager once when the form opens, one row each, with states turned into
 * names by StateName, which OpMainDbQtyOpForm also uses.
 */
using System.Windows.Forms;
using Com.Welrivex.Db;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 信息查询界面：生产批次列表
    /// </summary>
    public partial class QueryForm : UIForm
    {
        /// <summary>
        /// StateName indexes this array directly: states 0, 1 and 2 give these names, and any other
        /// value throws IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] StateNames = { "待生产", "生产中", "已完成" };

        public QueryForm()
        {
            InitializeComponent();
            foreach (var batch in DbManager.Batch.GetList())
            {
                lvBatch.Items.Add(new ListViewItem(new[]
                {
                    batch.Id.ToString(), batch.Code, batch.PlanQty.ToString(), StateName(batch.State), batch.CreateTime.ToString("yyyy-MM-dd HH:mm:ss")
                }));
            }
        }

        /// <summary>批次状态的名称</summary>
        public static string StateName(int state) => StateNames[state];
    }
}
