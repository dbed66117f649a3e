/*
 * Holds the open project's settings in static fields and moves them to and from project.xml.
 * saveConfig writes the fields with the main form's compiler checkboxes, options text,
 * import-folder list and file tree; loadConfig reads the same elements back into fields and
 * controls and rebuilds the tree through Windows.addFile and Windows.addFolder. Two recursive
 * helpers map the tree to nested FOLDER and FILE elements and back. loadConfig appends to the
 * lists and tree, so anything they already hold is kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace SELNEVIK
{
    static class ProjectConfig
    {
        public static bool IsProjectOpened = false;
        public static string ProjectType = string.Empty;
        public static string ProjectName = string.Empty;
        public static string ProjectFullName = string.Empty;
        public static string ProjectPath = string.Empty;
        public static bool ProjectChanged = false;
        public static string ProjectStdLibrary = string.Empty;
        /// <summary>
        /// Only the major number is kept: loadConfig reads the first character of the stored value.
        /// </summary>
        public static Int32 ProjectDmdVersion = 0;
        public static List<string> ProjectLibFiles = new List<string>();
        /// <summary>
        /// Directories searched for library files, written to LIB_FILES_LOCATIONS; an entry may be
        /// a library location or that location combined with the standard library name.
        /// </summary>
        public static List<string> ProjectLibFilesLocations = new List<string>();

        /// <summary>
        /// Saves config file 'project.xml' to path of the project
        /// </summary>
        public static void saveConfig()
        {
            // Indentation keeps project.xml readable; WriteStartDocument(true) marks the
            // declaration standalone.
            XmlWriterSettings ws = new XmlWriterSettings();
            ws.Indent = true;
            // Creates or replaces project.xml in ProjectPath, so ProjectPath must be set before
            // the call.
            XmlWriter xml = XmlWriter.Create(Utils.CombinePaths(ProjectPath, "project.xml"), ws);

            xml.WriteStartDocument(true);
            xml.WriteStartElement("SELNEVIK_PROJECT");

            xml.WriteStartElement("OPTIONS");
            xml.WriteStartElement("NAME");
            xml.WriteValue(ProjectName);
            xml.WriteEndElement();
            xml.WriteStartElement("TYPE");
            xml.WriteValue(ProjectType);
            xml.WriteEndElement();
            xml.WriteStartElement("FULLNAME");
            xml.WriteValue(ProjectFullName);
            xml.WriteEndElement();
            // DMD_DINTERFACE is written only for non-exe types, yet loadConfig reads it for every
            // type and gets a null element when it is absent.
            if (ProjectType != "exe")
            {
                xml.WriteStartElement("DMD_DINTERFACE");
                xml.WriteValue(Windows.m_mainForm.checkCreateDiFiles.Checked);
                xml.WriteEndElement();
            }
            xml.WriteStartElement("DMD_DEBUGINFO");
            xml.WriteValue(Windows.m_mainForm.checkDebugInfo.Checked);
            xml.WriteEndElement();
            xml.WriteStartElement("DMD_OPTIMIZE");
            xml.WriteValue(Windows.m_mainForm.checkOptimize.Checked);
            xml.WriteEndElement();
            xml.WriteStartElement("DMD_WARNINGS");
            xml.WriteValue(Windows.m_mainForm.checkWarnings.Checked);
            xml.WriteEndElement();
            xml.WriteStartElement("DMD_RELEASE");
            xml.WriteValue(Windows.m_mainForm.checkRelease.Checked);
            xml.WriteEndElement();
            xml.WriteStartElement("DMD_STDLIB");
            xml.WriteValue(ProjectStdLibrary);
            xml.WriteEndElement();
            xml.WriteStartElement("DMD_OTHEROPTS");
            xml.WriteValue(Windows.m_mainForm.otherCompilerOptionsTextBox.Text);
            xml.WriteEndElement();
            xml.WriteStartElement("DMD_VERSION");
            xml.WriteValue(ProjectDmdVersion);
            xml.WriteEndElement();
            xml.WriteEndElement(); // end options

            // Each optional list section is written only when it has entries and opens with an XML
            // comment, which is the FirstNode that loadConfig checks for.
            if (Windows.m_mainForm.listFolders.Nodes.Count > 0)
            {
                xml.WriteStartElement("LIB_HEADERS_FOLDERS");
                xml.WriteComment("Importing Libs Folders (Headers)");
                foreach (TreeNode n in Windows.m_mainForm.listFolders.Nodes)
                {
                    xml.WriteStartElement("PATH");
                    // Only the node text is written; loadConfig re-adds each path with the same
                    // string as key and text.
                    xml.WriteValue(n.Text);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            if (ProjectLibFilesLocations.Count > 0)
            {
                xml.WriteStartElement("LIB_FILES_LOCATIONS");
                xml.WriteComment(".lib Files locations");
                foreach (string s in ProjectLibFilesLocations)
                {
                    xml.WriteStartElement("LOCATION");
                    xml.WriteValue(s);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            if (ProjectLibFiles.Count > 0)
            {
                xml.WriteStartElement("LIB_FILES");
                xml.WriteComment(".lib Files");
                foreach (string s in ProjectLibFiles)
                {
                    xml.WriteStartElement("FILE");
                    xml.WriteValue(s);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            // FILES is written even for an empty tree because loadConfig calls Elements on it
            // directly.
            xml.WriteStartElement("FILES");
            xml.WriteComment("Project Files");
            for (int index = 0; index < Windows.m_mainForm.treeFiles.Nodes.Count; index++)
            {
                _saveConfig_saveFiles(xml, Windows.m_mainForm.treeFiles.Nodes[index]);
            }
            xml.WriteEndElement();

            xml.WriteEndDocument();

            xml.Close();
        }

        /// <summary>
        /// Saves tree view elements (files and folders) to given XML stream
        /// </summary>
        private static void _saveConfig_saveFiles(XmlWriter xml, TreeNode tmpNode)
        {
            // Nodes are classed by a dot in their text alone: "main.d" becomes FILE, "src" becomes
            // FOLDER, and a dotted folder name would be written as FILE with its children not
            // visited.
            if (tmpNode.Text.Contains("."))
            {// if it's a file
                xml.WriteStartElement("FILE");
                xml.WriteStartAttribute("name");
                xml.WriteValue(tmpNode.Text);
                xml.WriteEndElement();
            }
            else
            {// if it's a folder
                xml.WriteStartElement("FOLDER");
                xml.WriteStartAttribute("name");
                xml.WriteValue(tmpNode.Text);
                for (int index = 0; index < tmpNode.Nodes.Count; index++)
                {
                    _saveConfig_saveFiles(xml, tmpNode.Nodes[index]);
                }
                xml.WriteEndElement();
            }
        }

        
        /// <summary>
        /// Loads config from 'project.xml' file
        /// </summary>
        /// <param name="configPath">Path to the project.xml config file</param>
        /// <returns>Returns false if there is an error.</returns>
        public static bool loadConfig(string configPath)
        {
            // A null reader from Utils.XmlReaderCreate returns false before any field or control
            // is touched.
            XDocument xml;
            {// if XML rile open is success.
                XmlReader xr = Utils.XmlReaderCreate(configPath); if (xr == null) { return false; }
                using (xr)
                    xml = XDocument.Load(xr);
            }
            XElement root;
            {// if given XML file is compatible with needed structure
                // A wrong root also returns false with nothing changed; beyond this point fields
                // and controls are overwritten as elements are read, so a later exception leaves
                // them partly loaded.
                root = xml.Root; if (root.Name != "SELNEVIK_PROJECT") { return false; }
            }

            // ProjectPath comes from where project.xml now sits, not from a stored element, so
            // tree files resolve against the current folder.
            ProjectPath = Utils.BacklashToSlash(Path.GetDirectoryName(configPath));

            
            XElement options = root.Element("OPTIONS");
            ProjectName = Utils.XElementValue(options.Element("NAME"));
            ProjectFullName = Utils.XElementValue(options.Element("FULLNAME"));
            ProjectType = Utils.XElementValue(options.Element("TYPE"));
            Windows.m_mainForm.checkCreateDiFiles.Checked = Utils.XElementValueAsBoolean(options.Element("DMD_DINTERFACE"));
            Windows.m_mainForm.checkDebugInfo.Checked = Utils.XElementValueAsBoolean(options.Element("DMD_DEBUGINFO"));
            Windows.m_mainForm.checkOptimize.Checked = Utils.XElementValueAsBoolean(options.Element("DMD_OPTIMIZE"));
            Windows.m_mainForm.checkWarnings.Checked = Utils.XElementValueAsBoolean(options.Element("DMD_WARNINGS"));
            Windows.m_mainForm.checkRelease.Checked = Utils.XElementValueAsBoolean(options.Element("DMD_RELEASE"));
            Windows.m_mainForm.otherCompilerOptionsTextBox.Text = Utils.XElementValue(options.Element("DMD_OTHEROPTS"));
            ProjectStdLibrary = Utils.XElementValue(options.Element("DMD_STDLIB"));
            // Only the first character is parsed, with "1.0" passed as the default: a stored "2"
            // gives 2 and "1.0" gives 1.
            ProjectDmdVersion = Convert.ToInt32((Utils.XElementValue(options.Element("DMD_VERSION"), "1.0")).Substring(0, 1));

            XElement importDirs = root.Element("LIB_HEADERS_FOLDERS");
            // Missing or empty sections are skipped; the leading comment saveConfig writes keeps
            // FirstNode non-null for populated ones.
            if (importDirs != null && importDirs.FirstNode != null)
            {// LIB_HEADERS_FOLDERS
                foreach (XElement importPath in importDirs.Elements("PATH"))
                {
                    // Header folders and library locations go through
                    // Utils.ReplacePathToVariables, while LIB_FILES entries are stored as written.
                    string tmpFolderToAdd = Utils.ReplacePathToVariables(importPath.Value);
                    Windows.m_mainForm.listFolders.Nodes.Add(tmpFolderToAdd, tmpFolderToAdd);
                }
            }

            XElement libFileLocations = root.Element("LIB_FILES_LOCATIONS");
            if (libFileLocations != null && libFileLocations.FirstNode != null)
            {// LIB_FILES_LOCATIONS
                foreach (XElement location in libFileLocations.Elements("LOCATION"))
                {
                    ProjectLibFilesLocations.Add(Utils.ReplacePathToVariables(location.Value));
                }
            }

            XElement libFiles = root.Element("LIB_FILES");
            if (libFiles != null && libFiles.FirstNode != null)
            {// LIB_FILES
                foreach (XElement file in libFiles.Elements("FILE"))
                {
                    ProjectLibFiles.Add(file.Value);
                }
            }

            XElement projFiles = root.Element("FILES"); //Info about project files
            // Top-level entries start with an empty path, matching the root parent CreateProject
            // uses for src and README.txt.
            _loadConfig_loadFiles(projFiles.Elements(), string.Empty); //adds files to workspace tree

            return true;
        }

        /// <summary>
        /// Loads tree view elements (files and folders) from given XML stream
        /// </summary>
        private static void _loadConfig_loadFiles(IEnumerable<XElement> files, string path)
        {
            foreach (XElement file in files)
            {
                if (file.Name == "FILE")
                {
                    string fileName = Utils.XAttributeValue(file.Attribute("name"));
                    string fullPath = Utils.CombinePaths(ProjectPath, path, fileName);

                    bool removeFile = false;
                    // A listed file missing on disk prompts the user: Yes leaves it out of the
                    // tree, so the next save drops it from project.xml; No keeps it listed.
                    if (File.Exists(fullPath) == false)
                    {
                        DialogResult dr = MessageBox.Show(Windows.m_mainForm, "File " + fullPath + " doesn't exist.\nDo you want to remove it from list?", "File not found", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            removeFile = true;
                        }
                        else
                        {
                            removeFile = false;
                        }
                    }

                    if (removeFile == false)
                    {
                        Windows.addFile(fileName, path);
                    }
                }
                else if (file.Name == "FOLDER")
                {
                    string folderName = Utils.XAttributeValue(file.Attribute("name"));
                    // Folders are added even with no children, so empty folders survive a save and
                    // load.
                    Windows.addFolder(folderName, path);

                    if (file.HasElements)
                    {//folder has subfolders or folder
                        // Children receive the parent path plus "/" and the folder name, so from
                        // the empty root, src gives "/src" and util inside it gives "/src/util".
                        _loadConfig_loadFiles(file.Elements(), path + "/" + folderName);
                    }
                }
            }
        }
    }
}
