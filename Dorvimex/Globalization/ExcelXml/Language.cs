/*
 * Loads translated strings from an Excel XML spreadsheet stored beside the executing assembly.
 * LoadLanguages reads rows 1 to 3 of the first Worksheet's Table and builds the inherited
 * languages list with each language's name, key, code and column position. Load then fills the
 * strings dictionary from one language's column, and Get serves lookups from it. Load relies on
 * ColumnIndex set by LoadLanguages, so LoadLanguages must run first.
 */
using System;
using System.Collections.Generic;
using Dorvimex.Globalization.Languages;
using System.Xml;
using System.IO;
using System.Reflection;


namespace Dorvimex.Globalization.ExcelXml
{
    public class Language : BaseLanguage
    {
        /// <summary>
        /// Relative to the assembly's directory, which Load and LoadLanguages join to it with a
        /// backslash.
        /// </summary>
        private string languageFile = @"Language\languages.xml";

        public string LanguageFile
        {
            get { return languageFile; }
            set { languageFile = value; }
        }

        private Dictionary<string, string> strings = new Dictionary<string, string>();


        protected string GetAttr(XmlNode node, string attribute)
        {
            return node.Attributes[attribute].Value;
        }

        public void Load(LanguageInfo language)
        {
            string file = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + languageFile;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities in the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(file);
            strings.Clear();

            // The indexers take the first child element with each name, so only the first
            // worksheet and its first table are read.
            XmlElement table = doc.DocumentElement["Worksheet"]["Table"];

            int i = 0;
            foreach (XmlNode node in table.ChildNodes)
            {
                if (node.Name == "Row")
                {
                    // Row counting includes only Row elements; rows 0 and 1 are skipped, and every
                    // later row, from index 2 on, is read as key and translation.
                    if (i > 1)
                        ReadCell(node, language);
                    i++;
                }
            }
        }

        public void LoadLanguages()
        {
            string file = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + languageFile;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            strings.Clear();

            XmlElement table = doc.DocumentElement["Worksheet"]["Table"];

            int i = 0;
            foreach (XmlNode node in table.ChildNodes)
            {
                if (node.Name == "Row")
                {
                    if (i == 1)
                        ReadLanguagesName(node);
                    if (i == 2)
                        ReadLanguagesKey(node);
                    if (i == 3)
                        ReadLanguagesCode(node);
                    i++;
                    // Stops once the code row (index 3) is read, since translation rows are left
                    // to Load.
                    if (i > 3) return;
                }
            }
        }

        private void ReadLanguagesName(XmlNode rowNode)
        {
            int i = 0;
            foreach (XmlNode node in rowNode.ChildNodes)
            {
                if (node.Name == "Cell")
                {
                    XmlNode data = node["Data"];
                    if (data != null && i > 0)
                    {
                        LanguageInfo l = new LanguageInfo();
                        // Cell position, counting only Cell elements, with position 0 being the
                        // key column; ReadCell matches translations against it.
                        l.ColumnIndex = i;
                        l.Name = data.InnerText;
                        languages.Add(l);
                    }
                    i++;
                }
            }
        }

        private void ReadLanguagesKey(XmlNode rowNode)
        {
            int i = 0;
            foreach (XmlNode node in rowNode.ChildNodes)
            {
                if (node.Name == "Cell")
                {
                    XmlNode data = node["Data"];
                    if (data != null && i > 0)
                        languages[i - 1].Key = data.InnerText;
                    i++;
                }
            }
        }

        private void ReadLanguagesCode(XmlNode rowNode)
        {
            int i = 0;
            foreach (XmlNode node in rowNode.ChildNodes)
            {
                if (node.Name == "Cell")
                {
                    XmlNode data = node["Data"];
                    if (data != null && i > 0)
                        languages[i - 1].Code = data.InnerText;
                    i++;
                }
            }
        }

        private void ReadCell(XmlNode rowNode, LanguageInfo language)
        {
            int i = 0;
            String key = null;
            foreach (XmlNode node in rowNode.ChildNodes)
            {
                if (node.Name == "Cell")
                {
                    XmlNode data = node["Data"];
                    if (data != null)
                    {
                        // Cells starting with "---" are ignored and do not advance the column
                        // count, nor do cells without Data.
                        if (data.InnerText.IndexOf("---") != 0)
                        {
                            if (i == 0)
                                key = data.InnerText;
                            else if (i == language.ColumnIndex)
                            {
                                // Example: cells "title", "Hello", "Hallo" with ColumnIndex 2 give
                                // strings["title"] = "Hallo"; "<br>" becomes a newline.
                                strings[key] = data.InnerText;
                                strings[key] = strings[key].Replace("<br>", "\n");
                            }
                        }
                        i++;
                    }
                }
            }
        }

        public override string Get(string key)
        {
            if (strings.ContainsKey(key))
                return strings[key];
            // A missing key yields a visible marker such as "LngErr[title]" instead of throwing.
            return string.Format("LngErr[{0}]", key);
        }

        public void LoadByKey(string key)
        {
            Load(GetLanguageByKey(key));
        }
    }
}
