using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace Papirkurv
{
    public class Node
    {
        private readonly List<Node> nodes = new List<Node>();

        public List<Node> Nodes
        {
            get { return nodes; }
        }
    }

    public class DrvoUzor
    {
        private readonly List<Node> nodes = new List<Node>();

        public List<Node> Nodes
        {
            get { return nodes; }
        }
    }

    /// <summary>
    /// A registry problem, or a section node holding problems.
    /// </summary>
    public class Brka : Node
    {
        public Brka()
        {
        }

        public Brka(string problem, string baseKey, string subKey, string valueName)
        {
            Problem = problem;
            baseRegKey = baseKey;
            subRegKey = subKey;
            ValueName = valueName;
        }

        public string SectionName { get; set; }

        public string Problem { get; set; }

        public string baseRegKey { get; set; }

        public string subRegKey { get; set; }

        public string ValueName { get; set; }

        public string Data { get; set; }

        public CheckState CheckState { get; set; }

        public CheckState Checked
        {
            get { return CheckState; }
            set { CheckState = value; }
        }

        public string RegKeyPath
        {
            get { return string.IsNullOrEmpty(subRegKey) ? baseRegKey : baseRegKey + "\\" + subRegKey; }
        }
    }

    public class BadRegKeyArray : IEnumerable<Brka>
    {
        private readonly List<Brka> items = new List<Brka>();

        public int Problems;

        public int SectionCount;

        public int ItemsScanned { get; set; }

        /// <summary>
        /// The number of problems: those counted while scanning, else the problems held.
        /// </summary>
        public int Count
        {
            get { return Problems > 0 ? Problems : GetProblems().Count; }
        }

        public void Add(Brka item)
        {
            items.Add(item);
        }

        /// <summary>
        /// The problems held: the children of section nodes and the problems added directly.
        /// </summary>
        public List<Brka> GetProblems()
        {
            List<Brka> problems = new List<Brka>();
            foreach (Brka item in items)
            {
                if (item.Nodes.Count == 0)
                {
                    problems.Add(item);
                    continue;
                }
                foreach (Brka child in item.Nodes)
                {
                    problems.Add(child);
                }
            }
            return problems;
        }

        public IEnumerator<Brka> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class xmlRegistry
    {
        public delegate void KeyDeleted(object sender, EventArgs e);

        public event KeyDeleted OnKeyDeleted;

        /// <summary>
        /// Writes the problem keys and values to an XML backup, then deletes them from the registry.
        /// </summary>
        public bool deleteAsXml(BadRegKeyArray keys, string backupPath, bool flag, bool flag2)
        {
            List<Brka> problems = keys.GetProblems();
            try
            {
                string folder = Path.GetDirectoryName(backupPath);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(backupPath, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("REGISTRY");
                    foreach (Brka problem in problems)
                    {
                        using (RegistryKey key = OpenKey(problem.baseRegKey, problem.subRegKey, false))
                        {
                            if (key == null)
                            {
                                continue;
                            }
                            if (string.IsNullOrEmpty(problem.ValueName))
                            {
                                WriteKey(writer, key);
                            }
                            else
                            {
                                writer.WriteStartElement("KEY");
                                writer.WriteAttributeString("path", key.Name);
                                WriteValue(writer, key, ValueOf(problem.ValueName));
                                writer.WriteEndElement();
                            }
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog("deleteAsXml: " + backupPath + " " + ex.Message);
                return false;
            }
            foreach (Brka problem in problems)
            {
                try
                {
                    RegistryKey root = Setup.Mutual.RootOf(problem.baseRegKey);
                    if (root == null || string.IsNullOrEmpty(problem.subRegKey))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(problem.ValueName))
                    {
                        root.DeleteSubKeyTree(problem.subRegKey, false);
                    }
                    else
                    {
                        using (RegistryKey key = root.OpenSubKey(problem.subRegKey, true))
                        {
                            if (key != null)
                            {
                                key.DeleteValue(ValueOf(problem.ValueName), false);
                            }
                        }
                    }
                    Setup.Mutual.OnoStoJePocisceno(Setup.Mutual.TipOcisceneStavke.Registar, problem.baseRegKey, problem.subRegKey, problem.ValueName);
                }
                catch (Exception ex)
                {
                    Setup.Logger.WriteErrorLog("deleteAsXml: " + problem.RegKeyPath + " " + ex.Message);
                }
                if (OnKeyDeleted != null)
                {
                    OnKeyDeleted(this, EventArgs.Empty);
                }
            }
            return true;
        }

        private static string ValueOf(string valueName)
        {
            return valueName == "(default)" ? string.Empty : valueName;
        }

        private static void WriteKey(XmlWriter writer, RegistryKey key)
        {
            writer.WriteStartElement("KEY");
            writer.WriteAttributeString("path", key.Name);
            foreach (string name in key.GetValueNames())
            {
                WriteValue(writer, key, name);
            }
            foreach (string name in key.GetSubKeyNames())
            {
                using (RegistryKey sub = key.OpenSubKey(name))
                {
                    if (sub != null)
                    {
                        WriteKey(writer, sub);
                    }
                }
            }
            writer.WriteEndElement();
        }

        private static void WriteValue(XmlWriter writer, RegistryKey key, string name)
        {
            object value = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            if (value == null)
            {
                return;
            }
            writer.WriteStartElement("VALUE");
            writer.WriteAttributeString("name", name);
            writer.WriteAttributeString("type", key.GetValueKind(name).ToString());
            if (value is byte[])
            {
                writer.WriteString(Convert.ToBase64String((byte[])value));
            }
            else if (value is string[])
            {
                foreach (string entry in (string[])value)
                {
                    writer.WriteElementString("STRING", entry);
                }
            }
            else
            {
                writer.WriteString(Convert.ToString(value));
            }
            writer.WriteEndElement();
        }

        private static RegistryKey OpenKey(string hive, string subKey, bool writable)
        {
            RegistryKey root = Setup.Mutual.RootOf(hive);
            return root == null || string.IsNullOrEmpty(subKey) ? null : root.OpenSubKey(subKey, writable);
        }
    }
}
