/*
 * Hosts the main window of a production-line control program. At load it prepares the parameter
 * file, the ID generator and the auto-updater, then builds tab pages, a button panel and device
 * connections according to SysParam.SysPosition. SetMonitor must run before InitPanelBtn and
 * InitOp, because it creates the position-specific controls and the draw tool that the later steps
 * and the timer use. A 250 ms timer then polls DeviceManager to light the PLC lamps, retries the
 * OPC link at most every 30 seconds and asks each created overlay control to refresh. Confirming
 * the close kills the whole process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AutoUpdaterDotNET;
using Com.Common;
using Com.ControlEx;
using Com.Welrivex.Db;
using Com.Welrivex.Device;
using Com.Welrivex.Handler;
using Com.Welrivex.View;
using Com.DrawUI;
using Yitter.IdGenerator;

namespace Com.Welrivex.MainForm
{
    public partial class MainForm : Sunny.UI.UIForm
    {
        /// <summary>
        /// Created in the constructor and disposed by the designer's Dispose override; StyleManager
        /// is registered in it, so the style manager is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Sunny.UI.UITabControl tbc;
        private Sunny.UI.UILight lgPlc;
        private Sunny.UI.UILabel lblMainPlc;
        private Sunny.UI.UILabel lblSubPlc;
        private Sunny.UI.UILight lgSubPlc;
        private Sunny.UI.UISymbolButton btnUpdateSys;

        /// <summary>
        /// Applies the Blue UI style to the form; it is built in the constructor with components as
        /// its container.
        /// </summary>
        private Sunny.UI.UIStyleManager StyleManager;
        // 主界面定时刷新的组件
        private Timer _timer;
        // 绘图工具
        private DrawDescribelTool _drawTool;
        // 底玻镁组件
        private BBmCountOpControl bbmCountCtl;
        // 码垛线组件
        private MdHeightAddControl mdHeightCtl;
        // 上面板组件
        private TopCountOpControl topCountCtl;
        // 岩棉支线组件
        private YmOpControl ymOpCtl;
        // 岩棉支线伺服组件
        private YmRwlAxisCompentControl ymAxisCtl;
        // 按钮组件
        private PanelBtnBaseControl panelBtn;
        // 上次链接PLC的时间
        private DateTime _lastConnectPlcDate;

        public MainForm()
        {
            // Must exist before the style manager is built, since the manager takes it as its
            // container.
            components = new System.ComponentModel.Container();
            StyleManager = new Sunny.UI.UIStyleManager(components)
            {
                Style = Sunny.UI.UIStyle.Blue
            };

            InitializeComponent();

            // Because the width is held at 1360 or more, OnResize's Width > 1360 test picks the
            // compact layout only when the form is exactly at its minimum width.
            MinimumSize = new Size(1360, 960);
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // The wait form stays up until the finally block hides it, whether loading
                // succeeds or fails.
                ShowWaitForm("系统正在启动中，请稍等.......");

                // 初始化参数
                ParamJsonRepo.EnsureFile();
                // 检查是否存在底玻镁打包延时的配置项，没有的话，添加默认配置项
                if (!ParamJsonRepo.TryGetValue("BBM_DelayTime_Key", out BBM_DelayTimeParam delayParm))
                {
                    // A missing key gets a default BBM_DelayTimeParam saved, so later reads find
                    // it. An existing value is left untouched.
                    delayParm = new BBM_DelayTimeParam();
                    ParamJsonRepo.SetValue("BBM_DelayTime_Key", delayParm);
                }

                // Worker ID 1 with a 5-bit worker field, which allows worker IDs from 0 to 31.
                var options = new IdGeneratorOptions(1)
                {
                    // 机器码位长设为5
                    WorkerIdBitLength = 5
                };
                // Registers the options globally with YitIdHelper, so later ID calls share this
                // generator.
                YitIdHelper.SetIdGenerator(options);

                // 设置软件名称和版本
                var version = Assembly.GetEntryAssembly();
                this.Text = $"示例净化板生产控制系统V{version.GetName().Version}";
                // Both cultures are set to the specific culture created from zh, but only on the
                // current (UI) thread. Other threads keep their own culture.
                System.Threading.Thread.CurrentThread.CurrentCulture =
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("zh");
                // Lets the user postpone an update prompt. With the next two lines a postponement
                // lasts 1 minute, and update errors are reported to the user.
                AutoUpdater.LetUserSelectRemindLater = true;
                AutoUpdater.RemindLaterTimeSpan = RemindLaterFormat.Minutes;
                AutoUpdater.RemindLaterAt = 1;
                AutoUpdater.ReportErrors = true;

                // 初始化界面
                SetMonitor();

                // Runs after SetMonitor because it needs the panelBtn and _drawTool that
                // SetMonitor creates.
                InitPanelBtn();

                // Starts the device clients and background threads and stamps _lastConnectPlcDate,
                // so it must come before the timer starts.
                InitOp();

                // Created and started last, so the first tick finds the controls and connections
                // already set up. If anything above throws, the timer is never created and no
                // periodic refresh happens.
                _timer = new Timer() { Interval = 250 };
                _timer.Tick += _timer_Tick;
                _timer.Start();

                LogHelper.Info("系统初始化成功");
            }
            catch (Exception ex)
            {
                // 界面长时间不动黑屏了 加上关闭遮罩避免无限等待遮罩
                HideWaitForm();

                // The failure is logged and shown to the user. Startup is not retried, and the
                // form still opens.
                var errMsg = "主窗体加载异常，" + ex.Message;
                LogHelper.Error(errMsg);
                ShowErrorDialog(errMsg, false);
            }
            finally
            {
                // Runs on both paths. It hides the wait form, maximizes the window and calls
                // base.OnLoad, so Load event subscribers still run when initialisation failed.
                HideWaitForm();
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
                base.OnLoad(e);
            }

        }

        /// <summary>
        /// Repositions only the overlay controls created for the current position, using a wider
        /// layout when the form is wider than 1360 pixels. Example: at Width 1920, mdHeightCtl.Left
        /// = 1920 - 250 - 150 = 1520; at Width 1360 it is 1360 - 220 - 50 = 1090. The other three
        /// controls use fixed left positions.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // These fields stay null until SetMonitor creates them, and each position creates only
            // its own overlays, so every block needs its null check.
            if (this.mdHeightCtl != null)
            {
                if (this.Width > 1360)
                {
                    this.mdHeightCtl.Top = 500;
                    this.mdHeightCtl.Width = 250;
                    this.mdHeightCtl.Height = 330;
                    this.mdHeightCtl.Left = this.Width - this.mdHeightCtl.Width - 150;
                }
                else
                {
                    this.mdHeightCtl.Top = 475;
                    this.mdHeightCtl.Width = 220;
                    this.mdHeightCtl.Height = 330;
                    this.mdHeightCtl.Left = this.Width - this.mdHeightCtl.Width - 50;
                }
            }

            if (this.bbmCountCtl != null)
            {
                if (this.Width > 1360)
                {
                    this.bbmCountCtl.Top = 15;
                    this.bbmCountCtl.Width = 180;
                    this.bbmCountCtl.Height = 300;
                    this.bbmCountCtl.Left = 15;
                }
                else
                {
                    this.bbmCountCtl.Top = 15;
                    this.bbmCountCtl.Width = 160;
                    this.bbmCountCtl.Height = 220;
                    this.bbmCountCtl.Left = 15;
                }
            }

            if (this.topCountCtl != null)
            {
                if (this.Width > 1360)
                {
                    this.topCountCtl.Top = 20;
                    this.topCountCtl.Width = 220;
                    this.topCountCtl.Height = 245;
                    this.topCountCtl.Left = 300;
                }
                else
                {
                    this.topCountCtl.Top = 20;
                    this.topCountCtl.Width = 160;
                    this.topCountCtl.Height = 160;
                    this.topCountCtl.Left = 230;
                }
            }

            // In the wide layout ymOpCtl keeps the same 250x230 size and only moves, from Top 405
            // and Left 700 to Top 445 and Left 955.
            if (this.ymOpCtl != null)
            {
                if (this.Width > 1360)
                {
                    this.ymOpCtl.Top = 445;
                    this.ymOpCtl.Left = 955;
                    this.ymOpCtl.Width = 250;
                    this.ymOpCtl.Height = 230;
                }
                else
                {
                    this.ymOpCtl.Top = 405;
                    this.ymOpCtl.Width = 250;
                    this.ymOpCtl.Height = 230;
                    this.ymOpCtl.Left = 700;
                }
            }

            base.OnResize(e);
        }

        /// <summary>
        /// 主界面定时器刷新数据
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            // Any exception is caught and logged per tick, so one failing read does not stop the
            // timer. At 250 ms, a failure that persists logs about four entries a second.
            try
            {
                // PLC链接状态
                if (SysParam.SysPosition == EmSysPosition.BBmLine)
                {
                    // The BBm and TBm positions show their sub-line PLC state on lgSubPlc, the
                    // lamp that SetMonitor made visible for them. YmLine instead uses ymAxisCtl,
                    // which exists because YmLine falls into SetMonitor's final else branch.
                    if (DeviceManager.Instance.PlcConnection(DeviceManager.BBmPlcIndex))
                    {
                        lgSubPlc.State = Sunny.UI.UILightState.On;
                    }
                    else
                    {
                        lgSubPlc.State = Sunny.UI.UILightState.Off;
                    }
                }
                else if (SysParam.SysPosition == EmSysPosition.TBmLine)
                {
                    var plcItemVm = DeviceManager.Instance.TBm; // 这里为了初始化Plc项
                    if (DeviceManager.Instance.PlcConnection(DeviceManager.TBmPlcIndex))
                    {
                        lgSubPlc.State = Sunny.UI.UILightState.On;
                    }
                    else
                    {
                        lgSubPlc.State = Sunny.UI.UILightState.Off;
                    }
                }
                else if (SysParam.SysPosition == EmSysPosition.YmLine)
                {
                    // 检查岩棉支线设备链接
                    this.ymAxisCtl.SetYmDeviceStatus();
                }

                // lgPlc reflects the OPC connection for every position, not a PLC index.
                if (DeviceManager.Instance.OpcConnection)
                {
                    lgPlc.State = Sunny.UI.UILightState.On;
                }
                else
                {
                    lgPlc.State = Sunny.UI.UILightState.Off;
                    // 断线重连
                    if (DateTime.Now.Subtract(_lastConnectPlcDate).TotalSeconds > 30)
                    {
                        // The timestamp is updated before reconnecting, so a slow or throwing
                        // ReConnectOpc still waits another 30 seconds. With 250 ms ticks that is
                        // at most one attempt every 120 ticks or so.
                        _lastConnectPlcDate = DateTime.Now;
                        DeviceManager.Instance.ReConnectOpc();
                    }
                }

                // Each overlay refreshes only if SetMonitor created it for this position.
                if (this.bbmCountCtl != null)
                {
                    this.bbmCountCtl.SetValue();
                }

                if (this.mdHeightCtl != null)
                {
                    this.mdHeightCtl.SetValue();
                }

                if (this.topCountCtl != null)
                {
                    this.topCountCtl.SetValue();
                }

                if (this.ymOpCtl != null)
                {
                    this.ymOpCtl.SetValue();
                }

                if (this.panelBtn != null)
                {
                    // The button panel restyles itself on every tick.
                    this.panelBtn.SetBtnStyle();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("主界面定时刷新状态异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 绘图控件的设置
        /// </summary>
        private void SetMonitor()
        {
            // Created first. The first monitor page and the button panel's click handler share
            // this tool, while the Ym page in the main-line branch gets its own.
            _drawTool = new DrawDescribelTool(this);
            Sunny.UI.UIPage page;
            MonitorControl drawMonitor;
            //创建主生产线监控控件
            string picPath;
            string xmlConfig;
            // Every monitor page uses this same refresh interval of 150, passed to SetRefreshTime.
            var refreshInterval = 150;

            // Each position gets its own panelBtn subtype, a MonitorControl built from a
            // background bitmap and an XML draw config, and for some positions an overlay control
            // inside the monitor. Any position not matched below, including YmLine, gets the
            // main-line pages.
            if (SysParam.SysPosition == EmSysPosition.MdLine)
            {
                // Only BBm and TBm show the sub-PLC label and lamp, which start hidden in the
                // designer.
                this.SetLgSubPlcState(false);
                this.panelBtn = new MdPanelBtnControl();

                picPath = "pic/background_Md.bmp";
                xmlConfig = "xml/drawconfig/MdDrawConfigBus.xml";
                drawMonitor = new MonitorControl(_drawTool, picPath, xmlConfig)
                {
                    Dock = DockStyle.Fill
                };
                drawMonitor.SetRefreshTime(refreshInterval);
                // The overlay is added to the monitor's own Controls, so it sits on top of the
                // filled monitor. OnResize sets its position and size.
                this.mdHeightCtl = new MdHeightAddControl(this);
                this.mdHeightCtl.TabIndex = 0;
                drawMonitor.Controls.Add(this.mdHeightCtl);

                page = new Sunny.UI.UIPage();
                page.Controls.Add(drawMonitor);
                page.Text = "码垛线";
                tbc.AddPage(page);
            }
            else if (SysParam.SysPosition == EmSysPosition.TopLine)
            {
                this.SetLgSubPlcState(false);
                this.panelBtn = new TopPanelBtnControl();

                picPath = "pic/background_Top.bmp";
                xmlConfig = "xml/drawconfig/TopDrawConfigBus.xml";
                drawMonitor = new MonitorControl(_drawTool, picPath, xmlConfig)
                {
                    Dock = DockStyle.Fill
                };
                drawMonitor.SetRefreshTime(refreshInterval);
                this.topCountCtl = new TopCountOpControl(this);
                this.topCountCtl.TabIndex = 0;
                drawMonitor.Controls.Add(this.topCountCtl);

                page = new Sunny.UI.UIPage();
                page.Controls.Add(drawMonitor);
                page.Text = "上面板支线";
                tbc.AddPage(page);
            }
            else if (SysParam.SysPosition == EmSysPosition.TBmLine)
            {
                SetLgSubPlcState(true);

                this.panelBtn = new TBmPanelBtnControl();

                picPath = "pic/background_TBm.bmp";
                xmlConfig = "xml/drawconfig/TBmDrawConfigBus.xml";
                drawMonitor = new MonitorControl(_drawTool, picPath, xmlConfig)
                {
                    Dock = DockStyle.Fill
                };
                drawMonitor.SetRefreshTime(refreshInterval);

                page = new Sunny.UI.UIPage();
                page.Controls.Add(drawMonitor);
                page.Text = "面玻镁板支线";
                tbc.AddPage(page);
            }
            else if (SysParam.SysPosition == EmSysPosition.BBmLine)
            {
                SetLgSubPlcState(true);

                this.panelBtn = new BBmPanelBtnControl();

                // 底玻镁线控件
                picPath = "pic/background_BBm.bmp";
                xmlConfig = "xml/drawconfig/BBmDrawConfigBus.xml";
                drawMonitor = new MonitorControl(_drawTool, picPath, xmlConfig)
                {
                    Dock = DockStyle.Fill
                };
                drawMonitor.SetRefreshTime(refreshInterval);

                this.bbmCountCtl = new BBmCountOpControl(this);
                this.bbmCountCtl.TabIndex = 0;
                drawMonitor.Controls.Add(this.bbmCountCtl);

                page = new Sunny.UI.UIPage();
                page.Controls.Add(drawMonitor);
                page.Text = "底玻镁板支线";
                tbc.AddPage(page);
            }
            else
            {
                // 主控画面    
                this.SetLgSubPlcState(false);
                this.panelBtn = new MainPanelBtnControl();

                picPath = "pic/background.bmp";
                xmlConfig = "xml/drawconfig/DrawConfigBus.xml";
                drawMonitor = new MonitorControl(_drawTool, picPath, xmlConfig)
                {
                    Dock = DockStyle.Fill
                };
                drawMonitor.SetRefreshTime(refreshInterval);

                page = new Sunny.UI.UIPage();
                page.Controls.Add(drawMonitor);
                page.Text = "主线";
                tbc.AddPage(page);

                // 岩棉支线控件
                picPath = "pic/background_Ym.bmp";
                xmlConfig = "xml/drawconfig/YmDrawConfigBus.xml";
                // A separate DrawDescribelTool keeps this page's drawing apart from _drawTool,
                // which InitPanelBtn wires to the button panel.
                drawMonitor = new MonitorControl(new DrawDescribelTool(this), picPath, xmlConfig)
                {
                    Dock = DockStyle.Fill
                };
                drawMonitor.SetRefreshTime(refreshInterval);
                this.ymOpCtl = new YmOpControl(this);
                this.ymOpCtl.TabIndex = 0;
                drawMonitor.Controls.Add(this.ymOpCtl);

                page = new Sunny.UI.UIPage();
                page.Controls.Add(drawMonitor);
                page.Text = "岩棉支线";
                tbc.AddPage(page);

                // ymAxisCtl is created only here, and _timer_Tick relies on it for the YmLine
                // position.
                this.ymAxisCtl = new YmRwlAxisCompentControl(this);
                this.ymAxisCtl.Dock = DockStyle.Fill;
                page = new Sunny.UI.UIPage();
                page.Controls.Add(this.ymAxisCtl);
                page.Text = "岩棉支线伺服轴";
                tbc.AddPage(page);
            }

            // 日志
            var logCtl = new LogListView();
            // The log page is added after every branch, so it is always the last tab.
            logCtl.Dock = DockStyle.Fill;
            page = new Sunny.UI.UIPage();
            page.Controls.Add(logCtl);
            page.Text = "日志";
            tbc.AddPage(page);
        }

        /// <summary>
        /// 初始化按钮组件
        /// </summary>
        private void InitPanelBtn()
        {
            // Every SetMonitor branch assigns panelBtn, so this return only matters if SetMonitor
            // has not run.
            if (this.panelBtn == null) { return; }

            // 开始全部按钮
            Controls.Add(this.panelBtn);
            Point point = new Point();
            point.Y = this.lgSubPlc.Location.Y;
            // Places the panel to the right of the sub-PLC lamp even when that lamp is hidden.
            // With the designer's lamp at (182, 40) and width 31, the panel goes to (244, 40).
            point.X = this.lgSubPlc.Location.X + 2 * this.lgSubPlc.Width;
            this.panelBtn.Location = point;
            this.panelBtn.Visible = true;
            // Clicks are routed to the BtnClickOp of _drawTool, the tool of the first monitor
            // page.
            this.panelBtn.OnBtnClick += this._drawTool.BtnClickOp.OnMainButtonClick;
        }

        /// <summary>
        /// 如果是支线，则需要SubPlc状态
        /// </summary>
        private void SetLgSubPlcState(bool state)
        {
            this.lblSubPlc.Visible = state;
            this.lgSubPlc.Visible = state;
        }

        // 初始化客户端
        private void InitOp()
        {
            // The sub-line positions build a PlcConnectParam from SysParam's IP, with fixed rack 0
            // and slot 1, plus a map from item name to node ID. The other positions only start the
            // shared clients.
            if (SysParam.SysPosition == EmSysPosition.BBmLine)
            {
                // 底玻镁
                // 初始化支线PLC链接
                var plcItemInfo = new PlcConnectParam();
                plcItemInfo.PlcIndex = DeviceManager.BBmPlcIndex;
                plcItemInfo.Ip = SysParam.BBmPlcIp;
                plcItemInfo.Cup = "S71200";
                plcItemInfo.Rack = 0;
                plcItemInfo.Slot = 1;
                plcItemInfo.LastDicConnectTime = DateTime.Now;
                plcItemInfo.PlcItemDic = new System.Collections.Generic.Dictionary<string, string>();

                foreach (var plcItemConfigVm in PlcItemBBmHelper.PlcItemList.Values)
                {
                    // A duplicate item name is logged and skipped, so the first entry's NodeId is
                    // kept. For example, two entries named A with nodes N1 and N2 leave A mapped
                    // to N1.
                    if (plcItemInfo.PlcItemDic.ContainsKey(plcItemConfigVm.ItemName))
                    {
                        LogHelper.Error($"底玻镁支线PLC存在itemName:{plcItemConfigVm.ItemName}的数据项");
                    }
                    else
                    {
                        plcItemInfo.PlcItemDic.Add(plcItemConfigVm.ItemName, plcItemConfigVm.NodeId);
                    }
                }

                // Here the PLC client is set up before AwakeBbmLengthThread, with InitOpClinet
                // last. The TBm branch calls InitOpClinet before waking the same thread.
                DeviceManager.Instance.InitPlcClinet(plcItemInfo);

                ThreadManager.AwakeBbmLengthThread();

                // 初始化伺服轴
                DeviceManager.Instance.InitOpClinet();
            }
            else if (SysParam.SysPosition == EmSysPosition.TBmLine)
            {
                // 面玻镁
                // 初始化支线PLC链接
                var plcItemInfo = new PlcConnectParam();
                plcItemInfo.PlcIndex = DeviceManager.TBmPlcIndex;
                plcItemInfo.Ip = SysParam.TBmPlcIp;
                plcItemInfo.Cup = "S71200";
                plcItemInfo.Rack = 0;
                plcItemInfo.Slot = 1;
                plcItemInfo.LastDicConnectTime = DateTime.Now;
                plcItemInfo.PlcItemDic = new System.Collections.Generic.Dictionary<string, string>();

                foreach (var plcItemConfigVm in PlcItemTBmHelper.PlcItemList.Values)
                {
                    if (plcItemInfo.PlcItemDic.ContainsKey(plcItemConfigVm.ItemName))
                    {
                        LogHelper.Error($"面玻镁支线PLC存在itemName:{plcItemConfigVm.ItemName}的数据项");
                    }
                    else
                    {
                        plcItemInfo.PlcItemDic.Add(plcItemConfigVm.ItemName, plcItemConfigVm.NodeId);
                    }
                }

                DeviceManager.Instance.InitPlcClinet(plcItemInfo);

                // 初始化伺服轴
                DeviceManager.Instance.InitOpClinet();

                ThreadManager.AwakeBbmLengthThread();
            }
            else if (SysParam.SysPosition == EmSysPosition.MdLine)
            {
                // 码垛线               
                DeviceManager.Instance.InitOpClinet();
            }
            else if (SysParam.SysPosition == EmSysPosition.TopLine)
            {
                // 上面板支线
                DeviceManager.Instance.InitOpClinet();
            }
            else
            {
                // 主线                    
                // 刷新一下数据
                DeviceManager.Instance.Batch.RefreshData();

                // 连接岩棉支线
                DeviceManager.Instance.InitOpClinet();
            }

            // Every position wakes the main operation thread after its clients are set up.
            ThreadManager.AwakeMainOpThread();

            // Stamping the time now makes the timer's first OPC reconnect attempt wait at least 30
            // seconds after startup.
            _lastConnectPlcDate = DateTime.Now;
        }

        /// <summary>
        /// 关闭窗体时的操作
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a confirmed close proceeds. Declining sets e.Cancel, so the form stays open.
            if (ShowAskDialog("提示", "请确定是否关闭系统？", Sunny.UI.UIStyle.Blue, false))
            {
                _timer?.Stop();
                _timer?.Dispose();

                // 关闭日志窗体
                FormHelper.ColseForm();

                // Killing the current process ends it at once, background threads included. That
                // is why the timer is stopped and the log form closed first: nothing after Kill
                // runs.
                Process proc = Process.GetCurrentProcess();
                if (proc != null)
                {
                    proc.Kill();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 升级更新系统
        /// </summary>
        private void btnUpdateSys_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks the update source at SysParam.SysUpdateUrl, using the reminder settings
                // made in OnLoad. An exception thrown by Start is shown in a dialog rather than
                // propagated.
                AutoUpdater.Start(SysParam.SysUpdateUrl);
            }
            catch (Exception ex)
            {
                this.ShowErrorDialog("升级系统操作异常，" + ex.Message, false);
            }
        }
    }
}
