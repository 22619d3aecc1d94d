/*
 * Runs two endless background loops, each started once and paced by a 200 ms sleep. One reads
 * every OPC device while the OPC server is connected. The other reads the station's branch-line
 * PLC device, keeps its start flag in line with SysParam.BBmStart, and retries the connection when
 * it drops. An exception in one pass is logged, and the loop goes on.
 */
using System;
using System.Linq;
using System.Threading;
using Com.Common;
using Com.Welrivex.Db;
using Com.Welrivex.Device;

namespace Com.Welrivex.Handler
{
    /// <summary>
    /// 后台读写线程
    /// </summary>
    public static class ThreadManager
    {
        private const int Interval = 200;
        private static readonly object Lock = new object();
        private static Thread _mainOpThread;
        private static Thread _bbmLengthThread;

        /// <summary>启动主线设备（OPC）的读取线程，只启动一次</summary>
        public static void AwakeMainOpThread() => Awake(ref _mainOpThread, MainOp, "主线设备读取");

        /// <summary>启动支线PLC的读写线程，只启动一次</summary>
        public static void AwakeBbmLengthThread() => Awake(ref _bbmLengthThread, BbmLength, "支线PLC读写");

        private static void Awake(ref Thread thread, Action work, string name)
        {
            lock (Lock)
            {
                // The lock together with this check makes repeated calls start only one thread per
                // slot.
                if (thread != null) return;
                thread = new Thread(() =>
                {
                    while (true)
                    {
                        try
                        {
                            work();
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error($"{name}异常，{ex.Message}");
                        }
                        // The sleep runs after failures too, so a failing pass repeats at most
                        // about every 200 ms.
                        Thread.Sleep(Interval);
                    }
                }) { IsBackground = true, Name = name };
                thread.Start();
            }
        }

        private static void MainOp()
        {
            var manager = DeviceManager.Instance;
            // Skips the whole pass while OPC is down, so cached values keep their last readings.
            if (!manager.OpcConnection) return;
            // Only PlcIndex 0 devices: Md, TopFhj, TBmFhj and Ym.
            foreach (var device in manager.AllDevices.Where(x => x.PlcIndex == 0))
                device.Read();
        }

        // 读取本工位的支线设备，开始生产状态不同时写入；断线30秒后重连
        private static void BbmLength()
        {
            var manager = DeviceManager.Instance;
            // TopTBm equals TBmLine, so that setting also selects TBm. Every other position uses
            // BBm.
            var device = SysParam.SysPosition == EmSysPosition.TBmLine ? manager.TBm : manager.BBm;
            if (manager.PlcConnection(device.PlcIndex))
            {
                device.Read();
                // A write happens only when the value just read differs from the wanted state.
                if (device.GetBool("C01_Start") != SysParam.BBmStart)
                    device.Write("C01_Start", SysParam.BBmStart);
                return;
            }

            var param = manager.GetPlcParam(device.PlcIndex);
            // Example: a failed attempt stamps time t, and the next attempt happens on the first
            // pass after t + 30 s. With no registered parameters, no attempt is made.
            if (param != null && DateTime.Now.Subtract(param.LastDicConnectTime).TotalSeconds > 30)
                manager.InitPlcClinet(param);
        }
    }
}
