/*
 * A PictureBox that works as a button by swapping among three images on mouse events. Every
 * handler reads isEnabled and isDown. While isDown is true, entering, leaving and releasing leave
 * the pressed image in place. While isEnabled is false, no image changes and Click never reaches
 * subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 图片按钮：鼠标移入、按下、移出时换图
    /// </summary>
    public class ImgButton : PictureBox
    {
        public Image ImageDown { get; set; }
        public Image ImageEnter { get; set; }
        public Image ImageLeave { get; set; }
        public bool isDown { get; set; }
        public bool isEnabled { get; set; }

        public ImgButton()
        {
            Cursor = Cursors.Hand;
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (isEnabled && !isDown) Image = ImageEnter;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (isEnabled && !isDown) Image = ImageLeave;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Unlike the other handlers this ignores isDown, so pressing always shows ImageDown
            // when enabled.
            if (isEnabled) Image = ImageDown;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (isEnabled && !isDown) Image = ImageEnter;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // Skipping base.OnClick is what stops Click handlers from running on a disabled
            // button.
            if (isEnabled) base.OnClick(e);
        }
    }
}
