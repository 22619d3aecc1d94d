/*
 * Single shared entry point for device I/O. Items on a device whose PlcIndex is above 0 go to the
 * S7 PLC registered under that index, with addresses looked up in that PLC's PlcItemDic. All other
 * items go to OPC UA nodes named after the device code. Both PLC dictionaries are guarded by the
 * same lock because the background threads reconnect PLCs while other code reads them.
 * InitOpClinet must run before any OPC access.
 */
using System;
using System.Collections.Generic;
using Com.Common;
using Com.Welrivex.Db;
using OpcUaHelper;
using S7.Net;

namespace Com.Welrivex.Device
{
    /// <summary>
    /// 设备管理：支线S7 PLC、主线OPC服务器及其上的设备
    /// </summary>
    public class DeviceManager
    {
        public const int BBmPlcIndex = 1;
        public const int TBmPlcIndex = 2;

        private readonly Dictionary<int, PlcConnectParam> _plcParams = new Dictionary<int, PlcConnectParam>();
        private readonly Dictionary<int, Plc> _plcs = new Dictionary<int, Plc>();
        private OpcUaClient _opc;

        public static DeviceManager Instance { get; } = new DeviceManager();

        private DeviceManager()
        {
            // Property initializers run before this constructor body, so every device is already
            // created when the list is built.
            AllDevices = new List<DeviceBase> { Md, BBm, TBm, TopFhj, TBmFhj, Ym };
        }

        public MdDevice Md { get; } = new MdDevice();
        public BBmDevice BBm { get; } = new BBmDevice("BBm", EmDeviceType.BBm, BBmPlcIndex);
        public BBmDevice TBm { get; } = new BBmDevice("TBm", EmDeviceType.TBm, TBmPlcIndex);
        /// <summary>上面板翻板机</summary>
        public FhjDevice TopFhj { get; } = new FhjDevice("TopFhj");
        /// <summary>面玻镁翻板机</summary>
        public FhjDevice TBmFhj { get; } = new FhjDevice("TBmFhj");
        /// <summary>岩棉支线</summary>
        public DeviceBase Ym { get; } = new DeviceBase("Ym", EmDeviceType.Ym, 0, "Count", "AxisPos");
        public List<DeviceBase> AllDevices { get; }

        /// <summary>生产批次</summary>
        public ProductBatchVm Batch { get; } = new ProductBatchVm();

        public bool OpcConnection => _opc != null && _opc.Connected;

        /// <summary>创建并连接支线PLC，连接失败记录日志</summary>
        public void InitPlcClinet(PlcConnectParam param)
        {
            // Stamped before the attempt, so the reconnect timer in ThreadManager counts from this
            // try whether it succeeds or fails.
            param.LastDicConnectTime = DateTime.Now;
            var plc = new Plc((CpuType)Enum.Parse(typeof(CpuType), param.Cup), param.Ip, param.Rack, param.Slot);
            lock (_plcs)
            {
                // The new Plc is registered before Open, so a failed connection still leaves an
                // entry. PlcConnection then reports false and the parameters stay available for
                // the next retry.
                _plcParams[param.PlcIndex] = param;
                _plcs[param.PlcIndex] = plc;
            }
            try
            {
                plc.Open();
                LogHelper.Info($"连接PLC{param.PlcIndex}（{param.Ip}）成功");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"连接PLC{param.PlcIndex}（{param.Ip}）失败，{ex.Message}");
            }
        }

        public PlcConnectParam GetPlcParam(int index)
        {
            lock (_plcs) return _plcParams.TryGetValue(index, out var param) ? param : null;
        }

        public bool PlcConnection(int index)
        {
            lock (_plcs) return _plcs.TryGetValue(index, out var plc) && plc.IsConnected;
        }

        /// <summary>创建OPC客户端并连接</summary>
        public void InitOpClinet()
        {
            _opc = new OpcUaClient();
            ReConnectOpc();
        }

        /// <summary>
        /// Uses _opc directly, so InitOpClinet must have created the client. A failure is only
        /// logged, and OpcConnection stays false.
        /// </summary>
        public void ReConnectOpc()
        {
            try
            {
                _opc.ConnectServer(SysParam.OpcServerUrl);
                LogHelper.Info($"连接OPC服务器（{SysParam.OpcServerUrl}）成功");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"连接OPC服务器（{SysParam.OpcServerUrl}）失败，{ex.Message}");
            }
        }

        /// <summary>
        /// PLC items are read by the address that PlcItemDic gives for the item name. A name that
        /// is not in the dictionary throws. OPC items are always read as double.
        /// </summary>
        internal object ReadItem(DeviceBase device, string item) => device.PlcIndex > 0
            ? GetPlc(device.PlcIndex).Read(GetPlcParam(device.PlcIndex).PlcItemDic[item])
            : Opc.ReadNode<double>(NodeId(device, item));

        internal void WriteItem(DeviceBase device, string item, object value)
        {
            if (device.PlcIndex > 0)
                GetPlc(device.PlcIndex).Write(GetPlcParam(device.PlcIndex).PlcItemDic[item], value);
            else
                Opc.WriteNode(NodeId(device, item), value);
        }

        /// <summary>
        /// Example: device Md with item Height gives "ns=2;s=Md.Height".
        /// </summary>
        private static string NodeId(DeviceBase device, string item) => $"ns=2;s={device.Code}.{item}";

        /// <summary>
        /// Throws if InitOpClinet has not run yet.
        /// </summary>
        private OpcUaClient Opc => _opc ?? throw new InvalidOperationException("OPC客户端未初始化");

        private Plc GetPlc(int index)
        {
            lock (_plcs)
                return _plcs.TryGetValue(index, out var plc) ? plc : throw new InvalidOperationException($"PLC{index}未初始化");
        }
    }
}
