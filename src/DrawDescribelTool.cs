/*
 * Serves the drawing layer's IDrawDescribeTool callbacks. Field values and resets are resolved by
 * looking a device up by Code in DeviceManager.Instance.AllDevices, and named button clicks are
 * forwarded to a ButtonClickOp built around the same form. The two-argument GetDescribeVaule,
 * GetOrderInfo and GetPlcData return fixed values: a new object, "无" and null.
 */
using Com.Common;
using Com.Welrivex.Device;
using Com.DrawUI;
using Sunny.UI;
using System;
using System.Linq;
using System.Text;

namespace Com.Welrivex.MainForm
{
    class DrawDescribelTool : IDrawDescribeTool
    {

        private ButtonClickOp _btnClickOp;

        public ButtonClickOp BtnClickOp { get => _btnClickOp;  }

        public DrawDescribelTool(UIForm form)
        {
            _btnClickOp = new ButtonClickOp(form);
        }

        public void DoButtonClick(string name)
        {
            _btnClickOp.OnButtonClick(name);
        }


        public object GetDescribeVaule(string devicecode, string filedcode, ref bool isShow)
        {
            object tResult = new object();
            // isShow is cleared first, so when no device has the code the caller gets isShow false
            // and a bare object; if several devices share a code, the first one answers.
            isShow = false;
            if (DeviceManager.Instance.AllDevices.Where(x => x.Code == (devicecode)).Any())
            {
                var filedResult = DeviceManager.Instance.AllDevices.First(x => x.Code == (devicecode))
                    .GetDarwFiledResult(filedcode);
                isShow = filedResult.IsShow;
                tResult = filedResult.Value;
            }
            return tResult;
        }

        public object GetDescribeVaule(string devicecode, string filedcode)
        {
            object tResult = new object();
            return tResult;
        }

        public string GetOrderInfo(string devicecode, string filedcode)
        {
            StringBuilder output = new StringBuilder();
            output.Append("无");
            return output.ToString();
        }

        /// <summary>
        /// 其他设备的操作功能，如写某个数据
        /// </summary>
        /// <param name="plcindex"></param>
        /// <param name="itemName"></param>
        /// <param name="data"></param>
        public void OtherDeviceOperate(int plcindex, string itemName, int[] data)
        {
            short[] DataValue = new short[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // Convert.ToInt16 throws OverflowException for any value outside -32768..32767.
                DataValue[i] = Convert.ToInt16(data[i]);
            }
        }

        /// <summary>
        /// 获取其他设备的数据
        /// </summary>
        /// <param name="plcindex"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public int[] GetPlcData(int plcindex, string itemName)
        {
            return null;
        }

        /// <summary>
        /// 复位操作
        /// </summary>
        /// <param name="deviceCode"></param>
        public void DoReset(string deviceCode)
        {
            // An unknown code is logged and ignored; for a known code only Md-type devices are
            // reset, by raising C10_ErrorRset, the same flag DoBtnReset sets at the MdWp position.
            if (DeviceManager.Instance.AllDevices.Where(x => x.Code == (deviceCode)).Any() == false)
            {
                LogHelper.Error("复位操作失败，未找打设备代码：" + deviceCode + "的设备信息");
                return;
            }

            var device = DeviceManager.Instance.AllDevices.First(x => x.Code == (deviceCode));
            if (device.Type == EmDeviceType.Md)
                (device as MdDevice).MdCom.C10_ErrorRset = true;
        }
    }
}
