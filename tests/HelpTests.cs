/*
 * These tests open a fresh MainForm through NewWindow and check the Help menu and the layout
 * toggle. Ui.Dialogs runs the calls, answers each message box in order with the listed results,
 * and returns one string per box in the form "caption: text".
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SELNEVIK.Tests
{
    public class HelpTests : IdeTest
    {
        // About and Update show the author's messages; without a project the references ask
        // for the DMD version, and Cancel opens nothing.
        [Fact]
        public void HelpShowsAboutAndUpdateAndAsksForTheDmdVersion()
        {
            MainForm main = NewWindow();
            // Six answers in call order: OK for About and Update, and Cancel for each
            // documentation question.
            List<string> dialogs = Ui.Dialogs(() =>
            {
                Ui.Call(main, "aboutToolStripMenuItem_Click");
                Ui.Call(main, "updateToolStripMenuItem_Click");
                Ui.Call(main, "dLanguageRefToolStripMenuItem_Click");
                Ui.Call(main, "phobosAPIToolStripMenuItem_Click");
                Ui.Call(main, "dmdOptionsListToolStripMenuItem_Click");
                Ui.Call(main, "tangoAPIToolStripMenuItem_Click");
            }, Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.Cancel),
               Ui.Answer(DialogResult.Cancel), Ui.Answer(DialogResult.Cancel), Ui.Answer(DialogResult.Cancel));

            Assert.StartsWith("About...: A small IDE for D language compiler, codename SELNEVIK\nversion: 0.1.1.19", dialogs[0]);
            Assert.Equal(": Not yet...", dialogs[1]);
            // With no project open, the three reference commands each ask for the documentation
            // version. The Tango command instead asks about examples or online documentation, and
            // that is the sixth box.
            Assert.Equal(3, dialogs.FindAll(caption => caption.StartsWith("Select Doc Ver: That option is according to your project")).Count);
            Assert.StartsWith("Examples / OnlineDoc: Do you want to open examples or online documentation?", dialogs[5]);
            // Cancel on every question must leave FileThreads with no started processes.
            Assert.Empty(Ui.Get<ArrayList>(typeof(FileThreads), "processes"));
        }

        [Fact]
        public void ResizeButtonSwitchesBetweenNarrowAndFullLayouts()
        {
            MainForm main = NewWindow();
            Button button = Ui.Get<Button>(main, "buttonResizeWindow");
            Point run = main.buttonRun.Location;

            // The first click narrows the window to 212×449 and shows ">>>>". It moves Run to x
            // 24, 30 px lower, and puts Build 4 px to its right: 28 + width = 24 + width + 4.
            Ui.Call(main, "buttonResizeWindow_Click", button);
            Assert.Equal(">>>>", button.Text);
            Assert.Equal(new Size(212, 449), main.Size);
            Assert.Equal(new Point(24, run.Y + 30), main.buttonRun.Location);
            Assert.Equal(new Point(28 + main.buttonRun.Width, run.Y + 30), main.buttonBuild.Location);

            // The second click restores 491×417, "<<<<", and the fixed Run and Build positions.
            Ui.Call(main, "buttonResizeWindow_Click", button);
            Assert.Equal("<<<<", button.Text);
            Assert.Equal(new Size(491, 417), main.Size);
            Assert.Equal(new Point(218, 346), main.buttonRun.Location);
            Assert.Equal(new Point(393, 346), main.buttonBuild.Location);
        }
    }
}
