/*
 * Lets the user set up a new project: the type, the compiler and standard library, the name and
 * path, and a set of libraries. On Load it reads the library descriptions from libraries.xml in
 * the configs folder into Library objects and case-insensitive groups, then fills the group list.
 * Selecting a group rebuilds the checked library list. Create Project maps the checked names back
 * to Library objects, adds their dependencies recursively and passes everything to
 * NewProjectCreating.CreateProject. The groups and libraries fields are filled only in Load, so
 * the other handlers depend on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace SELNEVIK
{
	/// <summary>
	/// Adding-libraries-while-createing-new-project Form
	/// </summary>
	public class NewProjectWithLibraries : Form
	{
		/// <summary>
		/// Holds one LIBRARY entry from the XML. Names in DependOn and checked list items are
		/// matched against Name with exact, case-sensitive comparison. Null import or lib locations
		/// are stored as empty strings.
		/// </summary>
		public class Library
		{
			#region Members
			public string Name;
			public List<string> DependOn = new List<string>();
			public List<string> Groups;
			/// <summary>
			/// A hidden library is left out of the group lists and the checked list, but
			/// _addLibrariesDependencies can still pull it in as a dependency.
			/// </summary>
			public bool Hidden;
			public string ImportLocation="";
			public string LibLocation="";
			public List<string> LibFiles, DllFiles;
			public List<string> Import;
			/// <summary>
			/// These snippet fields hold XML text with blank lines removed and the indentation
			/// realigned by setTabsLeft.
			/// </summary>
			public string StaticThisConstructor;
			public string StaticThisConstructorLoad;
			public string StaticThisConstructorLoadTango;
			public string StaticThisDestructor;
			#endregion

			/// <summary>
			/// Library constructor
			/// </summary>
			/// <param name="name">Library name. Can't be null</param>
			/// <param name="hidden">If the library is hidden</param>
			/// <param name="importLocation">Where import files will copied</param>
			/// <param name="libLocation">Where lib files will copied</param>
			public Library(string name, bool hidden, string importLocation, string libLocation)
			{
				Name = name;
				Hidden = hidden;
				if (importLocation != null)
					ImportLocation = importLocation;
				if (libLocation != null)
					LibLocation = libLocation;
				Groups = new List<string>();
				DependOn = new List<string>();
				LibFiles = new List<string>();
				DllFiles = new List<string>();
				Import = new List<string>();
			}
		}
		
		#region LibrariesGroup
		/// <summary>
		/// Libraries groups (categories of libraries)
		/// </summary>
		private class LibrariesGroup : List<Library>
		{
			#region Members
			/// <summary>
			/// Each instance lists the non-hidden libraries whose GROUP values match this name,
			/// ignoring case.
			/// </summary>
			private string _name;
			#endregion
			
			#region Properies
			public string Name { get { return _name; } }
			#endregion
			public LibrariesGroup(string name) { _name = name; }
		}
		#endregion
		#region Static members
		/// <summary>
		/// Static, so the path is resolved once, when the class is first used.
		/// </summary>
		private static string librariesXmlPath = Utils.CombinePaths(ProgramSettings.ConfigsPath, "libraries.xml");
		#endregion
		#region Members
		/// <summary>
		/// Stores the libraries groups
		/// </summary>
		private List<LibrariesGroup> groups;
		/// <summary>
		/// Stores the libraries
		/// </summary>
		private List<Library> libraries;
		#endregion
		private ListBox listBoxLibrariesGroups;
		private Button buttonCreatePrj;
		private TextBox textBoxName;
		private Label label1;
		private Label label2;
		private TextBox textBoxPath;
		private Button browseButton;
		private GroupBox groupBoxFiles;
		private Button buttonCancel;
		private GroupBox groupBoxProjectType;
		private RadioButton radioLib;
		private RadioButton radioDLL;
		private RadioButton radioExe;
		private GroupBox groupBoxLibraries;
		private CheckedListBox checkedListBoxLibraries;
		private GroupBox groupBoxDMD;
		private ComboBox comboBoxDmdVersion;
		private TextBox textBoxMainFile;
		private CheckBox checkBoxCreateMainFile;
		private Button buttonClearLibrariesList;
		private FolderBrowserDialog folderBrowserDialog;
		private CheckBox checkBoxCopyDllFiles;
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// The group and library entries set here are cleared and refilled from the XML on Load.
		/// buttonCreatePrj_Click reads the compiler version from the character at index 4 of the
		/// combo text, so each item starts with "DMD " followed by one digit.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBoxLibrariesGroups = new System.Windows.Forms.ListBox();
			this.buttonCreatePrj = new System.Windows.Forms.Button();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.groupBoxFiles = new System.Windows.Forms.GroupBox();
			this.textBoxMainFile = new System.Windows.Forms.TextBox();
			this.checkBoxCreateMainFile = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxProjectType = new System.Windows.Forms.GroupBox();
			this.radioLib = new System.Windows.Forms.RadioButton();
			this.radioDLL = new System.Windows.Forms.RadioButton();
			this.radioExe = new System.Windows.Forms.RadioButton();
			this.groupBoxLibraries = new System.Windows.Forms.GroupBox();
			this.buttonClearLibrariesList = new System.Windows.Forms.Button();
			this.checkedListBoxLibraries = new System.Windows.Forms.CheckedListBox();
			this.groupBoxDMD = new System.Windows.Forms.GroupBox();
			this.comboBoxDmdVersion = new System.Windows.Forms.ComboBox();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.checkBoxCopyDllFiles = new System.Windows.Forms.CheckBox();
			this.groupBoxFiles.SuspendLayout();
			this.groupBoxProjectType.SuspendLayout();
			this.groupBoxLibraries.SuspendLayout();
			this.groupBoxDMD.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBoxLibrariesGroups
			// 
			this.listBoxLibrariesGroups.FormattingEnabled = true;
			this.listBoxLibrariesGroups.Items.AddRange(new object[] {
            "All",
            "Derelict",
            "SQL"});
			this.listBoxLibrariesGroups.Location = new System.Drawing.Point(18, 25);
			this.listBoxLibrariesGroups.Name = "listBoxLibrariesGroups";
			this.listBoxLibrariesGroups.Size = new System.Drawing.Size(96, 173);
			this.listBoxLibrariesGroups.Sorted = true;
			this.listBoxLibrariesGroups.TabIndex = 1;
			this.listBoxLibrariesGroups.SelectedIndexChanged += new System.EventHandler(this.listBoxLibrariesGroups_SelectedIndexChanged);
			// 
			// buttonCreatePrj
			// 
			this.buttonCreatePrj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonCreatePrj.Location = new System.Drawing.Point(343, 505);
			this.buttonCreatePrj.Name = "buttonCreatePrj";
			this.buttonCreatePrj.Size = new System.Drawing.Size(107, 23);
			this.buttonCreatePrj.TabIndex = 2;
			this.buttonCreatePrj.Text = "Create Project!";
			this.buttonCreatePrj.UseVisualStyleBackColor = true;
			this.buttonCreatePrj.Click += new System.EventHandler(this.buttonCreatePrj_Click);
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(97, 17);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(359, 20);
			this.textBoxName.TabIndex = 3;
			this.textBoxName.Text = "My SDL Project";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Project Name:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Project Path:";
			// 
			// textBoxPath
			// 
			this.textBoxPath.Location = new System.Drawing.Point(97, 48);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new System.Drawing.Size(272, 20);
			this.textBoxPath.TabIndex = 6;
			this.textBoxPath.Text = "c:\\MySDLProject";
			// 
			// browseButton
			// 
			this.browseButton.Location = new System.Drawing.Point(381, 46);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(75, 23);
			this.browseButton.TabIndex = 7;
			this.browseButton.Text = "Browse";
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// groupBoxFiles
			// 
			this.groupBoxFiles.Controls.Add(this.checkBoxCopyDllFiles);
			this.groupBoxFiles.Controls.Add(this.textBoxMainFile);
			this.groupBoxFiles.Controls.Add(this.checkBoxCreateMainFile);
			this.groupBoxFiles.Controls.Add(this.browseButton);
			this.groupBoxFiles.Controls.Add(this.textBoxPath);
			this.groupBoxFiles.Controls.Add(this.label2);
			this.groupBoxFiles.Controls.Add(this.label1);
			this.groupBoxFiles.Controls.Add(this.textBoxName);
			this.groupBoxFiles.Location = new System.Drawing.Point(12, 376);
			this.groupBoxFiles.Name = "groupBoxFiles";
			this.groupBoxFiles.Size = new System.Drawing.Size(466, 116);
			this.groupBoxFiles.TabIndex = 8;
			this.groupBoxFiles.TabStop = false;
			// 
			// textBoxMainFile
			// 
			this.textBoxMainFile.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMainFile.Location = new System.Drawing.Point(122, 81);
			this.textBoxMainFile.Name = "textBoxMainFile";
			this.textBoxMainFile.Size = new System.Drawing.Size(102, 21);
			this.textBoxMainFile.TabIndex = 9;
			this.textBoxMainFile.Text = "main.d";
			// 
			// checkBoxCreateMainFile
			// 
			this.checkBoxCreateMainFile.AutoSize = true;
			this.checkBoxCreateMainFile.Checked = true;
			this.checkBoxCreateMainFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCreateMainFile.Location = new System.Drawing.Point(14, 84);
			this.checkBoxCreateMainFile.Name = "checkBoxCreateMainFile";
			this.checkBoxCreateMainFile.Size = new System.Drawing.Size(102, 17);
			this.checkBoxCreateMainFile.TabIndex = 8;
			this.checkBoxCreateMainFile.Text = "Create Main File";
			this.checkBoxCreateMainFile.UseVisualStyleBackColor = true;
			this.checkBoxCreateMainFile.CheckedChanged += new System.EventHandler(this.checkBoxCreateMainFile_CheckedChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonCancel.Location = new System.Drawing.Point(250, 505);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(65, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// groupBoxProjectType
			// 
			this.groupBoxProjectType.Controls.Add(this.radioLib);
			this.groupBoxProjectType.Controls.Add(this.radioDLL);
			this.groupBoxProjectType.Controls.Add(this.radioExe);
			this.groupBoxProjectType.Location = new System.Drawing.Point(12, 17);
			this.groupBoxProjectType.Name = "groupBoxProjectType";
			this.groupBoxProjectType.Size = new System.Drawing.Size(466, 57);
			this.groupBoxProjectType.TabIndex = 10;
			this.groupBoxProjectType.TabStop = false;
			this.groupBoxProjectType.Text = "Choose Project Type";
			// 
			// radioLib
			// 
			this.radioLib.AutoSize = true;
			this.radioLib.Location = new System.Drawing.Point(294, 24);
			this.radioLib.Name = "radioLib";
			this.radioLib.Size = new System.Drawing.Size(108, 17);
			this.radioLib.TabIndex = 4;
			this.radioLib.Text = "Static Library (.lib)";
			this.radioLib.UseVisualStyleBackColor = true;
			// 
			// radioDLL
			// 
			this.radioDLL.AutoSize = true;
			this.radioDLL.Location = new System.Drawing.Point(131, 24);
			this.radioDLL.Name = "radioDLL";
			this.radioDLL.Size = new System.Drawing.Size(157, 17);
			this.radioDLL.TabIndex = 3;
			this.radioDLL.Text = "Dynamic Linked Library (.dll)";
			this.radioDLL.UseVisualStyleBackColor = true;
			// 
			// radioExe
			// 
			this.radioExe.AutoSize = true;
			this.radioExe.Checked = true;
			this.radioExe.Location = new System.Drawing.Point(19, 24);
			this.radioExe.Name = "radioExe";
			this.radioExe.Size = new System.Drawing.Size(106, 17);
			this.radioExe.TabIndex = 2;
			this.radioExe.TabStop = true;
			this.radioExe.Text = "Application (.exe)";
			this.radioExe.UseVisualStyleBackColor = true;
			// 
			// groupBoxLibraries
			// 
			this.groupBoxLibraries.Controls.Add(this.buttonClearLibrariesList);
			this.groupBoxLibraries.Controls.Add(this.checkedListBoxLibraries);
			this.groupBoxLibraries.Controls.Add(this.listBoxLibrariesGroups);
			this.groupBoxLibraries.Location = new System.Drawing.Point(12, 160);
			this.groupBoxLibraries.Name = "groupBoxLibraries";
			this.groupBoxLibraries.Size = new System.Drawing.Size(466, 210);
			this.groupBoxLibraries.TabIndex = 11;
			this.groupBoxLibraries.TabStop = false;
			this.groupBoxLibraries.Text = "Select Libraries";
			// 
			// buttonClearLibrariesList
			// 
			this.buttonClearLibrariesList.FlatAppearance.BorderSize = 0;
			this.buttonClearLibrariesList.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClearLibrariesList.Location = new System.Drawing.Point(443, 177);
			this.buttonClearLibrariesList.Name = "buttonClearLibrariesList";
			this.buttonClearLibrariesList.Size = new System.Drawing.Size(17, 17);
			this.buttonClearLibrariesList.TabIndex = 3;
			this.buttonClearLibrariesList.Text = "x";
			this.buttonClearLibrariesList.UseVisualStyleBackColor = true;
			this.buttonClearLibrariesList.Click += new System.EventHandler(this.buttonClearLibrariesList_Click);
			// 
			// checkedListBoxLibraries
			// 
			this.checkedListBoxLibraries.CheckOnClick = true;
			this.checkedListBoxLibraries.FormattingEnabled = true;
			this.checkedListBoxLibraries.Items.AddRange(new object[] {
            "DevIL",
            "FreeType",
            "ILU",
            "ILUT",
            "libogg",
            "libvorbis ",
            "Open Dynamics Engine (ODE)",
            "OpenAL",
            "OpenGL",
            "OpenGL Utility Library (GLU)",
            "SDL",
            "SDL_image",
            "SDL_mixer",
            "SDL_net",
            "SDL_ttf"});
			this.checkedListBoxLibraries.Location = new System.Drawing.Point(131, 25);
			this.checkedListBoxLibraries.Name = "checkedListBoxLibraries";
			this.checkedListBoxLibraries.Size = new System.Drawing.Size(306, 169);
			this.checkedListBoxLibraries.Sorted = true;
			this.checkedListBoxLibraries.TabIndex = 2;
			// 
			// groupBoxDMD
			// 
			this.groupBoxDMD.Controls.Add(this.comboBoxDmdVersion);
			this.groupBoxDMD.Location = new System.Drawing.Point(12, 80);
			this.groupBoxDMD.Name = "groupBoxDMD";
			this.groupBoxDMD.Size = new System.Drawing.Size(466, 65);
			this.groupBoxDMD.TabIndex = 12;
			this.groupBoxDMD.TabStop = false;
			this.groupBoxDMD.Text = "Choose the compiler version and Standard Library";
			// 
			// comboBoxDmdVersion
			// 
			this.comboBoxDmdVersion.FormattingEnabled = true;
			this.comboBoxDmdVersion.Items.AddRange(new object[] {
            "DMD 1.0 / Phobos",
            "DMD 1.0 / Tango",
            "DMD 2.0 (Phobos)"});
			this.comboBoxDmdVersion.Location = new System.Drawing.Point(19, 29);
			this.comboBoxDmdVersion.Name = "comboBoxDmdVersion";
			this.comboBoxDmdVersion.Size = new System.Drawing.Size(176, 21);
			this.comboBoxDmdVersion.TabIndex = 0;
			this.comboBoxDmdVersion.Text = "DMD 1.0 / Phobos";
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// checkBoxCopyDllFiles
			// 
			this.checkBoxCopyDllFiles.AutoSize = true;
			this.checkBoxCopyDllFiles.Checked = true;
			this.checkBoxCopyDllFiles.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCopyDllFiles.Location = new System.Drawing.Point(250, 85);
			this.checkBoxCopyDllFiles.Name = "checkBoxCopyDllFiles";
			this.checkBoxCopyDllFiles.Size = new System.Drawing.Size(97, 17);
			this.checkBoxCopyDllFiles.TabIndex = 10;
			this.checkBoxCopyDllFiles.Text = "Copy DLL Files";
			this.checkBoxCopyDllFiles.UseVisualStyleBackColor = true;
			// 
			// NewProjectWithLibraries
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(490, 538);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxDMD);
			this.Controls.Add(this.groupBoxLibraries);
			this.Controls.Add(this.groupBoxProjectType);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBoxFiles);
			this.Controls.Add(this.buttonCreatePrj);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "NewProjectWithLibraries";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Project with selected Libraries";
			this.Load += new System.EventHandler(this.NewProjectWithLibraries_Load);
			this.groupBoxFiles.ResumeLayout(false);
			this.groupBoxFiles.PerformLayout();
			this.groupBoxProjectType.ResumeLayout(false);
			this.groupBoxProjectType.PerformLayout();
			this.groupBoxLibraries.ResumeLayout(false);
			this.groupBoxDMD.ResumeLayout(false);
			this.ResumeLayout(false);

		}//...InitializeComponent function
		#endregion
		
		#region Constructors
		/// <summary>
		/// Builds only the controls; the library data is read in the Load handler.
		/// </summary>
		public NewProjectWithLibraries()
		{
			InitializeComponent();
		}
		#endregion

		#region Private Functions
		#region Events
		/// <summary>
		/// Only enables or disables the box; buttonCreatePrj_Click passes its text in either case.
		/// </summary>
		private void checkBoxCreateMainFile_CheckedChanged(object sender, EventArgs e)
		{
			textBoxMainFile.Enabled = checkBoxCreateMainFile.Checked;
		}

		/// <summary>
		/// The list holds only the current group's items, because changing the group rebuilds it.
		/// </summary>
		private void buttonClearLibrariesList_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < checkedListBoxLibraries.Items.Count; i++)
				checkedListBoxLibraries.SetItemChecked(i, false);
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			DialogResult result = folderBrowserDialog.ShowDialog(this);
			if (result == DialogResult.OK)
				textBoxPath.Text = folderBrowserDialog.SelectedPath;
		}//...browseButton_Click function
		#endregion

		/// <summary>
		/// Count all first tabulations in the string
		/// </summary>
		/// <param name="_in">A string</param>
		/// <returns>Number of tabs</returns>
		private int countTabs(string _in)
		{
			// Steps through the string until it finds a non-tab character. For "\t\tx" the index
			// reaches 3 and the method returns 2. An empty string fails on the first index, so
			// callers pass lines that removeEmptyLines has already filtered.
			int index = 0;
			do
				index++;
			while (_in[index - 1] == '\t' && index < _in.Length);
			return index - 1;
		}

		/// <summary>
		/// Remove all empty lines from the string
		/// </summary>
		/// <param name="_in">A string</param>
		/// <returns>Processed string</returns>
		private string removeEmptyLines(string _in)
		{
			// Lines made only of whitespace are dropped too, and TrimEnd strips the final newline
			// added by AppendLine.
			if (_in == null || _in.Length == 0) return "";
			string[] lines = _in.Replace("\r\n", "\n").Split('\n');
			
			StringBuilder sb = new StringBuilder();
			foreach (string line in lines)
				if (line.Trim().Length > 0)	// if string contains at least one non white-space character
					sb.AppendLine(line);
			
			return sb.ToString().TrimEnd();
		}

		/// <summary>
		/// Set the string to the left aligned.
		/// It processes first lines and if it ends tabulations then remove them from all next lines.
		/// </summary>
		/// <param name="_in">A string to process</param>
		/// <param name="tabsNum">Tabulations count</param>
		/// <returns>Left aligned string</returns>
		private string setTabsLeft(string _in, int tabsNum)
		{
			if (_in == null || _in.Length == 0) return "";
			string[] lines = _in.Replace("\r\n", "\n").Split('\n');

			StringBuilder sb = new StringBuilder();
			// The cut is based on the first line only. Math.Min keeps lines with fewer leading
			// tabs from losing non-tab characters.
			int cut = Math.Max(countTabs(lines[0]) - tabsNum, 0);
			for (int i = 0; i < lines.Length; i++)
				sb.AppendLine(lines[i].Substring(Math.Min(cut, countTabs(lines[i]))));
			
			return sb.ToString().TrimEnd();
		}
		/// <summary>
		/// Reads the XML into libraries and groups, then shows only the groups that hold at least
		/// one visible library.
		/// </summary>
		private void NewProjectWithLibraries_Load(object sender, EventArgs e)
		{
			#region Read XML
			groups = new List<LibrariesGroup>();
			libraries = new List<Library>();
			
			// Loading xml-file with Library description
			XDocument doc;
			using (XmlReader reader = XmlReader.Create(librariesXmlPath))
				doc = XDocument.Load(reader);
			XElement root = doc.Root;
			// if root element has wrong name - we cannot load library descriptions.
			if (root.Name != "SELNEVIK_LIBRARIES") throw new XmlException("SELNEVIK_LIBRARIES root element expected");
			
			// LIBRARY is a library information block
			foreach (var library in root.Elements("LIBRARY"))
			{
				var libName = Utils.XAttributeValue(library.Attribute("name"));
				// Convert.ToBoolean accepts "true" or "false" in any case and throws a
				// FormatException on any other text.
				var libHidden = Convert.ToBoolean(Utils.XAttributeValue(library.Attribute("hidden")));
				var libImportLocation = Utils.XAttributeValue(library.Attribute("importLocation"));
				var libLibLocation = Utils.XAttributeValue(library.Attribute("libLocation"));
				// Create new instance of Library
				Library lib = new Library(libName, libHidden, libImportLocation, libLibLocation);

				// DEPEND is a dependence block
				foreach (var depend in library.Elements("DEPEND"))
					lib.DependOn.Add(depend.Value);
				// GROUP is a library group block
				foreach (var group in library.Elements("GROUP"))
				{
					// Groups are matched ignoring case, so "SDL" and "sdl" share one group named
					// by the first spelling seen. lib.Groups keeps each value as written.
					var g = groups.Find(
						delegate(LibrariesGroup gr) { return gr.Name.Equals(group.Value, StringComparison.CurrentCultureIgnoreCase); }
						);
					if (g == null) groups.Add(new LibrariesGroup(group.Value));
					
					lib.Groups.Add(group.Value);
				}
				// LIBFILE is a path to .lib, .a or .la
				foreach (var lib_file in library.Elements("LIBFILE"))
					lib.LibFiles.Add(lib_file.Value);
				// DLLFILE is a path to .dll, .so or .dylib
				foreach (var dll_file in library.Elements("DLLFILE"))
					lib.DllFiles.Add(dll_file.Value);
				// IMPORT is a file that needed to be included in the main file
				foreach (var import in library.Elements("IMPORT"))
					lib.Import.Add(import.Value);

				// Each snippet has its blank lines dropped before it is realigned. This leaves the
				// first line non-empty, which countTabs needs. After realigning, the first line
				// keeps at most one leading tab. For example, if the first line has three tabs,
				// up to two leading tabs are cut from every line.
				lib.StaticThisConstructor = setTabsLeft(removeEmptyLines(Utils.XElementValue(library.Element("STATIC_THIS_CONSTRUCTOR"))), 1);
				lib.StaticThisConstructorLoad = setTabsLeft(removeEmptyLines(Utils.XElementValue(library.Element("STATIC_THIS_CONSTRUCTOR_LOAD"))), 1);
				lib.StaticThisConstructorLoadTango = setTabsLeft(removeEmptyLines(Utils.XElementValue(library.Element("STATIC_THIS_CONSTRUCTOR_LOAD_TANGO"))), 1);
				lib.StaticThisDestructor = setTabsLeft(removeEmptyLines(Utils.XElementValue(library.Element("STATIC_THIS_DESTRUCTOR"))), 1);
				libraries.Add(lib);
				// Each name in lib.Groups was added to groups just above, so the lookup finds it.
				// Hidden libraries are never added.
				if (!lib.Hidden)
				{
					foreach (string libGroup in lib.Groups)
					{
						LibrariesGroup g = groups.Find(
							delegate(LibrariesGroup gr) { return gr.Name.Equals(libGroup, StringComparison.CurrentCultureIgnoreCase); }
							);
						if (g != null)
							g.Add(lib);
					}//...foreach group in lib.Groups
				}//...if not library.Hidden
			}//...foreach element in root.Elements("LIBRARY")
			#endregion

			listBoxLibrariesGroups.Items.Clear();
			listBoxLibrariesGroups.Items.Add("All");
			foreach (var group in groups)
			{
				// A group whose libraries are all hidden has a count of zero and is not listed.
				if (group.Count > 0)
				{
					listBoxLibrariesGroups.Items.Add(group.Name);
				}
			}//...foreach group in groups
			// Setting the selection fires SelectedIndexChanged, which fills the checked library
			// list.
			listBoxLibrariesGroups.SelectedIndex = 0;
		}//...NewProjectWithLibraries_Load function

		/// <summary>
		/// Spaces are removed from the project name to form the first argument. The full name is
		/// passed as the second. Backslashes in the path are converted. The version number is
		/// parsed from the combo text, so "DMD 2.0 (Phobos)" gives 2. If no type is checked,
		/// projType stays empty.
		/// </summary>
		private void buttonCreatePrj_Click(object sender, EventArgs e)
		{
			string projType = "";
			string lib = (comboBoxDmdVersion.Text.Contains("Tango")) ? "Tango" : "Phobos";
			// DMD 2.0 has no Tango, so we show error
			if (comboBoxDmdVersion.Text.StartsWith("DMD 2") && lib.Equals("Tango"))
			{
				MessageBox.Show(
					this,
					"Tango cannot be used with DMD 2.0!\n\nChoose 1.0 if you've decided to use Tango library.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
					);
				// The dialog's result is set only once the project is created, so the dialog stays
				// open after the warning.
				return;
			}
			if (radioDLL.Checked)
				projType = "dll";
			else if (radioExe.Checked)
				projType = "exe";
			else if (radioLib.Checked)
				projType = "lib";

			// List of libraries that have been selected
			List<Library> selectedLibs = new List<Library>();
			foreach (string libName in checkedListBoxLibraries.CheckedItems)
			{
				Library selectedLib = libraries.Find(delegate(Library l) { return l.Name == libName; });
				// The Contains check skips a library that an earlier checked item already brought
				// in as a dependency.
				if (selectedLib != null && !selectedLibs.Contains(selectedLib))
				{
					selectedLibs.Add(selectedLib);
					if (selectedLib.DependOn.Count > 0)
						// if the library depend on some libraries then we want to be sure 
						// that those libs are in the list of selected libraries
						_addLibrariesDependencies(ref selectedLibs, selectedLib);
				}
			}

			// finally create a project
			NewProjectCreating.CreateProject
				(
				 textBoxName.Text.Replace(" ", ""),
				 textBoxName.Text,
				 projType,
				 Utils.BacklashToSlash(textBoxPath.Text),
				 lib,
				 Convert.ToInt32(comboBoxDmdVersion.Text.Substring(4, 1)),
				 checkBoxCreateMainFile.Checked,
				 textBoxMainFile.Text,
				 checkBoxCopyDllFiles.Checked,
				 selectedLibs
				);
			// This closes the modal dialog, and only after CreateProject returns.
			DialogResult = DialogResult.OK;
		}//...buttonCreatePrj_Click function

		/// <summary>
		/// Works depth first. A library that is already in the list is not visited again, so cycles
		/// end: if A depends on B and B on A, adding B finds A present. Dependency names that match
		/// no library are skipped.
		/// </summary>
		private void _addLibrariesDependencies(ref List<Library> selectedLibraries, Library libraryDepending)
		{
			foreach (string libName in libraryDepending.DependOn)
			{
				Library lib = selectedLibraries.Find(
					delegate(Library l) { return l.Name == libName; }
					);
				if (lib == null)
				{
					lib = libraries.Find(
						delegate(Library l) { return l.Name == libName; }
						);
					if (lib != null)
					{
						selectedLibraries.Add(lib);
						_addLibrariesDependencies(ref selectedLibraries, lib);
					}
				}
			}
		}

		private void listBoxLibrariesGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			checkedListBoxLibraries.Items.Clear();
			// Expects an item to be selected; a null groupName would make the Equals call throw.
			string groupName = listBoxLibrariesGroups.SelectedItem as string;
			// "All" lists every library that is not hidden. Any other group shows only the
			// libraries whose group names match it, ignoring case.
			if (groupName.Equals("All"))
			{
				foreach (Library lib in libraries)
				{
					if (!lib.Hidden)
						checkedListBoxLibraries.Items.Add(lib.Name);
				}
				return;
			}
			foreach (Library lib in libraries)
			{
				if (!lib.Hidden)
				{
					if (lib.Groups.Find(delegate(string group) { return group.Equals(groupName, StringComparison.CurrentCultureIgnoreCase); }) != null)
						checkedListBoxLibraries.Items.Add(lib.Name);
				}//...if not Hidden
			}//...foreach shared library
		}
		#endregion
	}

}
