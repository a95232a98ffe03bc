/*
 * Tests of the player window and its parts. They cover the provider buttons and favourites shown
 * at start, the window handle published in shared memory, skin colours, layout, the sliding
 * channel list, start arguments and WM_COPYDATA, the list view's row hits and delete button, and
 * the channel control's lookups.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using MusicFM.ControlFolder;
using MusicFM.ListFolder;
using MusicFM.TheinterfaceFolder;
using Xunit;

namespace MusicFM.Tests
{
    public class PlayFormTests
    {
        [Fact]
        public void OpensWithSixProviderListsFavouritesAndItsHandleShared()
        {
            // Seeds one favourite so the Collection group has a first item.
            Forms.PlayList("<song Name=\"晴天\" Author=\"周杰伦\" Album=\"叶惠美\" URL=\"u\" ImgURL=\"\"><LRC /></song>", "");
            using (PlayForm form = Forms.Open())
            {
                Control panel = form.channelControl1.Controls["listPanel"];
                // Buttons are found by control name inside listPanel, and each Text must be the
                // label at the same index.
                string[] names = { "baidu", "fenghuang", "kuwo", "jiuku", "xiami", "doubian" };
                string[] labels = { "百度电台", "凤凰电台", "酷我电台", "九酷电台", "虾米电台", "豆瓣电台" };
                for (int i = 0; i < names.Length; i++)
                {
                    Assert.Equal(labels[i], panel.Controls[names[i]].Text);
                }
                // The doubian button holds a group named 兆赫 with two channels.
                Assert.Equal(2, form.channelControl1.SelectTopItemClass("doubian", "兆赫").Count);
                Assert.Equal("晴天", form.channelControl1.SelectTopItemClass("Collection", "收藏列表")[0].ItemText);
                Assert.True(form.channelControl1.Visible);
                Assert.True(Forms.Field<PlayCtrBtn>(form.topControlNew1, "btn_pre").Visible);

                // Opens the shared memory block by name with size 128. It must hold the form's
                // handle number as UTF-16 text, which is what Encoding.Unicode reads.
                ShareMem mem = new ShareMem();
                mem.Init("MusicFMdata", 128);
                byte[] buffer = new byte[mem.GetLength()];
                mem.Read(ref buffer);
                Assert.Equal(form.Handle.ToString(), Encoding.Unicode.GetString(buffer));
            }
        }

        [Fact]
        public void SkinChangeReachesHeaderAndList()
        {
            using (PlayForm form = Forms.Open())
            {
                // Skin 3 must recolour both the header's background image, checked at its top-left
                // pixel, and the list panel's background.
                form.topControlNew1.SetSkin(3);
                Assert.Equal(Color.FromArgb(220, 110, 160).ToArgb(), ((Bitmap)form.topControlNew1.BackgroundImage).GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(252, 240, 248), form.channelControl1.Controls["listPanel"].BackColor);
            }
        }

        [Fact]
        public void WindowKeepsItsDesignedLayout()
        {
            using (PlayForm form = Forms.Open())
            {
                Control close = Forms.Field<Control>(form.topControlNew1, "BtnClose");
                Control collection = Forms.Field<Control>(form.channelControl1, "Collection");
                // Each button's screen rectangle, mapped back into its parent, must lie wholly
                // inside the parent's client area.
                Assert.True(form.topControlNew1.ClientRectangle.Contains(form.topControlNew1.RectangleToClient(close.RectangleToScreen(close.ClientRectangle))));
                Assert.True(form.channelControl1.ClientRectangle.Contains(form.channelControl1.RectangleToClient(collection.RectangleToScreen(collection.ClientRectangle))));
                // The header spans the full width of the window.
                Assert.Equal(form.topControlNew1.Width, form.Width);
            }
        }

        [Fact]
        public void BackClosesTheListAndForwardOpensIt()
        {
            using (PlayForm form = Forms.Open())
            {
                // Back hides the channel list through an animation, so messages are pumped until
                // it is hidden, within 3000.
                Forms.Click(Forms.Field<PlayCtrBtn>(form.topControlNew1, "btn_pre"));
                Assert.True(Services.Pump(() => !form.channelControl1.Visible, 3000));
                Assert.True(Forms.Field<PlayCtrBtn>(form.topControlNew1, "btn_next").Visible);

                Forms.Click(Forms.Field<PlayCtrBtn>(form.topControlNew1, "btn_next"));
                // Forward waits until the list timer stops, which ends the slide, before checking
                // that the list is shown with a width.
                Assert.True(Services.Pump(() => !Forms.Field<Timer>(form.channelControl1, "list_timer").Enabled, 3000));
                Assert.True(form.channelControl1.Visible);
                Assert.True(form.channelControl1.Width > 0);
                Assert.True(Forms.Field<PlayCtrBtn>(form.topControlNew1, "btn_pre").Visible);
            }
        }

        [Fact]
        public void BootStartIsMinimizedAndCopyDataShowsIt()
        {
            // The start argument "-s,x" makes the window open minimized.
            using (PlayForm boot = new PlayForm(new[] { "-s,x" }))
            {
                Assert.Equal(FormWindowState.Minimized, boot.WindowState);
            }
            using (PlayForm form = Forms.Open())
            {
                form.Hide();

                // A WM_COPYDATA message carrying "-t" must show the hidden window; dwData 12 and
                // cbData 3 are passed as they stand.
                Win32.COPYDATASTRUCT cds = new Win32.COPYDATASTRUCT { dwData = (IntPtr)12, cbData = 3, lpData = "-t" };
                // The struct is marshalled into unmanaged memory so that the message's lParam
                // points at it, and that memory is freed after the handler returns.
                IntPtr data = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                Marshal.StructureToPtr(cds, data, false);
                Message m = Message.Create(form.Handle, Win32.WM_COPYDATA, IntPtr.Zero, data);
                // WndProc is protected, so it is called by reflection and not by sending the
                // message.
                typeof(PlayForm).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { m });
                Marshal.FreeHGlobal(data);

                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void ListSelectsItemRowsAndDeletesOnlyOnAFullButtonClick()
        {
            // The list is used alone at a fixed 200 by 300 size so that click points map onto rows
            // predictably.
            ListViewControl list = new ListViewControl { Size = new Size(200, 300) };
            TopItemClass top = new TopItemClass { ItemText = "g" };
            top.Add(new ItemClass { ID = 1, ItemText = "a" });
            top.Add(new ItemClass { ID = 2, ItemText = "b" });
            list.backItemdelegate(() => new BindingList<TopItemClass> { top });
            OptionsClass selected = null, deleted = null;
            list.SelectChanged += (s, e) => selected = e;
            list.DeleteChanged += (s, e) => deleted = e;

            // y 10 lies above the item rows and selects nothing, while y 60 lands on the second
            // item.
            Forms.Mouse(list, "OnMouseUp", 50, 10);
            Assert.Null(selected);
            Forms.Mouse(list, "OnMouseUp", 50, 60);
            Assert.Same(top[1], selected.Item);
            Assert.Same(top, list.SelectTopItem);

            list.IsDelete = true;
            // In delete mode, x 184 is 200 minus 16, the delete button. A press there with the
            // release elsewhere neither deletes nor changes the selection. A press and a release
            // both on the button delete the first item.
            Forms.Mouse(list, "OnMouseDown", 184, 41);
            Forms.Mouse(list, "OnMouseUp", 100, 41);
            Assert.Null(deleted);
            Assert.Same(top[1], selected.Item);
            Forms.Mouse(list, "OnMouseDown", 184, 41);
            Forms.Mouse(list, "OnMouseUp", 184, 41);
            Assert.Same(top[0], deleted.Item);

            // With delete mode off, the same click selects the first row instead.
            list.IsDelete = false;
            deleted = null;
            Forms.Mouse(list, "OnMouseDown", 184, 41);
            Forms.Mouse(list, "OnMouseUp", 184, 41);
            Assert.Null(deleted);
            Assert.Same(top[0], selected.Item);
        }

        [Fact]
        public void ChannelLookupsAndFavouriteWithNoChannelChosen()
        {
            using (PlayForm form = Forms.Open())
            {
                ChannelControl c = form.channelControl1;
                // An unknown button name throws KeyNotFoundException. A known button with no group
                // of that name returns null.
                Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => c.SelectTopItemClass("none", "g"));
                TopItemClass g = new TopItemClass { ItemText = "g" };
                g.Add(new ItemClass { ID = 7, ItemText = "a" });
                // Both items share ID 7. Lookup by ID returns the first, a null group gives null,
                // and lookup by text finds the second.
                g.Add(new ItemClass { ID = 7, ItemText = "b" });
                c.Add("kuwo", g);
                Assert.Same(g, c.SelectTopItemClass("kuwo", "g"));
                Assert.Null(c.SelectTopItemClass("kuwo", "h"));
                Assert.Equal("a", c.SelectItemClass(g, 7).ItemText);
                Assert.Null(c.SelectItemClass(null, 7));
                Assert.Equal("b", c.SelectItemClass(g, "b").ItemText);

                Forms.PlayList("", "");
                // A current song is set with no channel chosen. NewCollection then gives options
                // with no item, and liking leaves the file without any song.
                PlayForm.currentPlay = new MusicFM.PlayFolder.bauduzClass { URL = "u", Song = new MusicFM.PlayFolder.SongClass { Title = "t" } };
                OptionsClass o = c.NewCollection();
                Assert.Null(o.Item);
                Assert.False(o.IsItem);
                Forms.Click(form.btnLike);
                Assert.DoesNotContain("<song", Forms.PlayListText());
            }
        }
    }
}
