/*
 * Shows a column of source buttons beside a list view, keeps one list of groups per button in a
 * static dictionary shared by every instance, and slides itself open or shut by animating its
 * width. The constructor creates an empty list for each button in the button panel, selects baidu
 * and gives the list view a delegate that returns the list of whichever button is selected, so a
 * button click only swaps SelectButton and asks the list view to refresh. Selection events from
 * the list view are raised again as SelectChanged, with an IsItem flag telling whether the item
 * sits in the Collection button's lists under a group named after the source button. NewCollection
 * and AddCollection edit those Collection lists, and Start with the timer handler drives the width
 * animation, raising StartChanged when it stops.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using MusicFM.ControlFolder;
using MusicFM.ListFolder;
using MusicFM.Properties;

namespace MusicFM.TheinterfaceFolder
{
    public class ChannelControl : UserControl
    {
        /// <summary>
        /// Keyed by button Name. Being static, a second ChannelControl finds the keys already
        /// present and shares the same lists. Indexing with a name that was never added throws
        /// KeyNotFoundException, so Add, SelectTopItemClass and getTopItemClass need a real button
        /// name.
        /// </summary>
        static Dictionary<string, BindingList<TopItemClass>> btnlist = new Dictionary<string, BindingList<TopItemClass>>();

        /// <summary>
        /// Button whose list is shown; getTopItemClass reads its Name, so it must never be null
        /// once RefreshScroll runs.
        /// </summary>
        private PlayCtrBtn SelectButton;

        public ChannelControl()
        {
            InitializeComponent();
            SelectButton = baidu;
            SelectButton.Getstate = MusicFM.ControlFolder.State.MouseOver;
            // Runs after InitializeComponent so listPanel already holds its buttons; only controls
            // whose exact runtime type equals baidu's get a list, and existing keys are left
            // untouched.
            foreach (Control c in this.listPanel.Controls)
            {
                if (!btnlist.ContainsKey(c.Name) && c.GetType() == baidu.GetType())
                {
                    btnlist.Add(c.Name, new BindingList<TopItemClass>());
                }
            }
            // These styles make the control paint double-buffered, which keeps the frequent width
            // changes of the animation from painting in visible steps.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.RefreshScroll();
        }
        public void SetSkin(int index)
        {
            // Each case pairs a hover image with a matching background for both the button panel
            // and the list; any index outside 1 to 5 falls back to the same look as 1.
            switch (index)
            {
                case 1:
                    this.listViewControl1.MoveImage = Resources.channel_green_hover;
                    this.listPanel.BackColor = this.listViewControl1.BackColor = Color.White;
                    break;
                case 2:
                    this.listViewControl1.MoveImage = Resources.channel_blue_hover;
                    this.listPanel.BackColor = this.listViewControl1.BackColor = Color.FromArgb(229, 242, 251);
                    break;
                case 3:
                    this.listViewControl1.MoveImage = Resources.channel_pink_hover;
                    this.listPanel.BackColor = this.listViewControl1.BackColor = Color.FromArgb(252, 240, 248);
                    break;
                case 4:
                    this.listViewControl1.MoveImage = Resources.channel_yellow_hover;
                    this.listPanel.BackColor = this.listViewControl1.BackColor = Color.FromArgb(255, 254, 233);
                    break;
                case 5:
                    this.listViewControl1.MoveImage = Resources.channel_perple_hover;
                    this.listPanel.BackColor = this.listViewControl1.BackColor = Color.FromArgb(239, 228, 249);
                    break;
                default:
                    this.listViewControl1.MoveImage = Resources.channel_green_hover;
                    this.listViewControl1.BackColor = this.listPanel.BackColor = Color.White;
                    break;
            }
        }
        
        /// <summary>
        /// size is the full size captured at load and is the target width for opening; size_dx is
        /// the per-tick step. Both stay 1 by 1 until OnLoad runs.
        /// </summary>
        Size size = new Size(1, 1), size_dx = new Size(1, 1);
        protected override void OnLoad(EventArgs e)
        {
            // Captured before any animation shrinks the width, so Start and NewWidth always work
            // against the full loaded width.
            size = this.Size;
            base.OnLoad(e);

        }
        /// <summary>
        /// Direction of the running animation; NewWidth reads it on every tick, so a later Start
        /// call reverses an animation already in progress.
        /// </summary>
        bool open = false;
        #region 动画效果
        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="open">打开</param>
        /// <param name="steps">周期</param>
        public void Start(bool open, int steps)
        {
            if (!this.list_timer.Enabled && this.Height != 0 && this.Width != 0)
            {
                // Step per tick is the loaded size divided by steps, truncated. For example, a width
                // of 270 with steps 10 gives 27 per tick. The step is only recomputed while the timer
                // is idle and the panel has a non-zero size, so opening from Width 0 reuses the
                // last step.
                double h = (1.0 / steps);
                this.size_dx.Width = (int)(h * (this.size.Width));
                this.size_dx.Height = (int)(h * (this.size.Height));
            }
            this.open = open;
            if (open)
            {
                // Opening only starts from a hidden control: it is collapsed to width 0, shown and
                // then grown. If already visible, only the open flag changes.
                if (!this.Visible)
                {
                    this.Width = 0;
                    this.Visible = true;
                    this.list_timer.Enabled = true;
                }
            }
            else list_timer.Enabled = true;
        }
        private void listControl_Tick(object sender, EventArgs e)
        {
            NewWidth();  //执行动画函数
        }
        /// <summary>
        /// 动画结束事件
        /// </summary>
        public event EventHandler StartChanged;
        /// <summary>
        /// 动画结束事件
        /// </summary>
        public virtual void onStartChanged()
        {
            if (StartChanged != null)
            {
                StartChanged(this, null);
            }
        }
        /// <summary>
        /// 动画函数
        /// </summary>
        private void NewWidth()
        {
            // Example with loaded width 270 and step 38 (steps 7): widths go 38, 76 and on to 266,
            // the next tick reaches 304 and is clamped to 270, the timer stops and StartChanged
            // fires.
            if (this.open)
            {
                this.Width += size_dx.Width;
                if (this.Width >= this.size.Width)
                {
                    this.Width = this.size.Width;
                    this.list_timer.Enabled = false;
                    this.onStartChanged();
                }
            }
            else
            {
                // Closing shrinks by the same step; once width reaches 0 or below the control is
                // hidden and StartChanged fires. Handlers get null event args and can tell the
                // direction from Visible.
                this.Width -= size_dx.Width;
                if (this.Width <= 0)
                {
                    this.Width = 0;
                    this.Visible = false;
                    this.list_timer.Enabled = false;
                    this.onStartChanged();
                }
            }
        }
        #endregion
        #region
        [Category("选择事件"), Description("选择")]
        public event SelectChangeddelegate SelectChanged;
        public event SelectChangeddelegate DeleteChanged;
        /// <summary>
        /// 选择的Item
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ItemClass SelectItem { get { return this.listViewControl1.SelectItem; } set { this.listViewControl1.SelectItem = value; } }
        /// <summary>
        /// 选择的TopItem
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TopItemClass SelectTopItem { get { return this.listViewControl1.SelectTopItem; } set { this.listViewControl1.SelectTopItem = value; } }
        /// <summary>
        /// 添加一组数据
        /// </summary>
        /// <param name="key"></param>
        public void Add(String key, TopItemClass _TopItemClass)
        {
            // Appends the group to that button's list; the list view is redrawn now only when that
            // button is the one shown.
            btnlist[key].Add(_TopItemClass);
            if (this.SelectButton.Name == key)
            {
                this.listViewControl1.RefreshS();
            }
        }
        /// <summary>
        /// 更新按钮
        /// </summary>
        /// <param name="key"></param>
        public void UPButton(String key, String text)
        {
            // Looks the button up by Name; an unknown key is ignored.
            if (this.listPanel.Controls.ContainsKey(key))
            {
                this.listPanel.Controls[key].Text = text;
            }
        }
        /// <summary>
        /// 更新列表
        /// </summary>
        public void RefreshScroll()
        {
            // Passes a delegate rather than a list, so the list view reads the list of whichever
            // button is selected when it calls it.
            if (SelectButton != null)
                this.listViewControl1.backItemdelegate(getTopItemClass);
        }
        BindingList<TopItemClass> getTopItemClass()
        {
            return btnlist[SelectButton.Name];
        }

        //选项
        private void listViewControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // Raises this control's own MouseDown with the list view's arguments.
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Text and name of the source button tied to the last selection; NewCollection does
        /// nothing while the text is null or empty.
        /// </summary>
        private string _SelectButtonText;
        public string SelectButtonText
        {
            get { return _SelectButtonText; }

            set { _SelectButtonText = value; }
        }
private string _SelectButtonName;

        public string SelectButtonName
        {
            get { return _SelectButtonName; }

            set { _SelectButtonName = value; }
        }
        private void listViewControl1_SelectChanged(object sender, OptionsClass e)
        {
            bool IsItem = false;
            // For a source button, IsItem is true only when the Collection lists hold a group
            // whose text equals that button's Text and that group has an item with the selected
            // item's ID. For example, selected ID 5 under a button with text A is reported as
            // collected if Collection has group A containing ID 5.
            if (this.Collection != this.SelectButton)
            {
                _SelectButtonText = this.SelectButton.Text;
                _SelectButtonName = this.SelectButton.Name;
                TopItemClass Top = SelectTopItemClass(Collection.Name, _SelectButtonText);
                if (Top != null)
                {
                    ItemClass Item1 = SelectItemClass(Top, this.SelectItem.ID);
                    if (Item1 != null)
                    {
                        IsItem = true;
                    }
                }
            }
            else
            {
                // Selecting inside Collection: the group's text stands in for the source label and
                // IsItem is always true.
                _SelectButtonText = e.TopItem.ItemText;
                _SelectButtonName = Collection.Name;
                IsItem = true;
            }

            if (this.SelectChanged != null)
            {
                SelectChanged(this, new OptionsClass()
                {
                    Item = e.Item,
                    TopItem = e.TopItem,
                    IsItem = IsItem
                }
                );
            }
        }

        /// <summary>
        /// Sets the selection from outside and raises SelectChanged with the same Collection check,
        /// using the given text instead of the current button. SelectItem must be non-null whenever
        /// a matching group exists, since its ID is read.
        /// </summary>
        public void onSelectChanged(TopItemClass SelectTopItem,ItemClass SelectItem, String SelectButtonText, String SelectButtonName)
        {
            this.SelectTopItem = SelectTopItem;
            this.SelectItem = SelectItem;
            bool IsItem = false;
            _SelectButtonText = SelectButtonText;
            _SelectButtonName = SelectButtonName;
            TopItemClass Top = SelectTopItemClass(Collection.Name, SelectButtonText);
            if (Top != null)
            {
                ItemClass Item1 = SelectItemClass(Top, SelectItem.ID);
                if (Item1 != null)
                {
                    IsItem = true;
                }
            }

            if (this.SelectChanged != null)
            {
                SelectChanged(this, new OptionsClass() { Item = SelectItem, TopItem = SelectTopItem, IsItem = IsItem });
            }
        }
        private void baidu_MouseClick(object sender, MouseEventArgs e)
        {
            // Shared by all seven buttons; only left clicks count and clicking the already
            // selected button does nothing. The old button is reset, the new one drawn as pressed,
            // deletion is enabled in the list view only for Collection, then the list is swapped.
            if (e.Button == MouseButtons.Left)
            {
                PlayCtrBtn BTN = sender as PlayCtrBtn;
                if (BTN != null && this.SelectButton != BTN)
                {
                    SelectButton.Getstate = MusicFM.ControlFolder.State.Normal;
                    SelectButton.IsDown = false;
                    BTN.Getstate = MusicFM.ControlFolder.State.MouseOver;
                    BTN.IsDown = true;
                    SelectButton = BTN;
                    if (this.Collection == this.SelectButton)
                        this.listViewControl1.IsDelete = true;
                    else this.listViewControl1.IsDelete = false;
                    this.RefreshScroll();
                }
            }
        }
        private void listViewControl1_DeleteChanged(object sender, OptionsClass e)
        {
            if (this.DeleteChanged != null)
            {
                // IsItem is forced to false before forwarding; with no subscribers the arguments
                // are left unchanged.
                e.IsItem = false;
                DeleteChanged(this, e);
            }
        }
        #endregion
        #region 收藏
        public OptionsClass NewCollection()
        {
            OptionsClass options = new OptionsClass();


            // Toggles the current song's title in the favourites group of the Collection lists.
            // Without source text and both selections, nothing changes and IsItem is false.
            if (!string.IsNullOrEmpty(_SelectButtonText) && this.SelectTopItem != null && this.SelectItem != null)
            {
                TopItemClass Top = SelectTopItemClass(Collection.Name, "收藏列表");
                if (Top != null)
                {
                    options.TopItem = Top;
                    // Items added here all carry ID -1, so they are matched by text rather than by
                    // ID.
                    ItemClass Item1 = SelectItemClass(Top, PlayForm.currentPlay.Song.Title);
                    if (Item1 != null)
                    {
                        options.Item = Item1; if (Top.Contains(Item1)) Top.Remove(Item1);
                        // A group emptied by the removal is dropped from the Collection list;
                        // IsItem false then signals the song was removed.
                        if (Top.Count == 0) btnlist[Collection.Name].Remove(Top);
                        if (this.SelectButton == this.Collection) this.listViewControl1.RefreshS();
                        options.IsItem = false; return options;
                    }
                    else
                    {
                        options.Item = new ItemClass() { ID = -1, ItemText = PlayForm.currentPlay.Song.Title, Url = PlayForm.currentPlay.Song.Title };
                        Top.Add(options.Item);
                        if (this.SelectButton == this.Collection) this.listViewControl1.RefreshS();

                    }
                }
                else
                {
                    Top = new TopItemClass();
                    Top.ItemText = "收藏列表";
                    options.Item = new ItemClass() { ID = -1, ItemText = PlayForm.currentPlay.Song.Title, Url = PlayForm.currentPlay.Song.Title };
                    options.TopItem = Top;
                    Top.Add(options.Item);
                    // Add appends the new group and redraws the list if Collection is shown.
                    Add(Collection.Name, Top);
                }
                options.IsItem = true;
                return options;
            }
            else
            {
                options.IsItem = false;
                return options;
            }
        }



        /// <summary>
        /// 查找顶标识
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ItemText"></param>
        /// <returns></returns>
        public TopItemClass SelectTopItemClass(String key, String ItemText)
        {
            // Linear search returning the first group whose text matches by ordinal,
            // case-sensitive comparison; null when none matches.
            BindingList<TopItemClass> values = btnlist[key];
            foreach (TopItemClass a in values)
            {
                if (a.ItemText == ItemText) return a;
            }
            return null;
        }
        /// <summary>
        /// 查找选项标识
        /// </summary>
        /// <param name="_TopItemClass"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ItemClass SelectItemClass(TopItemClass _TopItemClass, int ID)
        {
            // A null group gives null. With several items sharing an ID, such as the -1 used by
            // NewCollection, the first one wins.
            if (_TopItemClass != null)
            {
                foreach (ItemClass iClass in _TopItemClass)
                {
                    if (iClass.ID == ID) return iClass;
                }
            }
            return null;
        }

        /// <summary>
        /// 查找选项标识
        /// </summary>
        /// <param name="_TopItemClass"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public ItemClass SelectItemClass(TopItemClass _TopItemClass, string name)
        {
            // Same search as the ID overload, matching on ItemText instead.
            if (_TopItemClass != null)
            {
                foreach (ItemClass iClass in _TopItemClass)
                {
                    if (iClass.ItemText == name) return iClass;
                }
            }
            return null;
        }
        /// <summary>
        /// 添加另一个
        /// </summary>
        /// <param name="key"></param>
        /// <param name="_ItemClass"></param>
        public void AddCollection(String key, ItemClass _ItemClass)
        {

            // Adds the item under the Collection group named key, creating and appending that
            // group if absent. No duplicate check is made, so the same item can be added twice.
            TopItemClass Tclass = SelectTopItemClass(Collection.Name, key);
            if (Tclass != null)
            {
                Tclass.Add(_ItemClass);


            }
            else
            {
                Tclass = new TopItemClass();
                Tclass.ItemText = key;
                Tclass.Add(_ItemClass);
                Add(Collection.Name, Tclass);

            }
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel listPanel;
        private PlayCtrBtn baidu;
        private ListViewControl listViewControl1;
        /// <summary>
        /// Favourites button; its lists are the ones edited by NewCollection and AddCollection and
        /// the only ones where deletion is enabled.
        /// </summary>
        private PlayCtrBtn Collection;
        private PlayCtrBtn doubian;
        private PlayCtrBtn jiuku;
        private PlayCtrBtn xiami;
        private PlayCtrBtn kuwo;
        private PlayCtrBtn fenghuang;
        /// <summary>
        /// Drives NewWidth; created inside components, so Dispose releases it with the container.
        /// </summary>
        private System.Windows.Forms.Timer list_timer;
        /// <summary>
        /// One pixel wide divider drawn between the button column and the list.
        /// </summary>
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a 52 pixel button column, the divider at x 53 and the list at x 56 with width
        /// 215, in a 270 by 346 control. Every button's MouseClick goes to baidu_MouseClick, and
        /// the timer's Tick goes to listControl_Tick with a 1 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelControl));
            this.listPanel = new System.Windows.Forms.Panel();
            this.Collection = new PlayCtrBtn();
            this.doubian = new PlayCtrBtn();
            this.jiuku = new PlayCtrBtn();
            this.xiami = new PlayCtrBtn();
            this.kuwo = new PlayCtrBtn();
            this.fenghuang = new PlayCtrBtn();
            this.baidu = new PlayCtrBtn();
            this.list_timer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.listViewControl1 = new ListViewControl();
            this.listPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // listPanel
            // 
            this.listPanel.BackColor = System.Drawing.Color.White;
            this.listPanel.Controls.Add(this.Collection);
            this.listPanel.Controls.Add(this.doubian);
            this.listPanel.Controls.Add(this.jiuku);
            this.listPanel.Controls.Add(this.xiami);
            this.listPanel.Controls.Add(this.kuwo);
            this.listPanel.Controls.Add(this.fenghuang);
            this.listPanel.Controls.Add(this.baidu);
            this.listPanel.Location = new System.Drawing.Point(0, 0);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(52, 346);
            this.listPanel.TabIndex = 0;
            // 
            // Collection
            // 
            this.Collection.BackColor = System.Drawing.Color.Transparent;
            this.Collection.ButtonText = null;
            this.Collection.DownImageClick = ((System.Drawing.Bitmap)(resources.GetObject("Collection.DownImageClick")));
            this.Collection.DownImageIndicate = ((System.Drawing.Bitmap)(resources.GetObject("Collection.DownImageIndicate")));
            this.Collection.DownImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("Collection.DownImageNomal")));
            this.Collection.DownImageOver = ((System.Drawing.Bitmap)(resources.GetObject("Collection.DownImageOver")));
            this.Collection.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.Collection.Getstate = MusicFM.ControlFolder.State.Normal;
            this.Collection.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("Collection.ImageClick")));
            this.Collection.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("Collection.ImageNomal")));
            this.Collection.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("Collection.ImageOver")));
            this.Collection.IsDown = false;
            this.Collection.Location = new System.Drawing.Point(5, 298);
            this.Collection.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.Collection.Name = "Collection";
            this.Collection.SetPanel = null;
            this.Collection.Size = new System.Drawing.Size(44, 44);
            this.Collection.TabIndex = 6;
            this.Collection.Textoffset = 0;
            this.Collection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baidu_MouseClick);
            // 
            // doubian
            // 
            this.doubian.BackColor = System.Drawing.Color.Transparent;
            this.doubian.ButtonText = null;
            this.doubian.DownImageClick = ((System.Drawing.Bitmap)(resources.GetObject("doubian.DownImageClick")));
            this.doubian.DownImageIndicate = ((System.Drawing.Bitmap)(resources.GetObject("doubian.DownImageIndicate")));
            this.doubian.DownImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("doubian.DownImageNomal")));
            this.doubian.DownImageOver = ((System.Drawing.Bitmap)(resources.GetObject("doubian.DownImageOver")));
            this.doubian.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.doubian.Getstate = MusicFM.ControlFolder.State.Normal;
            this.doubian.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("doubian.ImageClick")));
            this.doubian.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("doubian.ImageNomal")));
            this.doubian.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("doubian.ImageOver")));
            this.doubian.IsDown = false;
            this.doubian.Location = new System.Drawing.Point(5, 55);
            this.doubian.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.doubian.Name = "doubian";
            this.doubian.SetPanel = null;
            this.doubian.Size = new System.Drawing.Size(44, 44);
            this.doubian.TabIndex = 5;
            this.doubian.Textoffset = 0;
            this.doubian.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baidu_MouseClick);
            // 
            // jiuku
            // 
            this.jiuku.BackColor = System.Drawing.Color.Transparent;
            this.jiuku.ButtonText = null;
            this.jiuku.DownImageClick = ((System.Drawing.Bitmap)(resources.GetObject("jiuku.DownImageClick")));
            this.jiuku.DownImageIndicate = ((System.Drawing.Bitmap)(resources.GetObject("jiuku.DownImageIndicate")));
            this.jiuku.DownImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("jiuku.DownImageNomal")));
            this.jiuku.DownImageOver = ((System.Drawing.Bitmap)(resources.GetObject("jiuku.DownImageOver")));
            this.jiuku.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.jiuku.Getstate = MusicFM.ControlFolder.State.Normal;
            this.jiuku.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("jiuku.ImageClick")));
            this.jiuku.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("jiuku.ImageNomal")));
            this.jiuku.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("jiuku.ImageOver")));
            this.jiuku.IsDown = false;
            this.jiuku.Location = new System.Drawing.Point(5, 103);
            this.jiuku.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.jiuku.Name = "jiuku";
            this.jiuku.SetPanel = null;
            this.jiuku.Size = new System.Drawing.Size(44, 44);
            this.jiuku.TabIndex = 4;
            this.jiuku.Textoffset = 0;
            this.jiuku.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baidu_MouseClick);
            // 
            // xiami
            // 
            this.xiami.BackColor = System.Drawing.Color.Transparent;
            this.xiami.ButtonText = null;
            this.xiami.DownImageClick = ((System.Drawing.Bitmap)(resources.GetObject("xiami.DownImageClick")));
            this.xiami.DownImageIndicate = ((System.Drawing.Bitmap)(resources.GetObject("xiami.DownImageIndicate")));
            this.xiami.DownImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("xiami.DownImageNomal")));
            this.xiami.DownImageOver = ((System.Drawing.Bitmap)(resources.GetObject("xiami.DownImageOver")));
            this.xiami.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.xiami.Getstate = MusicFM.ControlFolder.State.Normal;
            this.xiami.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("xiami.ImageClick")));
            this.xiami.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("xiami.ImageNomal")));
            this.xiami.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("xiami.ImageOver")));
            this.xiami.IsDown = false;
            this.xiami.Location = new System.Drawing.Point(5, 249);
            this.xiami.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.xiami.Name = "xiami";
            this.xiami.SetPanel = null;
            this.xiami.Size = new System.Drawing.Size(44, 44);
            this.xiami.TabIndex = 3;
            this.xiami.Textoffset = 0;
            this.xiami.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baidu_MouseClick);
            // 
            // kuwo
            // 
            this.kuwo.BackColor = System.Drawing.Color.Transparent;
            this.kuwo.ButtonText = null;
            this.kuwo.DownImageClick = ((System.Drawing.Bitmap)(resources.GetObject("kuwo.DownImageClick")));
            this.kuwo.DownImageIndicate = ((System.Drawing.Bitmap)(resources.GetObject("kuwo.DownImageIndicate")));
            this.kuwo.DownImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("kuwo.DownImageNomal")));
            this.kuwo.DownImageOver = ((System.Drawing.Bitmap)(resources.GetObject("kuwo.DownImageOver")));
            this.kuwo.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.kuwo.Getstate = MusicFM.ControlFolder.State.Normal;
            this.kuwo.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("kuwo.ImageClick")));
            this.kuwo.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("kuwo.ImageNomal")));
            this.kuwo.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("kuwo.ImageOver")));
            this.kuwo.IsDown = false;
            this.kuwo.Location = new System.Drawing.Point(5, 201);
            this.kuwo.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.kuwo.Name = "kuwo";
            this.kuwo.SetPanel = null;
            this.kuwo.Size = new System.Drawing.Size(44, 44);
            this.kuwo.TabIndex = 2;
            this.kuwo.Textoffset = 0;
            this.kuwo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baidu_MouseClick);
            // 
            // fenghuang
            // 
            this.fenghuang.BackColor = System.Drawing.Color.Transparent;
            this.fenghuang.ButtonText = null;
            this.fenghuang.DownImageClick = ((System.Drawing.Bitmap)(resources.GetObject("fenghuang.DownImageClick")));
            this.fenghuang.DownImageIndicate = ((System.Drawing.Bitmap)(resources.GetObject("fenghuang.DownImageIndicate")));
            this.fenghuang.DownImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("fenghuang.DownImageNomal")));
            this.fenghuang.DownImageOver = ((System.Drawing.Bitmap)(resources.GetObject("fenghuang.DownImageOver")));
            this.fenghuang.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.fenghuang.Getstate = MusicFM.ControlFolder.State.Normal;
            this.fenghuang.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("fenghuang.ImageClick")));
            this.fenghuang.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("fenghuang.ImageNomal")));
            this.fenghuang.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("fenghuang.ImageOver")));
            this.fenghuang.IsDown = false;
            this.fenghuang.Location = new System.Drawing.Point(5, 152);
            this.fenghuang.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.fenghuang.Name = "fenghuang";
            this.fenghuang.SetPanel = null;
            this.fenghuang.Size = new System.Drawing.Size(44, 44);
            this.fenghuang.TabIndex = 1;
            this.fenghuang.Textoffset = 0;
            this.fenghuang.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baidu_MouseClick);
            // 
            // baidu
            // 
            this.baidu.BackColor = System.Drawing.Color.Transparent;
            this.baidu.ButtonText = null;
            this.baidu.DownImageClick = ((System.Drawing.Bitmap)(resources.GetObject("baidu.DownImageClick")));
            this.baidu.DownImageIndicate = ((System.Drawing.Bitmap)(resources.GetObject("baidu.DownImageIndicate")));
            this.baidu.DownImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("baidu.DownImageNomal")));
            this.baidu.DownImageOver = ((System.Drawing.Bitmap)(resources.GetObject("baidu.DownImageOver")));
            this.baidu.DownLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.baidu.Getstate = MusicFM.ControlFolder.State.Normal;
            this.baidu.ImageClick = ((System.Drawing.Bitmap)(resources.GetObject("baidu.ImageClick")));
            this.baidu.ImageNomal = ((System.Drawing.Bitmap)(resources.GetObject("baidu.ImageNomal")));
            this.baidu.ImageOver = ((System.Drawing.Bitmap)(resources.GetObject("baidu.ImageOver")));
            this.baidu.IsDown = false;
            this.baidu.Location = new System.Drawing.Point(5, 6);
            this.baidu.LTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.baidu.Name = "baidu";
            this.baidu.SetPanel = null;
            this.baidu.Size = new System.Drawing.Size(44, 44);
            this.baidu.TabIndex = 0;
            this.baidu.Textoffset = 0;
            this.baidu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baidu_MouseClick);
            // 
            // list_timer
            // 
            this.list_timer.Interval = 1;
            this.list_timer.Tick += new System.EventHandler(this.listControl_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.label1.Location = new System.Drawing.Point(53, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1, 346);
            this.label1.TabIndex = 4;
            // 
            // listViewControl1
            // 
            this.listViewControl1.BackColor = System.Drawing.Color.White;
            this.listViewControl1.BtnDefalutImage = ((System.Drawing.Image)(resources.GetObject("listViewControl1.BtnDefalutImage")));
            this.listViewControl1.BtnDownImage = ((System.Drawing.Image)(resources.GetObject("listViewControl1.BtnDownImage")));
            this.listViewControl1.Default = ((System.Drawing.Image)(resources.GetObject("listViewControl1.Default")));
            this.listViewControl1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewControl1.IsDelete = false;
            this.listViewControl1.ItemColorText = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.listViewControl1.ItemFont = new System.Drawing.Font("宋体", 10F);
            this.listViewControl1.ItemImage = ((System.Drawing.Image)(resources.GetObject("listViewControl1.ItemImage")));
            this.listViewControl1.ItemImageBottom = ((System.Drawing.Image)(resources.GetObject("listViewControl1.ItemImageBottom")));
            this.listViewControl1.Location = new System.Drawing.Point(56, 0);
            this.listViewControl1.MoveImage = ((System.Drawing.Image)(resources.GetObject("listViewControl1.MoveImage")));
            this.listViewControl1.Name = "listViewControl1";
            this.listViewControl1.SelectedImage = ((System.Drawing.Image)(resources.GetObject("listViewControl1.SelectedImage")));
            this.listViewControl1.SelectItem = null;
            this.listViewControl1.SelectTopItem = null;
            this.listViewControl1.Size = new System.Drawing.Size(215, 346);
            this.listViewControl1.TabIndex = 3;
            this.listViewControl1.TopColorText = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.listViewControl1.TopFont = new System.Drawing.Font("新宋体", 12F);
            this.listViewControl1.TopImage = ((System.Drawing.Image)(resources.GetObject("listViewControl1.TopImage")));
            this.listViewControl1.SelectChanged += new SelectChangeddelegate(this.listViewControl1_SelectChanged);
            this.listViewControl1.DeleteChanged += new SelectChangeddelegate(this.listViewControl1_DeleteChanged);
            // 
            // ChannelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listViewControl1);
            this.Controls.Add(this.listPanel);
            this.Name = "ChannelControl";
            this.Size = new System.Drawing.Size(270, 346);
            this.listPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
