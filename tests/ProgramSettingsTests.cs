using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SELNEVIK.Tests
{
    public class ProgramSettingsTests : IdeTest
    {
        // J10
        [Fact]
        public void SettingsAreSavedOnOkAndReadAtTheNextStart()
        {
            Windows.init();
            Assert.Equal("notepad.exe", ProgramSettings.EditorExePath);

            Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "settingsToolStripMenuItem_Click"), form =>
            {
                Ui.Get<TextBox>(form, "textBoxEditorPath").Text = "/usr/bin/editor";
                Ui.Get<TextBox>(form, "textBoxDebuggerName").Text = "gdb";
                Ui.Get<CheckBox>(form, "checkBoxShowRecentProjects").Checked = false;
                Ui.Get<Button>(form, "buttonOk").PerformClick();
            });
            Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "settingsToolStripMenuItem_Click"), form =>
            {
                Ui.Get<TextBox>(form, "textBoxDebuggerName").Text = "cancelled";
                Ui.Get<Button>(form, "buttonCancel").PerformClick();
            });

            Windows.init();
            Assert.Equal("/usr/bin/editor", ProgramSettings.EditorExePath);
            Assert.Equal("gdb", ProgramSettings.Settings.getValue(ConfigOptions.DebuggerName));
            Assert.False(ProgramSettings.Settings.getValueAsBoolean(ConfigOptions.ShowRecentProjectsOnStartup));
        }

        // J10: an unreadable settings file leaves the defaults.
        [Fact]
        public void UnreadableSettingsLeaveTheDefaults()
        {
            File.WriteAllText(Path.Combine(ProgramSettings.ConfigsPath, "settings.xml"), "<SELNEVIK_SETTINGS><SETTING");
            Windows.init();
            Assert.Equal("notepad.exe", ProgramSettings.EditorExePath);
            Assert.Equal("Windbg", ProgramSettings.Settings.getValue(ConfigOptions.DebuggerName));
            Assert.True(ProgramSettings.Settings.getValueAsBoolean(ConfigOptions.ShowRecentProjectsOnStartup));
        }
    }
}
