/*
 * A modal dialog gathers a new project's name, folder, type, compiler version and main-file
 * choice, then passes them to NewProjectCreating.CreateProject and closes with OK. Browse fills
 * the folder box from a folder picker, and the check box enables or disables the main-file name
 * box. Cancel closes the dialog through its own DialogResult without creating anything.
 */
using System;
using System.Windows.Forms;

namespace SELNEVIK
{
	/// <summary>
	/// Creating-new-project Form, without libraries
	/// </summary>
	public class NewProject : Form
	{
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
		private GroupBox groupBoxDMD;
		private ComboBox comboBoxDmdVersion;
		private TextBox textBoxMainFile;
		private CheckBox checkBoxCreateMainFile;
		private FolderBrowserDialog folderBrowserDialog;

		#region InitializeComponent
		private void InitializeComponent()
		{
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
			this.groupBoxDMD = new System.Windows.Forms.GroupBox();
			this.comboBoxDmdVersion = new System.Windows.Forms.ComboBox();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBoxFiles.SuspendLayout();
			this.groupBoxProjectType.SuspendLayout();
			this.groupBoxDMD.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCreatePrj
			// 
			this.buttonCreatePrj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonCreatePrj.Location = new System.Drawing.Point(343, 289);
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
			this.textBoxName.Text = "My Project";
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
			this.textBoxPath.Text = "c:\\MyProject";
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
			this.groupBoxFiles.Controls.Add(this.textBoxMainFile);
			this.groupBoxFiles.Controls.Add(this.checkBoxCreateMainFile);
			this.groupBoxFiles.Controls.Add(this.browseButton);
			this.groupBoxFiles.Controls.Add(this.textBoxPath);
			this.groupBoxFiles.Controls.Add(this.label2);
			this.groupBoxFiles.Controls.Add(this.label1);
			this.groupBoxFiles.Controls.Add(this.textBoxName);
			this.groupBoxFiles.Location = new System.Drawing.Point(12, 160);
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
			this.buttonCancel.Location = new System.Drawing.Point(250, 289);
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
			// NewProject
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(490, 322);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxDMD);
			this.Controls.Add(this.groupBoxProjectType);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBoxFiles);
			this.Controls.Add(this.buttonCreatePrj);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "NewProject";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Project";
			this.groupBoxFiles.ResumeLayout(false);
			this.groupBoxFiles.PerformLayout();
			this.groupBoxProjectType.ResumeLayout(false);
			this.groupBoxProjectType.PerformLayout();
			this.groupBoxDMD.ResumeLayout(false);
			this.ResumeLayout(false);

		}//...InitializeComponent function
		#endregion

		public NewProject()
		{
			InitializeComponent();
		}

		private void checkBoxCreateMainFile_CheckedChanged(object sender, EventArgs e)
		{
			textBoxMainFile.Enabled = checkBoxCreateMainFile.Checked;
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			DialogResult result = folderBrowserDialog.ShowDialog(this);
			if (result == DialogResult.OK)
				textBoxPath.Text = folderBrowserDialog.SelectedPath;
		}

		private void buttonCreatePrj_Click(object sender, EventArgs e)
		{
			string projType = "";
			// Any combo text containing "Tango" selects Tango, and all other text selects Phobos,
			// including text typed into the box.
			string lib = (comboBoxDmdVersion.Text.Contains("Tango")) ? "Tango" : "Phobos";
			// DMD 2.0 has no Tango. The dialog's result is set only once the project is created,
			// so the dialog stays open after the warning.
			if (comboBoxDmdVersion.Text.StartsWith("DMD 2") && lib.Equals("Tango"))
			{
				MessageBox.Show(
					this,
					"Tango cannot be used with DMD 2.0!\n\nChoose 1.0 if you've decided to use Tango library.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
					);
				return;
			}
			// projType stays empty only if no radio is checked; radioExe starts checked, and the
			// three share one group, so one is always set.
			if (radioDLL.Checked)
				projType = "dll";
			else if (radioExe.Checked)
				projType = "exe";
			else if (radioLib.Checked)
				projType = "lib";

			// The first argument drops spaces from the display name, so "My Project" becomes
			// "MyProject". The version is the fifth character of the combo text: "DMD 2.0
			// (Phobos)" gives 2. Text shorter than five characters, or a non-digit there, makes
			// this line throw.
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
				 false
				);
			// Setting DialogResult closes the modal dialog; the early return above skips this, so
			// the dialog stays open.
			DialogResult = DialogResult.OK;
		}
	}
}
