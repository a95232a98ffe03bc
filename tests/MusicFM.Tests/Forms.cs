/*
 * Helpers shared by the tests. They seed and read the playlist file, open a PlayForm after
 * resetting static state, and reach private fields and protected mouse handlers by reflection so
 * that tests can act as a user would.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MusicFM.ListFolder;
using MusicFM.TheinterfaceFolder;

namespace MusicFM.Tests
{
    /// <summary>Opens the player window as Program does and drives its controls.</summary>
    static class Forms
    {
        /// <summary>
        /// Lets reflection find members of any visibility, static or instance.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static PlayForm Open(params string[] args)
        {
            Services.Init();
            // The channel lists are static, shared by every window of the process: a restart starts empty.
            foreach (IList list in ((IDictionary)typeof(ChannelControl).GetField("btnlist", Any).GetValue(null)).Values) list.Clear();
            // Drops the song left by an earlier window so the new form does not start from it.
            PlayForm.currentPlay = null;
            // With no arguments the parameterless constructor is used, as for a normal start.
            PlayForm form = args.Length == 0 ? new PlayForm() : new PlayForm(args);
            form.Show();
            // The condition never holds, so pumping runs for the whole limit and lets the form's
            // queued startup work happen.
            Services.Pump(() => false, 300);
            return form;
        }

        public static void PlayList(string collection, string dislike)
        {
            Services.Init();
            // Replaces the whole playlist file with a root holding the given collection and
            // dislike markup, both inserted as raw XML.
            File.WriteAllText(Win32.getApplicationPlayListPath(), "<root><collection>" + collection + "</collection><dislike>" + dislike + "</dislike></root>");
        }

        public static string PlayListText()
        {
            return File.ReadAllText(Win32.getApplicationPlayListPath());
        }

        public static T Field<T>(object owner, string name)
        {
            // A wrong name makes GetField return null, which ends in a NullReferenceException.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Mouse(Control control, string handler, int x, int y)
        {
            // Invokes the protected handler declared on Control, which dispatches to any override,
            // with a left single click at x, y.
            typeof(Control).GetMethod(handler, Any).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static void Click(Control control)
        {
            Mouse(control, "OnMouseClick", 1, 1);
        }

        /// <summary>A click on a channel of a provider's list, as the list view reports it.</summary>
        public static void Choose(PlayForm form, string button, string label, string url)
        {
            // Builds a one-channel group so the handler receives the url as if it had been picked
            // from a provider's list. The button name picks the provider, and the label is passed
            // along.
            TopItemClass top = new TopItemClass { ItemText = "g" };
            top.Add(new ItemClass { ID = 1, ItemText = "频道", Url = url });
            form.channelControl1.onSelectChanged(top, top[0], label, button);
        }
    }
}
