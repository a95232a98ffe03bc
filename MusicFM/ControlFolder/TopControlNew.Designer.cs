namespace MusicFM.ControlFolder
{
    partial class TopControlNew
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopControlNew));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.top_logo = new System.Windows.Forms.PictureBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.BtnFeedback = new PlayCtrBtn();
            this.BtnSet = new PlayCtrBtn();
            this.BtnTop = new PlayCtrBtn();
            this.purpleBtn = new PlayCtrBtn();
            this.greenBtn = new PlayCtrBtn();
            this.blueBtn = new PlayCtrBtn();
            this.redBtn = new PlayCtrBtn();
            this.yellowBtn = new PlayCtrBtn();
            this.skin_btn = new PlayCtrBtn();
            this.top_set_show = new PlayCtrBtn();
            this.btn_pre = new PlayCtrBtn();
            this.btn_next = new PlayCtrBtn();
            this.BtnMinimize = new PlayCtrBtn();
            this.BtnClose = new PlayCtrBtn();
            ((System.ComponentModel.ISupportInitialize)(this.top_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 70;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // top_logo
            // 
            this.top_logo.BackColor = System.Drawing.Color.Transparent;
            this.top_logo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("top_logo.BackgroundImage")));
            this.top_logo.Location = new System.Drawing.Point(7, 9);
            this.top_logo.Name = "top_logo";
            this.top_logo.Size = new System.Drawing.Size(50, 14);
            this.top_logo.TabIndex = 11;
            this.top_logo.TabStop = false;
            // 
            // timer2
            // 
            this.timer2.Interval = 70;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // BtnFeedback
            // 
            this.BtnFeedback.BackColor = System.Drawing.Color.Transparent;
            this.BtnFeedback.ButtonText = "";
            this.BtnFeedback.DownImageClick = null;
            this.BtnFeedback.DownImageNomal = null;
            this.BtnFeedback.DownImageOver = null;
            this.BtnFeedback.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnFeedback.Getstate = State.Normal;
            this.BtnFeedback.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("BtnFeedback.ImageClick")));
            this.BtnFeedback.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("BtnFeedback.ImageNomal")));
            this.BtnFeedback.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("BtnFeedback.ImageOver")));
            this.BtnFeedback.IsDown = false;
            this.BtnFeedback.Location = new System.Drawing.Point(3, 6);
            this.BtnFeedback.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnFeedback.Name = "BtnFeedback";
            this.BtnFeedback.SetPanel = null;
            this.BtnFeedback.Size = new System.Drawing.Size(62, 22);
            this.BtnFeedback.TabIndex = 4;
            this.BtnFeedback.TabStop = false;
            this.BtnFeedback.Textoffset = 0;
            this.BtnFeedback.Visible = false;
            // 
            // BtnSet
            // 
            this.BtnSet.BackColor = System.Drawing.Color.Transparent;
            this.BtnSet.ButtonText = null;
            this.BtnSet.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtnSet.DownImageClick = null;
            this.BtnSet.DownImageNomal = null;
            this.BtnSet.DownImageOver = null;
            this.BtnSet.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnSet.Getstate = State.Normal;
            this.BtnSet.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("BtnSet.ImageClick")));
            this.BtnSet.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("BtnSet.ImageNomal")));
            this.BtnSet.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("BtnSet.ImageOver")));
            this.BtnSet.IsDown = false;
            this.BtnSet.Location = new System.Drawing.Point(68, 6);
            this.BtnSet.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnSet.Name = "BtnSet";
            this.BtnSet.SetPanel = null;
            this.BtnSet.Size = new System.Drawing.Size(62, 22);
            this.BtnSet.TabIndex = 2;
            this.BtnSet.TabStop = false;
            this.BtnSet.Textoffset = 0;
            this.BtnSet.Visible = false;
            // 
            // BtnTop
            // 
            this.BtnTop.BackColor = System.Drawing.Color.Transparent;
            this.BtnTop.ButtonText = null;
            this.BtnTop.DownImageClick = ((System.Drawing.Bitmap)(resources.GetObject("BtnTop.DownImageClick")));
            this.BtnTop.DownImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("BtnTop.DownImageNomal")));
            this.BtnTop.DownImageOver = ((System.Drawing.Bitmap)(resources.GetObject("BtnTop.DownImageOver")));
            this.BtnTop.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnTop.Getstate = State.Normal;
            this.BtnTop.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("BtnTop.ImageClick")));
            this.BtnTop.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("BtnTop.ImageNomal")));
            this.BtnTop.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("BtnTop.ImageOver")));
            this.BtnTop.IsDown = false;
            this.BtnTop.Location = new System.Drawing.Point(134, 6);
            this.BtnTop.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnTop.Name = "BtnTop";
            this.BtnTop.SetPanel = null;
            this.BtnTop.Size = new System.Drawing.Size(52, 22);
            this.BtnTop.TabIndex = 8;
            this.BtnTop.TabStop = false;
            this.BtnTop.Textoffset = 0;
            this.BtnTop.Visible = false;
            // 
            // purpleBtn
            // 
            this.purpleBtn.BackColor = System.Drawing.Color.Transparent;
            this.purpleBtn.ButtonText = null;
            this.purpleBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.purpleBtn.DownImageClick = null;
            this.purpleBtn.DownImageNomal = null;
            this.purpleBtn.DownImageOver = null;
            this.purpleBtn.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.purpleBtn.Getstate = State.Normal;
            this.purpleBtn.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("purpleBtn.ImageClick")));
            this.purpleBtn.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("purpleBtn.ImageNomal")));
            this.purpleBtn.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("purpleBtn.ImageOver")));
            this.purpleBtn.IsDown = false;
            this.purpleBtn.Location = new System.Drawing.Point(142, 9);
            this.purpleBtn.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.purpleBtn.Name = "purpleBtn";
            this.purpleBtn.SetPanel = null;
            this.purpleBtn.Size = new System.Drawing.Size(17, 17);
            this.purpleBtn.TabIndex = 17;
            this.purpleBtn.TabStop = false;
            this.purpleBtn.Textoffset = 0;
            this.purpleBtn.Visible = false;
            this.purpleBtn.Click += new System.EventHandler(this.purpleBtn_Click);
            // 
            // greenBtn
            // 
            this.greenBtn.BackColor = System.Drawing.Color.Transparent;
            this.greenBtn.ButtonText = null;
            this.greenBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.greenBtn.DownImageClick = null;
            this.greenBtn.DownImageNomal = null;
            this.greenBtn.DownImageOver = null;
            this.greenBtn.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.greenBtn.Getstate = State.Normal;
            this.greenBtn.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("greenBtn.ImageClick")));
            this.greenBtn.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("greenBtn.ImageNomal")));
            this.greenBtn.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("greenBtn.ImageOver")));
            this.greenBtn.IsDown = false;
            this.greenBtn.Location = new System.Drawing.Point(50, 9);
            this.greenBtn.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.greenBtn.Name = "greenBtn";
            this.greenBtn.SetPanel = null;
            this.greenBtn.Size = new System.Drawing.Size(17, 17);
            this.greenBtn.TabIndex = 16;
            this.greenBtn.TabStop = false;
            this.greenBtn.Textoffset = 0;
            this.greenBtn.Visible = false;
            this.greenBtn.Click += new System.EventHandler(this.greenBtn_Click);
            // 
            // blueBtn
            // 
            this.blueBtn.BackColor = System.Drawing.Color.Transparent;
            this.blueBtn.ButtonText = null;
            this.blueBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.blueBtn.DownImageClick = null;
            this.blueBtn.DownImageNomal = null;
            this.blueBtn.DownImageOver = null;
            this.blueBtn.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.blueBtn.Getstate = State.Normal;
            this.blueBtn.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("blueBtn.ImageClick")));
            this.blueBtn.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("blueBtn.ImageNomal")));
            this.blueBtn.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("blueBtn.ImageOver")));
            this.blueBtn.IsDown = false;
            this.blueBtn.Location = new System.Drawing.Point(73, 9);
            this.blueBtn.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.blueBtn.Name = "blueBtn";
            this.blueBtn.SetPanel = null;
            this.blueBtn.Size = new System.Drawing.Size(17, 17);
            this.blueBtn.TabIndex = 15;
            this.blueBtn.TabStop = false;
            this.blueBtn.Textoffset = 0;
            this.blueBtn.Visible = false;
            this.blueBtn.Click += new System.EventHandler(this.blueBtn_Click);
            // 
            // redBtn
            // 
            this.redBtn.BackColor = System.Drawing.Color.Transparent;
            this.redBtn.ButtonText = null;
            this.redBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.redBtn.DownImageClick = null;
            this.redBtn.DownImageNomal = null;
            this.redBtn.DownImageOver = null;
            this.redBtn.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.redBtn.Getstate = State.Normal;
            this.redBtn.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("redBtn.ImageClick")));
            this.redBtn.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("redBtn.ImageNomal")));
            this.redBtn.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("redBtn.ImageOver")));
            this.redBtn.IsDown = false;
            this.redBtn.Location = new System.Drawing.Point(96, 9);
            this.redBtn.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.redBtn.Name = "redBtn";
            this.redBtn.SetPanel = null;
            this.redBtn.Size = new System.Drawing.Size(17, 17);
            this.redBtn.TabIndex = 14;
            this.redBtn.TabStop = false;
            this.redBtn.Textoffset = 0;
            this.redBtn.Visible = false;
            this.redBtn.Click += new System.EventHandler(this.redBtn_Click);
            // 
            // yellowBtn
            // 
            this.yellowBtn.BackColor = System.Drawing.Color.Transparent;
            this.yellowBtn.ButtonText = null;
            this.yellowBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.yellowBtn.DownImageClick = null;
            this.yellowBtn.DownImageNomal = null;
            this.yellowBtn.DownImageOver = null;
            this.yellowBtn.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.yellowBtn.Getstate = State.Normal;
            this.yellowBtn.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("yellowBtn.ImageClick")));
            this.yellowBtn.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("yellowBtn.ImageNomal")));
            this.yellowBtn.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("yellowBtn.ImageOver")));
            this.yellowBtn.IsDown = false;
            this.yellowBtn.Location = new System.Drawing.Point(118, 9);
            this.yellowBtn.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.yellowBtn.Name = "yellowBtn";
            this.yellowBtn.SetPanel = null;
            this.yellowBtn.Size = new System.Drawing.Size(17, 17);
            this.yellowBtn.TabIndex = 13;
            this.yellowBtn.TabStop = false;
            this.yellowBtn.Textoffset = 0;
            this.yellowBtn.Visible = false;
            this.yellowBtn.Click += new System.EventHandler(this.yellowBtn_Click);
            // 
            // skin_btn
            // 
            this.skin_btn.BackColor = System.Drawing.Color.Transparent;
            this.skin_btn.ButtonText = null;
            this.skin_btn.DownImageClick = null;
            this.skin_btn.DownImageNomal = null;
            this.skin_btn.DownImageOver = null;
            this.skin_btn.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.skin_btn.Getstate = State.Normal;
            this.skin_btn.ImageClick = global::MusicFM.Properties.Resources.skin_click;
            this.skin_btn.ImageNomal = global::MusicFM.Properties.Resources.skin_normal;
            this.skin_btn.ImageOver = global::MusicFM.Properties.Resources.skin_hover;
            this.skin_btn.IsDown = false;
            this.skin_btn.Location = new System.Drawing.Point(166, 9);
            this.skin_btn.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.skin_btn.Name = "skin_btn";
            this.skin_btn.SetPanel = null;
            this.skin_btn.Size = new System.Drawing.Size(20, 16);
            this.skin_btn.TabIndex = 12;
            this.skin_btn.TabStop = false;
            this.skin_btn.Textoffset = 0;
            this.skin_btn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.skin_btn_MouseClick);
            // 
            // top_set_show
            // 
            this.top_set_show.BackColor = System.Drawing.Color.Transparent;
            this.top_set_show.ButtonText = null;
            this.top_set_show.DownImageClick = null;
            this.top_set_show.DownImageNomal = null;
            this.top_set_show.DownImageOver = null;
            this.top_set_show.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.top_set_show.Getstate = State.Normal;
            this.top_set_show.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("top_set_show.ImageClick")));
            this.top_set_show.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("top_set_show.ImageNomal")));
            this.top_set_show.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("top_set_show.ImageOver")));
            this.top_set_show.IsDown = false;
            this.top_set_show.Location = new System.Drawing.Point(190, 7);
            this.top_set_show.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.top_set_show.Name = "top_set_show";
            this.top_set_show.SetPanel = null;
            this.top_set_show.Size = new System.Drawing.Size(20, 20);
            this.top_set_show.TabIndex = 10;
            this.top_set_show.TabStop = false;
            this.top_set_show.Textoffset = 0;
            this.top_set_show.MouseClick += new System.Windows.Forms.MouseEventHandler(this.top_set_show_MouseClick);
            // 
            // btn_pre
            // 
            this.btn_pre.BackColor = System.Drawing.Color.Transparent;
            this.btn_pre.ButtonText = null;
            this.btn_pre.DownImageClick = null;
            this.btn_pre.DownImageNomal = null;
            this.btn_pre.DownImageOver = null;
            this.btn_pre.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_pre.Getstate = State.Normal;
            this.btn_pre.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("btn_pre.ImageClick")));
            this.btn_pre.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("btn_pre.ImageNomal")));
            this.btn_pre.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("btn_pre.ImageOver")));
            this.btn_pre.IsDown = false;
            this.btn_pre.Location = new System.Drawing.Point(7, 6);
            this.btn_pre.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_pre.Name = "btn_pre";
            this.btn_pre.SetPanel = null;
            this.btn_pre.Size = new System.Drawing.Size(20, 20);
            this.btn_pre.TabIndex = 6;
            this.btn_pre.TabStop = false;
            this.btn_pre.Textoffset = 0;
            this.btn_pre.Visible = false;
            // 
            // btn_next
            // 
            this.btn_next.BackColor = System.Drawing.Color.Transparent;
            this.btn_next.ButtonText = null;
            this.btn_next.DownImageClick = null;
            this.btn_next.DownImageNomal = null;
            this.btn_next.DownImageOver = null;
            this.btn_next.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_next.Getstate = State.Normal;
            this.btn_next.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("btn_next.ImageClick")));
            this.btn_next.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("btn_next.ImageNomal")));
            this.btn_next.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("btn_next.ImageOver")));
            this.btn_next.IsDown = false;
            this.btn_next.Location = new System.Drawing.Point(7, 6);
            this.btn_next.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_next.Name = "btn_next";
            this.btn_next.SetPanel = null;
            this.btn_next.Size = new System.Drawing.Size(20, 20);
            this.btn_next.TabIndex = 5;
            this.btn_next.TabStop = false;
            this.btn_next.Textoffset = 0;
            this.btn_next.Visible = false;
            // 
            // BtnMinimize
            // 
            this.BtnMinimize.BackColor = System.Drawing.Color.Transparent;
            this.BtnMinimize.ButtonText = null;
            this.BtnMinimize.DownImageClick = null;
            this.BtnMinimize.DownImageNomal = null;
            this.BtnMinimize.DownImageOver = null;
            this.BtnMinimize.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnMinimize.Getstate = State.Normal;
            this.BtnMinimize.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("BtnMinimize.ImageClick")));
            this.BtnMinimize.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("BtnMinimize.ImageNomal")));
            this.BtnMinimize.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("BtnMinimize.ImageOver")));
            this.BtnMinimize.IsDown = false;
            this.BtnMinimize.Location = new System.Drawing.Point(215, 7);
            this.BtnMinimize.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnMinimize.Name = "BtnMinimize";
            this.BtnMinimize.SetPanel = null;
            this.BtnMinimize.Size = new System.Drawing.Size(20, 20);
            this.BtnMinimize.TabIndex = 1;
            this.BtnMinimize.TabStop = false;
            this.BtnMinimize.Textoffset = 0;
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.Transparent;
            this.BtnClose.ButtonText = null;
            this.BtnClose.DownImageClick = null;
            this.BtnClose.DownImageNomal = null;
            this.BtnClose.DownImageOver = null;
            this.BtnClose.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnClose.Getstate = State.Normal;
            this.BtnClose.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("BtnClose.ImageClick")));
            this.BtnClose.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("BtnClose.ImageNomal")));
            this.BtnClose.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("BtnClose.ImageOver")));
            this.BtnClose.IsDown = false;
            this.BtnClose.Location = new System.Drawing.Point(242, 7);
            this.BtnClose.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.SetPanel = null;
            this.BtnClose.Size = new System.Drawing.Size(20, 20);
            this.BtnClose.TabIndex = 0;
            this.BtnClose.TabStop = false;
            this.BtnClose.Textoffset = 0;
            // 
            // TopControlNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.BtnFeedback);
            this.Controls.Add(this.BtnSet);
            this.Controls.Add(this.BtnTop);
            this.Controls.Add(this.purpleBtn);
            this.Controls.Add(this.greenBtn);
            this.Controls.Add(this.blueBtn);
            this.Controls.Add(this.redBtn);
            this.Controls.Add(this.yellowBtn);
            this.Controls.Add(this.skin_btn);
            this.Controls.Add(this.top_set_show);
            this.Controls.Add(this.btn_pre);
            this.Controls.Add(this.btn_next);
            this.Controls.Add(this.BtnMinimize);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.top_logo);
            this.Name = "TopControlNew";
            this.Size = new System.Drawing.Size(270, 34);
            this.MouseLeave += new System.EventHandler(this.TopControlNew_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopControlNew_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.top_logo)).EndInit();
            this.ResumeLayout(false);

        }

        private PlayCtrBtn BtnClose;
        private PlayCtrBtn BtnMinimize;
        private PlayCtrBtn BtnSet;
        private PlayCtrBtn BtnFeedback;
        private PlayCtrBtn btn_pre;
        private PlayCtrBtn BtnTop;
        private PlayCtrBtn top_set_show;
        private PlayCtrBtn btn_next;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox top_logo;
        private PlayCtrBtn skin_btn;
        private PlayCtrBtn yellowBtn;
        private PlayCtrBtn redBtn;
        private PlayCtrBtn blueBtn;
        private PlayCtrBtn greenBtn;
        private PlayCtrBtn purpleBtn;
        private System.Windows.Forms.Timer timer2;
    }
}
