using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;

using System.Collections;
using System.Collections.Generic;

namespace SELNEVIK
{
    /// <summary>
    /// XmlConfiguration a simpler way to work with XML configuration files in C#
    /// Can save and recover strings as well as true ArrayLists
    /// </summary>
    public class XmlConfigurationSimple
    {
        // Path for the XML file
        private string _confPath;
        // Name of the root
        private string _rootName;
        
        /// <summary>
        /// Save when destroyed
        /// </summary>
        private bool _autoSave;

        /// <summary>
        /// Holds the settings currently loaded
        /// key -> value
        /// value is a tuple<OptionType, object>, a list (precisely a System.Collections.ArrayList) or a string in all cases
        /// </summary>
        private Dictionary<string, KeyValuePair<OptionType, object> > _settings = new System.Collections.Generic.Dictionary<string, KeyValuePair<OptionType, object> >();
        /// <summary>
        /// Describes which type of element the key stores;
        /// This class only accepts strings and array lists
        /// </summary>
        public enum OptionType {KeyValue /* string */, KeyValueComplex /* string */, List}
        
        public XmlConfigurationSimple()
        {
        }        
        public XmlConfigurationSimple(string confPath, string rootName)
        {
            _confPath = confPath;
            _rootName = rootName;
        }
        public XmlConfigurationSimple(string confPath, string rootName, bool autoSave)
        {
            _confPath = confPath;
            _rootName = rootName;
            _autoSave = autoSave;
        }
        
        /// <summary>
        /// This runs on the finalizer thread at a time the garbage collector chooses, and only when
        /// autoSave was requested. Call saveConfig explicitly if the save must happen at a known
        /// point.
        /// </summary>
        ~XmlConfigurationSimple()
        {
            if (_autoSave)
                saveConfig();
        }
        
        // Load configuration from given path and root node
        public bool loadConfig() {
            // This merges into the current settings rather than replacing them. It returns false
            // when no reader could be opened or the root name does not match.
            return loadConfigFile(_confPath, _rootName, ref _settings);        
        }
        // Static function for loading config
        public static bool loadConfigFile(string confPath, string rootName, ref Dictionary<string, KeyValuePair<OptionType, object> > settings) {
                     
            // Open a reader on the configuration file.
            XmlReader config = Utils.XmlReaderCreate(confPath);
                            
            if (config == null)
                return false;
            // Data object for holding XML data
            XDocument xDoc;
            using (config)
                xDoc = XDocument.Load (config);

            // Traverses the XML tree.
            XElement root = xDoc.Root;

            // Verify that the root's name matches
            if (root == null || root.Name != rootName)
                return false;
            
            // Later SETTING elements with the same name overwrite earlier ones, and keys already
            // in the dictionary but absent from the file are kept.
            foreach (XElement sett in root.Elements("SETTING"))
            {
                // Name of this setting
                string name = Utils.XAttributeValue(sett.Attribute("name"));
                // Type of this setting
                OptionType type = (OptionType) Convert.ToInt32(Utils.XAttributeValue(
                                                                   sett.Attribute("type")));
                
                object valueObj = null;                                  
                if (type == OptionType.KeyValue)
                    // Basic string value
                    valueObj = Utils.XAttributeValue(sett.Attribute("value"));
                else if (type == OptionType.KeyValueComplex)
                    valueObj = Utils.XElementValue(sett);
                else if (type == OptionType.List)
                {
                    // List element
                    valueObj = new ArrayList();
                    foreach (XElement element in sett.Elements("ELEMENT"))
                        (valueObj as ArrayList).Add(
                            Utils.XAttributeValue(element.Attribute("value")));
                }                
                // A type number outside the enum still gets stored here, with a null value.
                settings[name] = new KeyValuePair<OptionType, object>(type, valueObj);
            }
            
            return true;            
        }
        
        public void saveConfig() {
            saveConfig(_settings);
        }
        public void saveConfig(Dictionary<string, KeyValuePair<OptionType, object> > settings) {
            saveConfigFile(_confPath, _rootName, settings);
        }
    
