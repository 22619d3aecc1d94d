/*
 * Holds the connection settings for each branch-line S7 PLC and loads the item configuration from
 * XML. Each helper reads its file once, on first use of PlcItemList, through Lazy. Load keys items
 * by NodeId, so two entries with the same NodeId make the load throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Com.Welrivex.Db;

namespace Com.Welrivex.Device
{
    /// <summary>
    /// 支线PLC连接参数
    /// </summary>
    public class PlcConnectParam
    {
        /// <summary>
        /// The key under which DeviceManager stores this PLC; it matches DeviceBase.PlcIndex.
        /// </summary>
        public int PlcIndex { get; set; }
        public string Ip { get; set; }
        /// <summary>CPU型号，如S71200</summary>
        public string Cup { get; set; }
        public short Rack { get; set; }
        public short Slot { get; set; }
        /// <summary>上次连接的时间</summary>
        public DateTime LastDicConnectTime { get; set; }
        /// <summary>数据项名称 -> PLC地址</summary>
        public Dictionary<string, string> PlcItemDic { get; set; }
    }

    /// <summary>
    /// PLC数据项配置
    /// </summary>
    public class PlcItemConfigVm
    {
        /// <summary>
        /// Read from the ItemName attribute of each Item element; a missing attribute leaves null.
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>PLC地址</summary>
        public string NodeId { get; set; }

        /// <summary>读取程序目录下的数据项配置文件，按地址索引</summary>
        public static Dictionary<string, PlcItemConfigVm> Load(string file) =>
            XDocument.Load(Path.Combine(SysParam.AppDir, file)).Root.Elements("Item")
                .Select(x => new PlcItemConfigVm { ItemName = (string)x.Attribute("ItemName"), NodeId = (string)x.Attribute("NodeId") })
                .ToDictionary(x => x.NodeId);
    }

    /// <summary>底玻镁支线PLC数据项</summary>
    public static class PlcItemBBmHelper
    {
        /// <summary>
        /// The file is read on first access and the result is reused afterwards. Lazy's default
        /// mode lets only one thread run the loader.
        /// </summary>
        private static readonly Lazy<Dictionary<string, PlcItemConfigVm>> Items =
            new Lazy<Dictionary<string, PlcItemConfigVm>>(() => PlcItemConfigVm.Load("xml/plcitem/BBmPlcItem.xml"));

        public static Dictionary<string, PlcItemConfigVm> PlcItemList => Items.Value;
    }

    /// <summary>面玻镁支线PLC数据项</summary>
    public static class PlcItemTBmHelper
    {
        /// <summary>
        /// Same pattern as PlcItemBBmHelper, reading its own file.
        /// </summary>
        private static readonly Lazy<Dictionary<string, PlcItemConfigVm>> Items =
            new Lazy<Dictionary<string, PlcItemConfigVm>>(() => PlcItemConfigVm.Load("xml/plcitem/TBmPlcItem.xml"));

        public static Dictionary<string, PlcItemConfigVm> PlcItemList => Items.Value;
    }
}
