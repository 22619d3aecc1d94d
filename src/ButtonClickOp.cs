/*
 * Turns main-window button clicks into operator actions. OnMainButtonClick moves the call onto the
 * UI thread, and DoMainButtonClick picks a handler by the clicked button's Name. Each handler then
 * opens a child form, or asks for confirmation before setting a reset, start or pause flag on a
 * device chosen through SysParam.SysPosition, or begins or ends the current batch. Several
 * handlers choose between two actions by comparing the button's current Text, so the caption a
 * panel shows acts as the switch. Exceptions raised inside a handler are shown in an error dialog
 * titled with the button text rather than propagated.
 */
using System;
using Com.Welrivex.Db;
using Sunny.UI;
using Com.Welrivex.Device;
using Com.Welrivex.View;
using Com.Common;
using System.Windows.Forms;
using Com.Welrivex.Service;

namespace Com.Welrivex.MainForm
{
    /// <summary>
    /// 按钮点击操作处理类
    /// </summary>
    class ButtonClickOp
    {
        /// <summary>
        /// winform程序
        /// </summary>
        private MainForm _form;

        /// <summary>
        /// 包含按钮的主窗体
        /// </summary>
        /// <param name="form"></param>
        public ButtonClickOp(UIForm form)
        {
            // _form stays null unless a MainForm is passed, and the click handlers use _form for
            // their dialogs and for sizing child forms, so the owner must be a MainForm.
            if (form is MainForm)
            {
                _form = form as MainForm;
            }
        }


