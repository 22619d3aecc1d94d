using System;
using System.Configuration;

namespace Com.Welrivex.Db
{
    /// <summary>
    /// 系统参数，读取自配置文件 appSettings
    /// </summary>
    public static class SysParam
    {
        /// <summary>工位</summary>
        public static EmSysPosition SysPosition { get; set; } =
            (EmSysPosition)Enum.Parse(typeof(EmSysPosition), ConfigurationManager.AppSettings["SysPosition"]);

        /// <summary>底玻镁支线PLC地址</summary>
        public static string BBmPlcIp { get; set; } = ConfigurationManager.AppSettings["BBmPlcIp"];

        /// <summary>面玻镁支线PLC地址</summary>
        public static string TBmPlcIp { get; set; } = ConfigurationManager.AppSettings["TBmPlcIp"];

        /// <summary>OPC服务器地址</summary>
        public static string OpcServerUrl { get; set; } = ConfigurationManager.AppSettings["OpcServerUrl"];

        /// <summary>升级文件地址</summary>
        public static string SysUpdateUrl { get; set; } = ConfigurationManager.AppSettings["SysUpdateUrl"];

        /// <summary>支线是否开始生产（运行状态）</summary>
        public static bool BBmStart { get; set; }
    }

    /// <summary>
    /// 工位；按钮操作中以设备名称指代同一工位
    /// </summary>
    public enum EmSysPosition
    {
        MainLine,
        BBmLine,
        TBmLine,
        MdLine,
        TopLine,
        YmLine,

        TopBBm = BBmLine,
        TopTBm = TBmLine,
        MdWp = MdLine,
        TopFB = TopLine,
    }

    /// <summary>批次状态</summary>
    public enum EmBatchState
    {
        Wait,
        Begin,
        End,
    }
}
