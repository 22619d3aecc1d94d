/*
 * Draws the background image stretched over the control, with each configured item placed by
 * scaling its image coordinates to the control size. Reset items are drawn as filled boxes, and
 * clicking one calls DoReset for its device. Other items show a caption and the value that the
 * tool returns. Repaints happen only after SetRefreshTime starts the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Com.Welrivex.Db;

namespace Com.DrawUI
{
    /// <summary>
    /// 监控画面：背景图片上按配置显示设备数据，复位项可点击
    /// </summary>
    public partial class MonitorControl : UserControl
    {
        private readonly IDrawDescribeTool _tool;
        private readonly Image _background;
        private readonly List<DrawItem> _items;

        public MonitorControl(IDrawDescribeTool tool, string picPath, string xmlConfig)
        {
            InitializeComponent();
            _tool = tool;
            var dir = SysParam.AppDir;
            // Copying into a new Bitmap detaches the image from the stream, so the file can be
            // closed here.
            using (var stream = File.OpenRead(Path.Combine(dir, picPath)))
                _background = new Bitmap(Image.FromStream(stream));
            // X and Y are required integers, and a missing one fails the load. Reset is optional
            // and defaults to false.
            _items = XDocument.Load(Path.Combine(dir, xmlConfig)).Root.Elements("Item").Select(x => new DrawItem
            {
                Device = (string)x.Attribute("Device"),
                Field = (string)x.Attribute("Field"),
                Caption = (string)x.Attribute("Caption"),
                X = (int)x.Attribute("X"),
                Y = (int)x.Attribute("Y"),
                IsReset = (bool?)x.Attribute("Reset") ?? false
            }).ToList();
        }

        /// <summary>设置刷新间隔（毫秒）</summary>
        public void SetRefreshTime(int interval)
        {
            // Must be called for live updates, because the designer never enables the timer.
            timer.Interval = interval;
            timer.Start();
        }

        // 配置坐标为背景图片坐标，按控件大小缩放
        private Rectangle ItemRect(DrawItem item)
        {
            // Example: a 1920x1080 image in a 960x540 control gives sx = sy = 0.5, so X = 400 maps
            // to 200. The box size stays 160x30 and is not scaled.
            float sx = (float)ClientSize.Width / _background.Width, sy = (float)ClientSize.Height / _background.Height;
            return new Rectangle((int)(item.X * sx), (int)(item.Y * sy), 160, 30);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(_background, ClientRectangle);
            foreach (var item in _items)
            {
                var rect = ItemRect(item);
                if (item.IsReset)
                {
                    e.Graphics.FillRectangle(Brushes.OrangeRed, rect);
                    TextRenderer.DrawText(e.Graphics, item.Caption, Font, rect, Color.White);
                    continue;
                }
                // The tool sets isShow. When it stays false, the item is skipped for this paint.
                var isShow = false;
                var value = _tool.GetDescribeVaule(item.Device, item.Field, ref isShow);
                if (isShow)
                    TextRenderer.DrawText(e.Graphics, $"{item.Caption}：{value}", Font, rect.Location, Color.Black); // 不限宽，整行显示
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Uses the same scaled rectangles as painting, so the click area matches the drawn
            // box. The first matching reset item wins.
            var item = _items.FirstOrDefault(x => x.IsReset && ItemRect(x).Contains(e.Location));
            if (item != null)
                _tool.DoReset(item.Device);
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Each tick repaints, which asks the tool again for every item's value.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) => Invalidate();

        private class DrawItem
        {
            public string Device, Field, Caption;
            public int X, Y;
            public bool IsReset;
        }
    }
}