        /// <summary>
        /// 按钮点击操作
        /// </summary>
        /// <param name="name">自定义区域的名称</param>
        public void OnButtonClick(string name)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                _form.ShowErrorDialog($"【{name}】操作异常，{ex.Message}");
            }
        }

        /// <summary>
        /// 存储物料按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMainButtonClick(object sender, EventArgs e)
        {
            // When called off the UI thread, Invoke re-enters this method on the UI thread and
            // blocks until it finishes; the return keeps the handler from running a second time on
            // the calling thread.
            if (_form.InvokeRequired)
            {
                _form.Invoke(new Action(() =>
                {
                    OnMainButtonClick(sender, e);
                }));
                return;
            }
            DoMainButtonClick(sender, e);
        }

        /// <summary>
        /// 存储物料按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoMainButtonClick(object sender, EventArgs e)
        {
            // The cast sits outside the try, so a sender that is not a UISymbolButton throws to
            // the event source instead of reaching the error dialog.
            UISymbolButton btnSender = (UISymbolButton)sender;
            try
            {
                // Dispatch is by the control's Name, not its caption; a name without a case here
                // is ignored without any message.
                switch (btnSender.Name)
                {
                    case "btnDeviceOp":
                        DoBtnDeviceOp();
                        break;
                    case "btnDbQtyOp":
                        DoBtnDbQtyOp();
                        break;
                    case "btnReset":
                        DoBtnReset();
                        break;
                    case "btnFhjReset":
                        DoBtnFhjReset();
                        break;
                    case "btnCreateTask":
                        DoBtnCreateTask();
                        break;
                    case "btnStart":
                        DoBtnStart(btnSender);
                        break;
                    case "btnInfo":
                        DoBtnInfo();
                        break;

                    case "btnBBmStart":
                        DoBtnBBmStart(btnSender);
                        break;
                    case "btnPause":
                        DoBtnMdPause(btnSender);
                        break;
                    case "btnTopFbFsReset":
                        DoBtnTopFhjReset();
                        break;

                    case "btnMdStartHot":
                        // btnMdStartHot passes false and btnMdStopHot passes true; the flag is
                        // handed to OpHotMachine unchanged.
                        DoBtnMdOpHot(btnSender,false);
                        break;
                    case "btnMdStopHot":
                        DoBtnMdOpHot(btnSender, true);
                        break;
                }
            }
            catch (Exception ex)
            {
                _form.ShowErrorDialog($"【{btnSender.Text}】操作异常，{ex.Message}");
            }
        }

        /// <summary>
        /// 打开操作界面
        /// </summary>
        private void DoBtnDeviceOp()
        {
            OpForm frm = new OpForm();
            // The child form is 70% of the main form's width with a floor of 1200 pixels, and 75%
            // of its height: a 1600-wide form gives 1120, raised to 1200, while a 2000-wide form
            // gives 1400.
            var zoom = (int)(_form.Width * 0.7);
            frm.Width = zoom < 1200 ? 1200 : zoom;
            frm.Height = (int)(_form.Height * 0.75);
            frm.StartPosition = FormStartPosition.CenterScreen;
            FormHelper.ShowForm(frm, "设备操作界面");
        }

        private void DoBtnDbQtyOp()
        {
            OpMainDbQtyOpForm frm = new OpMainDbQtyOpForm();
            // Sized the same way as the device operation form: 70% width with a 1200 floor, 75%
            // height.
            var zoom = (int)(_form.Width * 0.7);
            frm.Width = zoom < 1200 ? 1200 : zoom;
            frm.Height = (int)(_form.Height * 0.75);
            frm.StartPosition = FormStartPosition.CenterScreen;
            FormHelper.ShowForm(frm, "生产操作界面");
        }

        /// <summary>
        /// 复位
        /// </summary>
        private void DoBtnReset()
        {
            // Cancelling the confirmation leaves every device untouched.
            var res = _form.ShowAskDialog("请确定是否需要进行复位操作", false);
            if (!res) return;

            //码垛机
            if (SysParam.SysPosition == EmSysPosition.MdWp)
            {
                DeviceManager.Instance.Md.MdCom.C10_ErrorRset = true;
                return;
            }

            if (SysParam.SysPosition == EmSysPosition.TopBBm)
            {
                DeviceManager.Instance.BBm.OpCom.SetC05_GloableReset(true);
                return;
            }

            if (SysParam.SysPosition == EmSysPosition.TopTBm)
            {
                DeviceManager.Instance.TBm.OpCom.SetC05_GloableReset(true);
                return;
            }
            if (SysParam.SysPosition == EmSysPosition.TopFB)
            {
                DeviceManager.Instance.TopFhj.ErrReset = true;
                return;
            }
        }

        /// <summary>
        /// 复位
        /// </summary>
        private void DoBtnFhjReset()
        {
            var res = _form.ShowAskDialog("请确定是否需要进行复位操作", false);
            if (!res) return;

            // Only the TopTBm position acts, raising ErrReset on the TBmFhj device; elsewhere the
            // confirmation has no effect.
            if (SysParam.SysPosition == EmSysPosition.TopTBm)
            {
                DeviceManager.Instance.TBmFhj.ErrReset = true;
                return;
            }
        }

        /// <summary>
        /// 复位
        /// </summary>
        private void DoBtnTopFhjReset()
        {
            // No ask dialog here; ShowDialog blocks until the captcha form closes and IsOk is read
            // afterwards, so a failed or cancelled check returns before FbForceReset is set.
            CaptchaForm frm = new CaptchaForm
            {
                Text = "翻板机强制复位"
            };
            frm.SetLabelMsg("");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (!frm.IsOk) return;

            if (SysParam.SysPosition == EmSysPosition.TopFB)
            {
                DeviceManager.Instance.TopFhj.FbForceReset = true;
                return;
            }
        }
        /// <summary>
        /// 打开信息查询界面
        /// </summary>
        private void DoBtnInfo()
        {
            QueryForm frm = new QueryForm();
            var zoom = (int)(_form.Width * 0.7);
            frm.Width = zoom < 1200 ? 1200 : zoom;
            frm.Height = (int)(_form.Height * 0.75);
            frm.StartPosition = FormStartPosition.CenterScreen;
            FormHelper.ShowForm(frm, "信息查询界面");
        }

        /// <summary>
        /// 创建批次任务
        /// </summary>
        private void DoBtnCreateTask()
        {
            // A new task is refused while any batch is waiting or running; a null list counts as
            // none. The waiting case shows a warning, the running case an error dialog.
            int curState = (int)EmBatchState.Wait;
            var waitList = DbManager.Batch.GetListByState(curState);
            if (waitList != null && waitList.Count > 0)
            {
                _form.ShowWarningDialog("当前已经存在待生产的任务，请先完成该生产任务后，再创建新的生产任务");
                return;
            }

            curState = (int)EmBatchState.Begin;
            var begList = DbManager.Batch.GetListByState(curState);
            if (begList != null && begList.Count > 0)
            {
                _form.ShowErrorDialog("当前已经存在正在生产的任务，请先完成该生产任务后，再创建新的生产任务");
                return;
            }

            CreateTaskForm frm = new CreateTaskForm
            {
                StartPosition = FormStartPosition.CenterScreen
            };

            FormHelper.ShowForm(frm, "创建生产任务界面");
        }

        /// <summary>
        /// 开始生产
        /// </summary>
        private void DoBtnStart(UISymbolButton btn)
        {
            var res = _form.ShowAskDialog($"请确定要执行[{btn.Text}]操作?");
            if (!res) return;

            // The batch is refreshed before CurBatch is read so the checks below see current data,
            // and again at the end so it reflects the begin or end just performed.
            DeviceManager.Instance.Batch?.RefreshData();
            var pbt = DeviceManager.Instance.Batch;
            if (pbt == null)
            {
                _form.ShowWarningDialog("当前没有需要生产的任务");
                return;
            }

            if (pbt.CurBatch == null)
            {
                _form.ShowWarningDialog("当前没有需要生产的任务");
                return;
            }

            // A finished batch can be neither started nor ended again.
            if (pbt.CurBatch.State == (int)EmBatchState.End)
            {
                _form.ShowWarningDialog("当前生产任务已经完成");
                return;
            }

            var mQtyService= new MainQtyService();
            // Only the exact caption "开始生产" begins the batch; any other caption is treated as a
            // stop and must pass the captcha before MainQtyService.End runs.
            if (btn.Text.Equals("开始生产"))
                mQtyService.Begin(pbt.CurBatch);
            else
            {
                // 进行验证码验证
                CaptchaForm frm = new CaptchaForm
                {
                    Text = $"{btn.Text}操作验证"
                };
                frm.SetLabelMsg("");
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (!frm.IsOk) return;

                mQtyService.End(pbt.CurBatch);
            }
            pbt.RefreshData();
        }

        /// <summary>
        /// 开始/停止下饼
        /// </summary>
        private void DoBtnBBmStart(UISymbolButton btn)
        {
            var res = _form.ShowAskDialog($"请确定要执行[{btn.Text}]操作?");
            if (!res) return;

            // The click only flips SysParam.BBmStart, the flag BBmPanelBtnControl.SetBtnStyle
            // reads to relabel this button, and only at the TopBBm and TopTBm positions; elsewhere
            // the confirmed click changes nothing.
            if (SysParam.SysPosition == EmSysPosition.TopBBm || SysParam.SysPosition == EmSysPosition.TopTBm)
            {
                if (btn.Text.Equals("开始生产"))
                    SysParam.BBmStart = true;
                else
                    SysParam.BBmStart = false;
            }
            return;
        }


        private void DoBtnMdPause(UISymbolButton btn)
        {
            var res = _form.ShowAskDialog($"请确定要执行[{btn.Text}]操作?");
            if (!res) return;

            // Any caption other than "暂停进料" clears the pause bit, so the caption alone decides the
            // direction.
            if (btn.Text.Equals("暂停进料"))
                DeviceManager.Instance.Md.MdCom.SetC00_Pasue(true);
            else
                DeviceManager.Instance.Md.MdCom.SetC00_Pasue(false);
        }

        private void DoBtnMdOpHot(UISymbolButton btn, bool op)
        {
            var res = _form.ShowAskDialog($"请确定要执行[{btn.Text}]操作?");
            if (!res) return;

            var md = DeviceManager.Instance.Md;
            // A missing Md device makes the confirmed click return without any message.
            if (md == null) return;
            md.OpHotMachine(op);
        }
    }
}
