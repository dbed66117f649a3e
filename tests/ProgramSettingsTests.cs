/*
 * Checks program settings across starts: values entered in the Settings dialog are kept only after
 * OK and are read back by the next Windows.init, an unreadable settings.xml leaves the defaults,
 * and XmlConfigurationSimple round-trips plain values, complex text and lists.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SELNEVIK.Tests
{
    public class ProgramSettingsTests : IdeTest
    {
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
            // This dialog is cancelled after an edit, so the later assert that the debugger name
            // is still gdb shows that Cancel wrote nothing.
            Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "settingsToolStripMenuItem_Click"), form =>
            {
                Ui.Get<TextBox>(form, "textBoxDebuggerName").Text = "cancelled";
                Ui.Get<Button>(form, "buttonCancel").PerformClick();
            });

            // A second Windows.init reads the saved file, as a new start would.
            Windows.init();
            Assert.Equal("/usr/bin/editor", ProgramSettings.EditorExePath);
            Assert.Equal("gdb", ProgramSettings.Settings.getValue(ConfigOptions.DebuggerName));
            Assert.False(ProgramSettings.Settings.getValueAsBoolean(ConfigOptions.ShowRecentProjectsOnStartup));
        }

        // An unreadable settings file leaves the defaults.
        [Fact]
        public void UnreadableSettingsLeaveTheDefaults()
        {
            // The content is cut off inside an element, so it cannot be parsed as XML.
            File.WriteAllText(Path.Combine(ProgramSettings.ConfigsPath, "settings.xml"), "<SELNEVIK_SETTINGS><SETTING");
            Windows.init();
            Assert.Equal("notepad.exe", ProgramSettings.EditorExePath);
            Assert.Equal("Windbg", ProgramSettings.Settings.getValue(ConfigOptions.DebuggerName));
            Assert.True(ProgramSettings.Settings.getValueAsBoolean(ConfigOptions.ShowRecentProjectsOnStartup));
        }

        // The settings file's format keeps XmlConfigurationSimple's three option types.
        [Fact]
        public void SettingsFileKeepsStringsTextAndLists()
        {
            XmlConfigurationSimple saved = new XmlConfigurationSimple(Dir + "/settings.xml", "SELNEVIK_SETTINGS");
            saved.addValue("plain", "a \"quoted\" value");
            // The complex value holds a newline and markup characters, and the loader reports its
            // type as KeyValueComplex.
            saved.addComplexValue("complex", "two\nlines <b>&</b>");
            saved.addList("list", new ArrayList { "x", "y" });
            // addList accepts both an ArrayList and a generic List<string>, and both load back as
            // their items in order.
            saved.addList("generic", new List<string> { "z" });
            saved.saveConfig();

            XmlConfigurationSimple loaded = new XmlConfigurationSimple(Dir + "/settings.xml", "SELNEVIK_SETTINGS");
            Assert.True(loaded.loadConfig());
            Assert.Equal("a \"quoted\" value", loaded.getValue("plain"));
            Assert.Equal("two\nlines <b>&</b>", loaded.getValue("complex"));
            Assert.Equal(XmlConfigurationSimple.OptionType.KeyValueComplex, loaded.getType("complex"));
            Assert.Equal(new[] { "x", "y" }, loaded.getList("list"));
            Assert.Equal(new[] { "z" }, loaded.getList("generic"));
            // getValue gives null both for a key stored as a list and for a key never saved.
            // loadConfig returns false when the file does not exist.
            Assert.Null(loaded.getValue("list"));
            Assert.Null(loaded.getValue("missing"));
            Assert.False(new XmlConfigurationSimple(Dir + "/none.xml", "SELNEVIK_SETTINGS").loadConfig());
        }
    }
}
