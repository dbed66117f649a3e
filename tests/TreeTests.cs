/*
 * Drives the project file tree through its menu handlers, the way a user would. Each test writes a
 * sample project to disk, opens it in a new window, then selects a node and calls a handler.
 * Labels are typed into the tree's in-place edit box. Assertions compare the tree's node keys with
 * the files and folders on disk. The last test watches a static list of editor processes to check
 * that there is one editor per file and that exiting empties the list.
 */
using System.Collections;
using System.IO;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELNEVIK.Tests
{
    public class TreeTests : IdeTest
    {
        /// <summary>
        /// Set by Open and read by Node, Menu and Type, so every test must call Open before using
        /// the others.
        /// </summary>
        MainForm main;

        void Open()
        {
            WriteProject(SampleProject, SampleFiles);
            main = NewWindow();
            Windows.openProject(Dir);
            // Pumps pending window messages after loading so that the tree is ready before nodes
            // are looked up.
            Application.DoEvents();
        }

        TreeNode Node(string key)
        {
            // Find with true searches every depth by node key, and here gives null when no node
            // has that key, which the assertions use to prove a node is gone.
            return main.treeFiles.Nodes.Find(key, true).FirstOrDefault();
        }

        void Menu(string handler, string selected)
        {
            // A null key clears the selection; the asserted keys show that b.d, added with nothing
            // selected, lands at the root.
            main.treeFiles.SelectedNode = selected == null ? null : Node(selected);
            Ui.Call(main, handler);
        }

        /// <summary>
        /// Types label into the tree's edit box and ends the edit, as a user does.
        /// </summary>
        void Type(string label)
        {
            main.treeFiles.Controls.OfType<TextBox>().First().Text = label;
            // Moving focus off the edit box ends the label edit, as clicking elsewhere would, and
            // DoEvents lets the end-of-edit handling run before the next step.
            main.treeFiles.Controls.OfType<TextBox>().First().Parent.Focus();
            Application.DoEvents();
        }

        [Fact]
        public void FilesAndFoldersAreAddedRenamedRemovedAndDeleted()
        {
            Open();

            Menu("addNewFileToolStripMenuItem_Click", null);
            Type("b.d");
            // A file inside /src is selected, so the new folder goes into /src, as the expected
            // key /src/tools shows.
            Menu("createSubfolderToolStripMenuItem_Click", "/src/main.d");
            Type("tools");
            Menu("createSubfolderToolStripMenuItem_Click", "/src/main.d");
            Type("zzz");
            // With a file at the root selected, the new file and folder go at the root.
            Menu("addNewFileToolStripMenuItem_Click", "/app.d");
            Type("c.d");
            Menu("createSubfolderToolStripMenuItem_Click", "/app.d");
            Type("docs");
            Menu("renameToolStripMenuItem_Click", "/src/util");
            Type("lib");
            Menu("renameToolStripMenuItem_Click", "/app.d");
            Type("start.d");
            Application.DoEvents();

            // Within each folder, subfolders come before files and each group is alphabetical:
            // root folders /docs and /src, the three folders under /src, then /src/main.d, then
            // the root files.
            Assert.Equal(new[] { "/docs", "/src", "/src/lib", "/src/lib/io.d", "/src/tools", "/src/zzz", "/src/main.d", "/b.d", "/c.d", "/start.d" },
                TreeKeys(main.treeFiles.Nodes));
            Assert.True(File.Exists(Dir + "/b.d") && File.Exists(Dir + "/start.d") && File.Exists(Dir + "/src/lib/io.d"));
            Assert.True(Directory.Exists(Dir + "/src/tools"));

            // Remove only drops the node and keeps b.d on disk; Delete also erases the file; the
            // recursive delete erases the folder and io.d inside it.
            Menu("removeToolStripMenuItem_Click", "/b.d");
            Menu("deleteToolStripMenuItem_Click", "/start.d");
            Menu("deleteRecursevilyToolStripMenuItem_Click", "/src/lib");
            Assert.Equal(new[] { "/docs", "/src", "/src/tools", "/src/zzz", "/src/main.d", "/c.d" }, TreeKeys(main.treeFiles.Nodes));
            Assert.True(File.Exists(Dir + "/b.d"));
            Assert.False(File.Exists(Dir + "/start.d"));
            Assert.False(Directory.Exists(Dir + "/src/lib"));
            Assert.True(ProjectConfig.ProjectChanged);

            // An existing file chosen with Add File... marks the project changed, so that it is saved.
            ProjectConfig.ProjectChanged = false;
            File.WriteAllText(Dir + "/src/extra.d", "");
            Ui.Dialogs(() => Menu("addFileToolStripMenuItem1_Click", "/src"), form =>
            {
                // The dialog's empty combo box is taken as the file-name box; the full path goes
                // there before Open is clicked.
                form.Controls.OfType<ComboBox>().First(name => name.Text == "").Text = Dir + "/src/extra.d";
                form.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
            });
            Assert.NotNull(Node("/src/extra.d"));
            Assert.True(ProjectConfig.ProjectChanged);
        }

        // A new name that is already on disk asks first: Yes adds the file as it is, No
        // empties it, Cancel drops the new node; an existing folder is added only on Yes.
        [Fact]
        public void NamesAlreadyOnDiskAskBeforeTheyAreAdded()
        {
            Open();
            File.WriteAllText(Dir + "/kept.d", "kept");
            File.WriteAllText(Dir + "/emptied.d", "emptied");
            File.WriteAllText(Dir + "/dropped.d", "dropped");
            Directory.CreateDirectory(Dir + "/old");

            foreach (string name in new[] { "kept.d", "emptied.d", "dropped.d" })
            {
                Menu("addNewFileToolStripMenuItem_Click", null);
                Ui.Dialogs(() => Type(name), Ui.Answer(name == "kept.d" ? DialogResult.Yes : name == "emptied.d" ? DialogResult.No : DialogResult.Cancel));
            }
            Menu("createSubfolderToolStripMenuItem_Click", null);
            // Answering No for an existing folder leaves it out of the tree.
            Ui.Dialogs(() => Type("old"), Ui.Answer(DialogResult.No));

            Assert.Equal("kept", File.ReadAllText(Dir + "/kept.d"));
            Assert.Equal("", File.ReadAllText(Dir + "/emptied.d"));
            Assert.Equal("dropped", File.ReadAllText(Dir + "/dropped.d"));
            Assert.NotNull(Node("/kept.d"));
            Assert.NotNull(Node("/emptied.d"));
            Assert.Null(Node("/dropped.d"));
            Assert.Null(Node("/old"));
        }

        // A .d file opens in the editor once; opening it again switches to it, and Save
        // sends it Ctrl+S.
        [Fact]
        public void SourceFilesOpenOnceInTheEditor()
        {
            Open();
            // Reads FileThreads' static processes list, so the test sees the same list grow as
            // editors start and shrink as they exit.
            ArrayList editors = Ui.Get<ArrayList>(typeof(FileThreads), "processes");
            TreeNode source = Node("/src/main.d");

            Windows.OpenFile(source);
            // Polls up to 100 times at 100 ms, about ten seconds, until the first editor appears.
            for (int i = 0; i < 100 && editors.Count == 0; i++)
                Thread.Sleep(100);
            Windows.OpenFile(source);
            FileThreads.SaveSelectedFile();
            // A fixed pause lets the second open and the save take effect; a count of 1 then shows
            // the second open reused the editor.
            Thread.Sleep(500);
            Assert.Equal(1, editors.Count);

            FileThreads.exitFiles();
            // Waits up to ten seconds for exitFiles to empty the list.
            for (int i = 0; i < 100 && editors.Count > 0; i++)
                Thread.Sleep(100);
            Assert.Empty(editors);
        }
    }
}