        /// Static function for saving settings
        public static void saveConfigFile(string confPath, string rootName, Dictionary<string, KeyValuePair<OptionType, object> > settings) {
            // The old file is removed before writing, so if writing fails partway, no earlier copy
            // of the settings remains on disk.
            File.Delete(confPath);
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = true;   

            // Create the writer
            using (XmlWriter writer = XmlWriter.Create(confPath, xmlWriterSettings))
            {
                writer.WriteStartDocument(true);
                writer.WriteStartElement(rootName);
                
                foreach (KeyValuePair<string, KeyValuePair<OptionType, object> > setting in settings) {
                    writer.WriteStartElement("SETTING");
                    writer.WriteAttributeString("name", setting.Key);
                    
                    if (setting.Value.Key == OptionType.KeyValue)
                        // Basic string value
                        writer.WriteAttributeString("value", setting.Value.Value as string);
                    else if (setting.Value.Key == OptionType.KeyValueComplex)
                    {
                        writer.WriteAttributeString("type", ((int) OptionType.KeyValueComplex).ToString());
                        // Stored as CDATA so that multi-line text and markup characters survive;
                        // the value is read back as the element's text.
                        writer.WriteCData(setting.Value.Value as string);                        
                    }     
                    else if (setting.Value.Key == OptionType.List)
                    {
                        writer.WriteAttributeString("type", ((int) OptionType.List).ToString());
                        // For each element                            
                        foreach (string element in setting.Value.Value as IList)
                        {
                            writer.WriteStartElement("ELEMENT");
                            writer.WriteAttributeString("value", element);
                            writer.WriteEndElement();
                        }                          
                    }
                    writer.Flush();
                    writer.WriteEndElement();
                }                
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
        }
        
        
        /// <summary>
        /// Set the settings.
        /// </summary>
        public void setSettings(Dictionary<string, KeyValuePair<OptionType, object> > settings)
        {
            // The dictionary passed in is kept by reference, so later changes by the caller show
            // up here and are saved.
            _settings = settings;
        }        
        /// <summary>
        /// Add a simple string value.
        /// </summary>
        public void addValue(string key, string val)
        {
            add(key, OptionType.KeyValue, val);
        }
        public void addComplexValue(string key, string val)
        {
            add(key, OptionType.KeyValueComplex, val);
        }
        /// <summary>
        /// Add a list
        /// </summary>
        public void addList(string key, IList lst)
        {
            // Any IList is stored as given, but after a reload the value is always an ArrayList.
            add(key, OptionType.List, lst);
        }
        /// <summary>
        /// Add a general KEY -> rest relation
        /// </summary>
        private void add(string key, OptionType type, object rest)
        {
            _settings[key] = new KeyValuePair<OptionType, object>(type, rest);
        }
        
        /// <summary>
        /// Get value of option. Should be string or boolean
        /// </summary>
        public string getValue(string key)
        {
            // A missing key throws KeyNotFoundException inside get, which is turned into null
            // here. A value that is not a string, such as a list, also yields null.
            try
            {
                return get(key) as string;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        public bool getValueAsBoolean(string key)
        {
            // A null value converts to false. Text other than "True" or "False" (in any letter
            // case, surrounding spaces allowed) throws FormatException.
            return Convert.ToBoolean(getValue(key));
        }
        
        /// <summary>
        /// Get value of option. Should be ArrayList
        /// </summary>
        public IList getList(string key)
        {
            // Unlike getValue, this throws KeyNotFoundException when the key is missing.
            return get(key) as IList;
        }
        /// <summary>
        /// Get type of object in option
        /// </summary>
        public OptionType getType(string key)
        {
            // Throws KeyNotFoundException when the key is missing.
            return _settings[key].Key;
        }
        
        // Get value by key
        private object get(string key) {
            return _settings[key].Value;
        }
    }
}
