/*
 * A Windows Forms overlay that dims another control while it is busy. LockControl sizes and places
 * the overlay over a target, disables the target and shows it with an optional centred message,
 * and a click on the overlay calls UnlockControl to hide it and re-enable the target. The
 * WS_EX_TRANSPARENT window style together with the Opaque control style keeps the parent's pixels
 * in place, so OnPaint blends either BackColor at BackgroundAlpha or AlphaImage at half opacity
 * over whatever lies beneath. Redraw repaints the parent's region under the overlay first, so the
 * blend is drawn over fresh content.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;

namespace App.Help
{
    public class UctlTransparency : UserControl
    {
        public UctlTransparency()
        {
            InitializeComponent();
            // The field is set directly rather than through the property, so Redraw does not run
            // before the control has a parent.
            backgroundAlpha = 100;
            Message = "";
            this.New();
        }
        private int backgroundAlpha;

        public string Message { get; set; }

        public Image AlphaImage { get; set; }


        /// <summary>
        /// 设置背景层的Alpha值
        /// </summary>
        public int BackgroundAlpha
        {
            get
            {
                return backgroundAlpha;
            }
            set
            {

                // Values are clamped to 0..255, so 300 is stored as 255 and -5 as 0; both paths
                // end in Redraw.
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 255)
                {
                    value = 255;
                    this.backgroundAlpha = value;
                    Redraw();
                    return;
                }
                this.backgroundAlpha = value;
                Redraw();
            }
        }

        /// <summary>
        /// 强制刷新
        /// </summary>
        public void Redraw()
        {
            // At 255 the overlay hides everything under it, so only it is invalidated. Otherwise
            // the parent region under it, children included, is invalidated and updated at once so
            // the content beneath is current before the overlay blends. With no parent, nothing is
            // repainted.
            if (backgroundAlpha == 255)
                this.Invalidate();
            else
            {
                if (Parent != null)
                {
                    Parent.Invalidate(new Rectangle(Left, Top, Width, Height), true);
                    Parent.Update();
                }
            }
        }

        /// <summary>
        /// 新对象
        /// </summary>
        public void New()
        {
            // Opaque stops the background erase so the parent's pixels survive, UserPaint hands
            // drawing to OnPaint, and ResizeRedraw repaints on every resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);//使控件支持透明背景
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 防止闪烁的核心代码
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, which lets sibling windows below paint before this
                // one.
                p.ExStyle |= 0x00000020; //支持透明
                return p;
            }
        }

        /// <summary>
        /// 覆写OnPaint函数绘制背景层
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // An alpha of 0 draws nothing, including the message.
            if (backgroundAlpha > 0)
            {
                // The paint event's Graphics belongs to the framework and is not disposed here.
                Graphics g = e.Graphics;
                {
                    if (AlphaImage!=null)
                    {
                        int imgwidth = AlphaImage.Width;
                        int imgHeight = AlphaImage.Height;
                        // Matrix33 at 0.5 halves every pixel's alpha regardless of
                        // BackgroundAlpha; the image is drawn at its own size from the top-left
                        // corner, not stretched.
                        ColorMatrix clrMatrix = new ColorMatrix();
                        clrMatrix.Matrix00 = 1f;
                        clrMatrix.Matrix11 = 1f;
                        clrMatrix.Matrix22 = 1f;
                        clrMatrix.Matrix33 = 0.5f;
                        clrMatrix.Matrix44 = 1f;
                        using (ImageAttributes imgAttributes = new ImageAttributes())
                        {
                            imgAttributes.SetColorMatrix(clrMatrix);
                            g.DrawImage(
                                AlphaImage,
                                new Rectangle(0, 0, imgwidth, imgHeight),
                                0,
                                0,
                                imgwidth,
                                imgHeight,
                                GraphicsUnit.Pixel,
                                imgAttributes);
                        }
                    }
                    else
                    {
                        // The colour bits are kept and the alpha byte replaced, e.g. white
                        // 0xFFFFFFFF with alpha 180 gives 0xB4FFFFFF. Only the clip area being
                        // repainted is filled.
                        int argb = (this.BackColor.ToArgb() & 0x00FFFFFF) | (backgroundAlpha << 24);
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(argb)))
                            g.FillRectangle(brush, g.VisibleClipBounds);
                    }

                    if (Message != "")
                    {
                        var r = this.ClientRectangle;
                        // The text rectangle is shifted one pixel right and down before centring.
                        r.Offset(1, 1);
                        TextRenderer.DrawText(g,
                            Message,
                            Font,
                            r,
                            ForeColor,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    }
                }
            }
        }

        /// <summary>
        /// 覆盖现有控件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="message"></param>
        public void LockControl(Control control,string message="")
        {
            // Setting the property runs Redraw, and BringToFront lifts the overlay above its
            // siblings. The copied Location is relative to the target's parent, so the overlay
            // lines up when both share that parent.
            BackgroundAlpha = 180;
            BringToFront();
            if (control != null)
            {
                LockingControl = control;
                Size = control.Size;
                Location = control.Location;
                control.Enabled = false;
            }
            // An empty or null message keeps the previous Message.
            if (!string.IsNullOrEmpty(message))
                Message = message;

            Visible = true;
        }

        /// <summary>
        /// 关闭覆盖
        /// </summary>
        public void UnlockControl()
        {
            // With no control ever locked this only hides the overlay.
            Visible = false;
            if (LockingControl!=null)
            {
                LockingControl.Enabled = true;
            }
        }

        /// <summary>
        /// Holds the last locked control and is not cleared on unlock, so a later unlock re-enables
        /// it again.
        /// </summary>
        Control LockingControl { get; set; }
        private void UctlTransparency_Click(object sender, EventArgs e)
        {
            this.UnlockControl();
        }
    

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UctlTransparency
            // 
            this.Name = "UctlTransparency";
            this.Click += new System.EventHandler(this.UctlTransparency_Click);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
