namespace Com.DrawUI
{
    /// <summary>
    /// 绘图控件取数与操作的接口
    /// </summary>
    public interface IDrawDescribeTool
    {
        /// <summary>取设备某项的当前值，isShow为false时不显示</summary>
        object GetDescribeVaule(string devicecode, string filedcode, ref bool isShow);

        /// <summary>复位设备</summary>
        void DoReset(string deviceCode);
    }
}
