/*
 * Holds process-wide settings. The program directory comes from the location of this assembly. The
 * PLC, OPC and update addresses and the station are read from appSettings once, when the type is
 * first used, so every key here must be present. The setters change only these properties; nothing
 * here writes back to the config file.
 */
using System;
using System.Configuration;
using System.IO;

namespace Com.Welrivex.Db
{
    /// <summary>
    /// 系统参数，读取自程序目录下配置文件的 appSettings
    /// </summary>
    public static class SysParam
    {
        /// <summary>程序目录</summary>
        public static string AppDir { get; } = Path.GetDirectoryName(typeof(SysParam).Assembly.Location);

        /// <summary>
        /// Opened with the assembly path, so the file read is that assembly's own .config file.
        /// </summary>
        private static readonly KeyValueConfigurationCollection Settings =
            ConfigurationManager.OpenExeConfiguration(typeof(SysParam).Assembly.Location).AppSettings.Settings;

        /// <summary>工位</summary>
        public static EmSysPosition SysPosition { get; set; } =
            (EmSysPosition)Enum.Parse(typeof(EmSysPosition), Settings["SysPosition"].Value);

        /// <summary>底玻镁支线PLC地址</summary>
        public static string BBmPlcIp { get; set; } = Settings["BBmPlcIp"].Value;

        /// <summary>面玻镁支线PLC地址</summary>
        public static string TBmPlcIp { get; set; } = Settings["TBmPlcIp"].Value;

        /// <summary>OPC服务器地址</summary>
        public static string OpcServerUrl { get; set; } = Settings["OpcServerUrl"].Value;

        /// <summary>升级文件地址</summary>
        public static string SysUpdateUrl { get; set; } = Settings["SysUpdateUrl"].Value;

        /// <summary>支线是否开始生产（运行状态）</summary>
        public static bool BBmStart { get; set; }
    }

    /// <summary>
    /// 工位；按钮操作中以设备名称指代同一工位
    /// </summary>
    public enum EmSysPosition
    {
        /// <summary>
        /// Values run 0 to 5 in declaration order.
        /// </summary>
        MainLine,
        BBmLine,
        TBmLine,
        MdLine,
        TopLine,
        YmLine,

        /// <summary>
        /// These aliases share values with the lines above. For example, the setting "TopBBm"
        /// parses to the same value as BBmLine, and comparisons treat the two as equal.
        /// </summary>
        TopBBm = BBmLine,
        TopTBm = TBmLine,
        MdWp = MdLine,
        TopFB = TopLine,
    }

    /// <summary>批次状态</summary>
    public enum EmBatchState
    {
        /// <summary>
        /// Stored as an int in ProductBatch.State: Wait 0, Begin 1, End 2.
        /// </summary>
        Wait,
        Begin,
        End,
    }
}
