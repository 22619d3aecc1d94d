/*
 * Describes the devices and caches the last value read for each item. DeviceBase.Read fetches
 * every item through DeviceManager and stores the results. The getters on the subclasses and on
 * MdCom and BBmOpCom return those cached values, while the setters write straight to the device. A
 * written value shows up only after the next Read. GetBool uses Convert.ToBoolean, so an OPC
 * double such as 1.0 reads as true and 0.0 as false, and an item that has never been read is
 * false.
 */
using System;
using System.Collections.Concurrent;

namespace Com.Welrivex.Device
{
    public enum EmDeviceType { Md, BBm, TBm, Fhj, Ym }

    /// <summary>
    /// 绘图项的显示结果
    /// </summary>
    public class DrawFiledResult
    {
        public bool IsShow { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// 设备：数据项及最近一次读取的值；PlcIndex大于0时在支线PLC上，否则在OPC服务器上
    /// </summary>
    public class DeviceBase
    {
        /// <summary>
        /// A concurrent dictionary because the background thread fills it while the UI thread reads
        /// it.
        /// </summary>
        private readonly ConcurrentDictionary<string, object> _values = new ConcurrentDictionary<string, object>();

        public DeviceBase(string code, EmDeviceType type, int plcIndex, params string[] items)
        {
            Code = code;
            Type = type;
            PlcIndex = plcIndex;
            Items = items;
        }

        public string Code { get; }
        public EmDeviceType Type { get; }
        public int PlcIndex { get; }
        public string[] Items { get; }

        /// <summary>读取全部数据项</summary>
        public void Read()
        {
            // If an item throws partway through, the items read before it keep their new values
            // and the rest keep their old ones.
            foreach (var item in Items)
                _values[item] = DeviceManager.Instance.ReadItem(this, item);
        }

        /// <summary>
        /// Does not touch _values.
        /// </summary>
        public void Write(string item, object value) => DeviceManager.Instance.WriteItem(this, item, value);

        /// <summary>
        /// IsShow is false until the item has been read at least once, and then Value is null.
        /// </summary>
        public DrawFiledResult GetDarwFiledResult(string filedCode) =>
            new DrawFiledResult { IsShow = _values.TryGetValue(filedCode, out var value), Value = value };

        /// <summary>最近读取的值的文字，未读取时为--</summary>
        public string GetValueText(string item) => _values.TryGetValue(item, out var value) ? value.ToString() : "--";

        /// <summary>最近读取的值，未读取时为false</summary>
        public bool GetBool(string item) => _values.TryGetValue(item, out var value) && Convert.ToBoolean(value);
    }

    /// <summary>
    /// 码垛机（热压机）
    /// </summary>
    public class MdDevice : DeviceBase
    {
        /// <summary>
        /// These item names become OPC node ids, such as Md.C02_HotStop, because PlcIndex is 0.
        /// </summary>
        public MdDevice() : base("Md", EmDeviceType.Md, 0, "C00_Pasue", "C10_ErrorRset", "C02_HotStop", "Height")
        {
            MdCom = new MdCom(this);
        }

        public MdCom MdCom { get; }

        /// <summary>启停热压机：stop为true时停止</summary>
        public void OpHotMachine(bool stop) => Write("C02_HotStop", stop);
    }

    public class MdCom
    {
        private readonly MdDevice _device;

        public MdCom(MdDevice device) { _device = device; }

        /// <summary>暂停进料（最近读取的值）</summary>
        public bool C00_Pasue => _device.GetBool("C00_Pasue");

        /// <summary>
        /// Writes to the device only. The getter above keeps returning the cached value until the
        /// next Read.
        /// </summary>
        public void SetC00_Pasue(bool value) => _device.Write("C00_Pasue", value);

        /// <summary>报警复位</summary>
        public bool C10_ErrorRset
        {
            get => _device.GetBool("C10_ErrorRset");
            set => _device.Write("C10_ErrorRset", value);
        }
    }

    /// <summary>
    /// 玻镁板支线设备（底玻镁、面玻镁）
    /// </summary>
    public class BBmDevice : DeviceBase
    {
        /// <summary>
        /// C01_Start is compared and written by the background PLC thread to follow
        /// SysParam.BBmStart.
        /// </summary>
        public BBmDevice(string code, EmDeviceType type, int plcIndex)
            : base(code, type, plcIndex, "C01_Start", "C05_GloableReset", "Count", "Length")
        {
            OpCom = new BBmOpCom(this);
        }

        public BBmOpCom OpCom { get; }
    }

    public class BBmOpCom
    {
        private readonly BBmDevice _device;

        public BBmOpCom(BBmDevice device) { _device = device; }

        /// <summary>全局复位</summary>
        public void SetC05_GloableReset(bool value) => _device.Write("C05_GloableReset", value);
    }

    /// <summary>
    /// 翻板机
    /// </summary>
    public class FhjDevice : DeviceBase
    {
        /// <summary>
        /// Uses PlcIndex 0, so both flip-plate machines are read and written over OPC.
        /// </summary>
        public FhjDevice(string code) : base(code, EmDeviceType.Fhj, 0, "ErrReset", "FbForceReset", "Count") { }

        /// <summary>报警复位</summary>
        public bool ErrReset
        {
            get => GetBool("ErrReset");
            set => Write("ErrReset", value);
        }

        /// <summary>强制复位</summary>
        public bool FbForceReset
        {
            get => GetBool("FbForceReset");
            set => Write("FbForceReset", value);
        }
    }
}
