/*
 * A 270-by-34 header strip whose buttons' clicks are re-exposed as events of the control itself,
 * and which animates two button groups with two 70 ms timers. Clicking top_set_show runs timer1,
 * which reveals BtnTop, BtnSet and BtnFeedback one per tick; the next click hides them in reverse.
 * Clicking skin_btn does the same through timer2 for five colour swatches, whose clicks call
 * SetSkin to swap the background image. Starting either group first hides the other group at once
 * and stops its timer, so only one group animates at a time. The btnShow and skinBtnShow flags
 * decide whether the next run reveals or hides.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MusicFM.ControlFolder
{
    public partial class TopControlNew : UserControl
    {
        /// <summary>
        /// The index picks a header background: 1 green, 2 blue, 3 pink, 4 yellow, 5 purple.
        /// </summary>
        public delegate void SetSkinDelegate(int index);
        /// <summary>
        /// A public field rather than an event, so outside code can add handlers with += or replace
        /// the built-in background handler by assigning a new delegate.
        /// </summary>
        public SetSkinDelegate SetSkin;
        public TopControlNew()
        {
            InitializeComponent();
            // With UserPaint and AllPaintingInWmPaint, OptimizedDoubleBuffer paints through an
            // off-screen buffer, which keeps the background image from flickering while buttons
            // appear and disappear.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Starting false means the first top_set_show click reveals the buttons instead of
            // hiding them.
            btnShow = false;

            // The default branch covers 0 and any out-of-range index with the green background, so
            // SetSkin(0) and SetSkin(9) look the same as SetSkin(1); SetSkin(3), for example, sets
            // pink_header_bg.
            SetSkin += (int index) =>
            {
                switch (index)
                {
                    case 1:
                        this.BackgroundImage = Properties.Resources.green_header_bg;
                        break;
                    case 2:
                        this.BackgroundImage = Properties.Resources.blue_header_bg;
                        break;
                    case 3:
                        this.BackgroundImage = Properties.Resources.pink_header_bg;
                        break;
                    case 4:
                        this.BackgroundImage = Properties.Resources.yellow_header_bg;
                        break;
                    case 5:
                        this.BackgroundImage = Properties.Resources.perple_header_bg;
                        break;
                    default:
                        this.BackgroundImage = Properties.Resources.green_header_bg;
                        break;
                }
            };
        }


        /// <summary>
        /// Each of these events forwards add and remove to an inner button's MouseClick, so
        /// handlers receive the inner button as sender, not this control.
        /// </summary>
        [Description("前进鼠标单击事件"), Category("自定义事件")]
        public event MouseEventHandler NextMouseClick
        {
            add
            {
                this.btn_next.MouseClick += value;
            }
            remove
            {
                this.btn_next.MouseClick -= value;
            }
        }
        [Description("后退鼠标单击事件"), Category("自定义事件")]
        public event MouseEventHandler PreMouseClick
        {
            add
            {
                this.btn_pre.MouseClick += value;
            }
            remove
            {
                this.btn_pre.MouseClick -= value;
            }
        }

        [Description("回馈鼠标单击事件"), Category("自定义事件")]
        public event MouseEventHandler FeedbackMouseClick
        {
            add
            {
                this.BtnFeedback.MouseClick += value;
            }
            remove
            {
                this.BtnFeedback.MouseClick -= value;
            }
        }


        [Description("置顶鼠标单击事件"), Category("自定义事件")]
        public event MouseEventHandler TopMouseClick
        {
            add
            {
                this.BtnTop.MouseClick += value;
            }
            remove
            {
                this.BtnTop.MouseClick -= value;
            }
        }


        [Description("设置鼠标单击事件"), Category("自定义事件")]
        public event MouseEventHandler BtnSetMouseClick
        {
            add
            {
                this.BtnSet.MouseClick += value;
            }
            remove
            {
                this.BtnSet.MouseClick -= value;
            }
        }

        [Description("最小化鼠标单击事件"), Category("自定义事件")]
        public event MouseEventHandler MinimizeMouseClick
        {
            add
            {
                this.BtnMinimize.MouseClick += value;
            }
            remove
            {
                this.BtnMinimize.MouseClick -= value;
            }
        }

        [Description("关闭鼠标单击事件"), Category("自定义事件")]
        public event MouseEventHandler CloseMouseClick
        {
            add
            {
                this.BtnClose.MouseClick += value;
            }
            remove
            {
                this.BtnClose.MouseClick -= value;
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Has no storage of its own; it reads and writes BtnTop.IsDown directly.
        /// </summary>
        public bool isBtnTop { get { return BtnTop.IsDown; } set { BtnTop.IsDown = value; } }

        /// <summary>
        /// True once all three of BtnTop, BtnSet and BtnFeedback have been revealed, which makes
        /// the next timer1 run hide them.
        /// </summary>
        private bool btnShow { get; set; }
        /// <summary>
        /// Same role as btnShow, for the five colour swatches driven by timer2.
        /// </summary>
        private bool skinBtnShow { get; set; }
        /// <summary>
        /// HideTop runs first so that at most one of top_logo, btn_pre and btn_next is visible: 0
        /// shows the logo, 1 btn_pre, 2 btn_next, and any other value leaves all three hidden.
        /// </summary>
        public void SetTopState(int state)
        {
            HideTop();
            switch (state)
            {
                case 0:
                    top_logo.Visible = true;
                    break;
                case 1:
                    btn_pre.Visible = true;
                    break;
                case 2:
                    btn_next.Visible = true;
                    break;
            }
        }


        private void TopControlNew_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void TopControlNew_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 隐藏所有按钮
        /// </summary>
        private void HideTop()
        {
            btnShow = false;
            top_logo.Visible = false;
            btn_next.Visible = false;
            btn_pre.Visible = false;
            BtnFeedback.Visible = false;
            BtnTop.Visible = false;
            BtnSet.Visible = false;
            skinBtnShow = false;
            purpleBtn.Visible = false;
            yellowBtn.Visible = false;
            redBtn.Visible = false;
            blueBtn.Visible = false;
            greenBtn.Visible = false;
        }


        /// <summary>
        /// Hides the skin swatches at once and stops timer2 before running timer1, so the two
        /// animations never run together.
        /// </summary>
        private void ShowTop(bool show)
        {
            skinBtnShow = false;
            purpleBtn.Visible = false;
            yellowBtn.Visible = false;
            redBtn.Visible = false;
            blueBtn.Visible = false;
            greenBtn.Visible = false;
            timer2.Stop();

            // Stopping before starting again restarts the 70 ms interval, so a click in
            // mid-animation does not shorten the next step.
            if (timer1.Enabled)
            {
                timer1.Stop();
            }
            timer1.Enabled = true;
            timer1.Start();
        }

        /// <summary>
        /// Mirror of ShowTop: clears the three top buttons at once, stops timer1, then restarts
        /// timer2.
        /// </summary>
        private void ShowSkin(bool show)
        {
            btnShow = false;
            BtnFeedback.Visible = false;
            BtnTop.Visible = false;
            BtnSet.Visible = false;
            timer1.Stop();
            if (timer2.Enabled)
            {
                timer2.Stop();
            }
            timer2.Enabled = true;
            timer2.Start();
        }

        private void top_set_show_MouseClick(object sender, MouseEventArgs e)
        {
            ShowTop(true);
        }

        private void hidePanel_MouseMove_1(object sender, MouseEventArgs e)
        {
        }

        private void hidePanel_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each tick changes one button. Revealing takes three ticks, about 210 ms: BtnTop, then
        /// BtnSet, then BtnFeedback, after which the timer stops and btnShow becomes true. Hiding
        /// runs in reverse, and hiding BtnTop ends the run.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!btnShow)
            {
                if (!BtnTop.Visible)
                {
                    BtnTop.Visible = true;
                    return;
                }

                if (!BtnSet.Visible)
                {
                    BtnSet.Visible = true;
                    return;
                }

                if (!BtnFeedback.Visible)
                {
                    BtnFeedback.Visible = true;
                    timer1.Stop();
                    btnShow = true;
                    return;
                }
                else
                {
                    // Reached when BtnFeedback is already visible, so the reveal ends without
                    // another change.
                    timer1.Stop();
                    btnShow = true;
                    return;
                }
            }
            else
            {
                if (BtnFeedback.Visible)
                {
                    BtnFeedback.Visible = false;
                    return;
                }

                if (BtnSet.Visible)
                {
                    BtnSet.Visible = false;
                    return;
                }

                if (BtnTop.Visible)
                {
                    BtnTop.Visible = false;
                    btnShow = false;
                    timer1.Stop();
                    return;
                }

                // Reached if btnShow is true but no button is visible; the flag resets so the next
                // click reveals again.
                btnShow = false;
                timer1.Stop();
            }
        }

        /// <summary>
        /// Reveals purple, yellow, red, blue, then green, one per tick, about 350 ms for all five;
        /// hiding runs in reverse and ends when purple is hidden. A tick in which none of the
        /// checked buttons can change does nothing and leaves the timer running.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (!skinBtnShow)
            {
                if (!purpleBtn.Visible)
                {
                    purpleBtn.Visible = true;
                    return;
                }
                if (!yellowBtn.Visible)
                {
                    yellowBtn.Visible = true;
                    return;
                }
                if (!redBtn.Visible)
                {
                    redBtn.Visible = true;
                    return;
                }
                if (!blueBtn.Visible)
                {
                    blueBtn.Visible = true;
                    return;
                }

                if (!greenBtn.Visible)
                {
                    greenBtn.Visible = true;
                    timer2.Stop();
                    skinBtnShow = true;
                    return;
                }
            }
            else
            {
                if (greenBtn.Visible)
                {
                    greenBtn.Visible = false;
                    return;
                }
                if (blueBtn.Visible)
                {
                    blueBtn.Visible = false;
                    return;
                }

                if (redBtn.Visible)
                {
                    redBtn.Visible = false;
                    return;
                }
                if (yellowBtn.Visible)
                {
                    yellowBtn.Visible = false;
                    return;
                }
                if (purpleBtn.Visible)
                {
                    purpleBtn.Visible = false;
                    skinBtnShow = false;
                    timer2.Stop();
                    return;
                }
            }
        }

        /// <summary>
        /// Toggles the colour swatches, hiding the top buttons if they are out.
        /// </summary>
        private void skin_btn_MouseClick(object sender, MouseEventArgs e)
        {
            ShowSkin(true);
        }

        /// <summary>
        /// The swatch clicks pass fixed indexes to SetSkin: green 1, blue 2, red 3 (pink
        /// background), yellow 4, purple 5.
        /// </summary>
        private void greenBtn_Click(object sender, EventArgs e)
        {

            SetSkin(1);
        }

        private void blueBtn_Click(object sender, EventArgs e)
        {
            SetSkin(2);
        }

        private void redBtn_Click(object sender, EventArgs e)
        {
            SetSkin(3);
        }

        private void yellowBtn_Click(object sender, EventArgs e)
        {
            SetSkin(4);
        }

        private void purpleBtn_Click(object sender, EventArgs e)
        {
            SetSkin(5);
        }


    }


}
