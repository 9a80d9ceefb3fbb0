// What the test classes share: the repository's root, the program's private fields and methods
// (reflection), the user's click, and waiting while the windows' messages are pumped.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Xunit;

namespace WeeButton.Tests
{
    internal static class Helpers
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The repository's root folder, above the tests' output folder.
        /// </summary>
        public static string Root
        {
            get
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "WeeButton.slnx")))
                {
                    root = Path.GetDirectoryName(root.TrimEnd('/'));
                }
                return root;
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
        }

        /// <summary>
        /// The user's click on a menu item, or on a control (button, check box, radio button,
        /// picture), then the messages it posts.
        /// </summary>
        public static void Click(object item)
        {
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Pumps the windows' messages until done holds; fails after that many seconds.
        /// </summary>
        public static void Until(Func<bool> done, double seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out after " + seconds + " s");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            Until(() => DateTime.Now >= end);
        }
    }
}
