/*
 * Builds 21 shared placeholder images once, when the type initializes: three per label, each drawn
 * as centred text on a bordered 68x50 bitmap whose fill shows the state. The static fields hold
 * them for the life of the type.
 */
using System.Drawing;

namespace ShopSys
{
    /// <summary>
    /// 主窗口按钮图（占位图：按钮名称，0 常态、1 按下、2 移入）
    /// </summary>
    public class PicBT
    {
        public static readonly Image A0 = Art("收银", 0), A1 = Art("收银", 1), A2 = Art("收银", 2);
        public static readonly Image B0 = Art("销售", 0), B1 = Art("销售", 1), B2 = Art("销售", 2);
        public static readonly Image C0 = Art("库存", 0), C1 = Art("库存", 1), C2 = Art("库存", 2);
        public static readonly Image D0 = Art("会员", 0), D1 = Art("会员", 1), D2 = Art("会员", 2);
        public static readonly Image E0 = Art("备份", 0), E1 = Art("备份", 1), E2 = Art("备份", 2);
        public static readonly Image F0 = Art("设置", 0), F1 = Art("设置", 1), F2 = Art("设置", 2);
        public static readonly Image G0 = Art("退出", 0), G1 = Art("退出", 1), G2 = Art("退出", 2);

        /// <summary>
        /// A state of 0 gets the lightest fill, 1 the darkest, and any other value the middle
        /// shade.
        /// </summary>
        static Image Art(string text, int state)
        {
            Bitmap bmp = new Bitmap(68, 50);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(state == 0 ? Color.FromArgb(230, 240, 250) : state == 1 ? Color.FromArgb(160, 190, 220) : Color.FromArgb(200, 220, 240));
                // The border is 67x49 because DrawRectangle covers width+1 by height+1 pixels, so
                // this keeps it inside the 68x50 bitmap.
                g.DrawRectangle(Pens.SteelBlue, 0, 0, 67, 49);
                using (Font font = new Font(FontFamily.GenericSansSerif, 10F))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, 68, 50), sf);
                }
            }
            return bmp;
        }
    }
}
