// Tests of the iButton window's language menu: the relabel from the satellite string tables and
// the choice saved by the close button for the next start. Run under Xvfb.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using WeeButton.Device;
using WeeButton.User_Interface;
using Xunit;

namespace WeeButton.Tests
{
    public class LanguageTests : IDisposable
    {
        private readonly string folder_ = Path.Combine(Path.GetTempPath(), "lang-" + Guid.NewGuid().ToString("N"));

        public LanguageTests()
        {
            // ProgramFiles()\DalsaBex\LorneTix, where the options file is, in the temp folder.
            Directory.CreateDirectory(Path.Combine(folder_, "DalsaBex", "LorneTix"));
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "OneWire", "devices.xml")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            File.Copy(Path.Combine(dir, "stubs", "OneWire", "devices.xml"), Path.Combine(folder_, "devices.xml"));
            Environment.SetEnvironmentVariable("ONEWIRE_DEVICES", Path.Combine(folder_, "devices.xml"));
            Environment.SetEnvironmentVariable("ProgramFiles", folder_);
            Environment.SetEnvironmentVariable("ProgramFiles(x86)", folder_);
            ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("en");
        }

        public void Dispose()
        {
            ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("en");
            Directory.Delete(folder_, true);
        }

        private static IButtonMain Open()
        {
            IButtonAdapter.Instance_.InstanceNull();
            IButtonAdapter.Instance_.FindAdapter();
            IButtonMain form = new IButtonMain();
            form.Show();
            return form;
        }

        private static T Get<T>(IButtonMain form, string name)
        {
            return (T)typeof(IButtonMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void FrenchRelabelsTheIButtonWindowAndEnglishBringsItBack()
        {
            IButtonMain form = Open();

            Get<ToolStripMenuItem>(form, "françaisToolStripMenuItem").PerformClick();
            Assert.Equal("Aide", Get<ToolStripMenuItem>(form, "helpToolStripMenuItem").Text);
            Assert.Equal("État", Get<Label>(form, "lblStatus").Text);

            Get<ToolStripMenuItem>(form, "englisToolStripMenuItem").PerformClick();
            Assert.Equal("Help", Get<ToolStripMenuItem>(form, "helpToolStripMenuItem").Text);
            Assert.Equal("Status", Get<Label>(form, "lblStatus").Text);
            form.Close();
        }

        [Fact]
        public void TheLanguageSavedOnCloseIsTheOneTheNextIButtonWindowStartsIn()
        {
            IButtonMain first = Open();
            Get<ToolStripMenuItem>(first, "portugueseToolStripMenuItem").PerformClick();
            Get<Button>(first, "buttonClose").PerformClick();
            ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("en");

            IButtonMain next = Open();

            Assert.Equal("pt-BR", ProgramOptions.Instance_.Culture_.Name);
            Assert.True(Get<ToolStripMenuItem>(next, "portugueseToolStripMenuItem").Checked);
            Assert.False(Get<ToolStripMenuItem>(next, "englisToolStripMenuItem").Checked);
            Assert.Equal("Ajuda", Get<ToolStripMenuItem>(next, "helpToolStripMenuItem").Text);
            next.Close();
        }
    }
}
