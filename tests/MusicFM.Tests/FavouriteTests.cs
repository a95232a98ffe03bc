/*
 * Tests of the favourites (collection) and dislike lists. Each test seeds the playlist file
 * through Forms.PlayList, opens a PlayForm with Forms.Open, drives it with clicks and channel
 * choices, and then checks both the form's labels and the text written back to the file. Disposing
 * one form and opening another acts as a restart, because Forms.Open clears the static channel
 * lists. Anything still present in the second form must therefore have been read back from the
 * file.
 */
using System.IO;
using System.Windows.Forms;
using MusicFM.ControlFolder;
using MusicFM.ListFolder;
using Xunit;

namespace MusicFM.Tests
{
    public class FavouriteTests
    {
        /// <summary>
        /// Two favourites in the playlist file's format: the first carries its lyrics inline in its
        /// LRC element, the second has an empty LRC element.
        /// </summary>
        const string Two = "<song Name=\"后来\" Author=\"刘若英\" Album=\"我等你\" URL=\"http://www.douban.com/media/2.mp3\" ImgURL=\"\"><LRC>[00:00.00]后来我总算学会了</LRC></song>"
            + "<song Name=\"Yesterday\" Author=\"The Beatles\" Album=\"Help!\" URL=\"http://www.douban.com/media/3.mp3\" ImgURL=\"\"><LRC /></song>";

        /// <summary>
        /// The favourites group that the channel control holds under the "Collection" button.
        /// </summary>
        static TopItemClass Favourites(PlayForm form)
        {
            return form.channelControl1.SelectTopItemClass("Collection", "收藏列表");
        }

        [Fact]
        public void FavouriteSurvivesRestartAndTogglesOff()
        {
            // Starts each run with an empty collection and an empty dislike list.
            Forms.PlayList("", "");
            using (PlayForm form = Forms.Open())
            {
                // Plays the first song of the channel whose url is "0"; the like click should
                // store that song.
                Forms.Choose(form, "doubian", "豆瓣电台", "0");
                Forms.Click(form.btnLike);
            }
            // After the first window is gone, the file must hold the liked song with its lyrics
            // written inline.
            Assert.Contains("<LRC>[00:00.00]故事的小黄花", Forms.PlayListText());
            using (PlayForm form = Forms.Open())
            {
                // The second window must show the favourite it read from the file. Liking the same
                // song again removes it, leaving no song element.
                Assert.Equal("晴天", Favourites(form)[0].ItemText);
                Forms.Choose(form, "doubian", "豆瓣电台", "0");
                Forms.Click(form.btnLike);
                Assert.DoesNotContain("<song", Forms.PlayListText());
            }
        }

        [Fact]
        public void FavouritesPlayInTurn()
        {
            Forms.PlayList(Two, "");
            using (PlayForm form = Forms.Open())
            {
                TopItemClass top = Favourites(form);
                // Selecting the first favourite plays it, with lyrics taken from the inline LRC
                // text and not from an address. Next then moves to the second favourite in file
                // order.
                form.channelControl1.onSelectChanged(top, top[0], "收藏列表", "Collection");
                Assert.Equal("后来", form.lblTitle.Text);
                Assert.Equal("[00:00.00]后来我总算学会了", PlayForm.currentPlay.LRCURL);
                Forms.Click(form.btnNext);
                Assert.Equal("Yesterday", form.lblTitle.Text);
                Assert.Equal("http://www.douban.com/media/3.mp3", form.player.URL);
            }
        }

        [Fact]
        public void DeleteButtonRemovesFromListAndFile()
        {
            // Two favourites share a title: both are listed as one, and deleting it drops both.
            Forms.PlayList(Two.Substring(0, Two.IndexOf("</song>") + 7) + Two, "");
            // The seeded file holds three songs. IndexOf finds the first closing tag, and adding
            // 7, the length of "</song>", keeps the first song whole, so it appears twice before
            // the second.
            using (PlayForm form = Forms.Open())
            {
                // Clicking the Collection button opens the favourites list in delete mode.
                Forms.Mouse(Forms.Field<PlayCtrBtn>(form.channelControl1, "Collection"), "OnMouseClick", 1, 1);
                ListViewControl list = Forms.Field<ListViewControl>(form.channelControl1, "listViewControl1");
                Assert.True(list.IsDelete);
                // A press and a release at the same point, 16 pixels in from the right edge and on
                // the first row, make a full click on that row's delete button.
                Forms.Mouse(list, "OnMouseDown", list.Width - 16, 41);
                Forms.Mouse(list, "OnMouseUp", list.Width - 16, 41);

                // Only the second song remains, both in the list and in the file.
                Assert.Equal("Yesterday", Favourites(form)[0].ItemText);
                Assert.Single(Favourites(form));
                Assert.DoesNotContain("后来", Forms.PlayListText());
            }
        }

        [Fact]
        public void DislikedSongIsSkippedAfterRestart()
        {
            Forms.PlayList("", "");
            using (PlayForm form = Forms.Open())
            {
                Forms.Choose(form, "doubian", "豆瓣电台", "0");
                // Disliking skips to the channel's next song.
                Forms.Click(form.btnDislike);
                Assert.Equal("后来", form.lblTitle.Text);
            }
            using (PlayForm form = Forms.Open())
            {
                Forms.Choose(form, "doubian", "豆瓣电台", "0");
                // The new window must skip the disliked song as well, so the dislike was stored in
                // the file.
                Assert.Equal("后来", form.lblTitle.Text);
            }
        }

        [Fact]
        public void SettingsMenuListsThePublishedMenu()
        {
            using (PlayForm form = Forms.Open())
            {
                // Without the menu data files beside the executable, the settings menu is empty.
                Assert.Empty(form.BuildMenu().Items);
                string[] files = { "MenumdConfig.dat", "Menuconfig.dat" };
                // Copies both menu files into the startup folder, overwriting any copies already
                // there.
                foreach (string f in files) File.Copy(Path.Combine(Services.Root, "StandIn", "UpMusicFM", f), Path.Combine(Application.StartupPath, f), true);
                try
                {
                    ToolStripItemCollection items = form.BuildMenu().Items;
                    Assert.Equal(new[] { "官方网站", "意见反馈" }, new[] { items[0].Text, items[1].Text });
                    Assert.NotNull(items[0].Image);
                }
                finally
                {
                    // Deletes in finally, so a failing assertion cannot leave the files behind to
                    // break the empty-menu check of a later run.
                    foreach (string f in files) File.Delete(Path.Combine(Application.StartupPath, f));
                }
            }
        }
    }
}
