using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace DuplicateScan
{
    /// <summary>
    /// Entries of a settings file (XML) kept in each of a program's folders; a deleted entry is removed from the file.
    /// </summary>
    public abstract class SettingsEntryScanner : ProgramScanner
    {
        private readonly string fileName;

        protected SettingsEntryScanner(ProgramInfo app, string fileName)
            : base(app)
        {
            this.fileName = fileName;
            Content = true;
        }

        protected abstract IEnumerable<XElement> Entries(XElement root);

        protected abstract string KeyOf(XElement entry);

        protected virtual string Describe(XElement entry)
        {
            return KeyOf(entry);
        }

        protected virtual XElement Load(string path)
        {
            return XElement.Load(path);
        }

        protected virtual void Save(XElement root, string path)
        {
            root.Save(path);
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string folder in App.GetFolders())
            {
                string path = Path.Combine(folder, fileName);
                if (IsCancelled(worker) || !File.Exists(path))
                {
                    continue;
                }
                try
                {
                    foreach (XElement entry in Entries(Load(path)).ToList())
                    {
                        Report(new EntryItem(path, KeyOf(entry), Describe(entry)));
                    }
                }
                catch (Exception ex)
                {
                    Setup.Logger.WriteErrorLog(GetType().Name + ": " + path + " " + ex.Message);
                }
            }
        }

        protected override bool DeleteItem(IItem item)
        {
            EntryItem entry = (EntryItem)item;
            try
            {
                XElement root = Load(entry.Source);
                XElement found = Entries(root).FirstOrDefault(e => KeyOf(e) == entry.Key);
                if (found == null)
                {
                    return false;
                }
                found.Remove();
                Save(root, entry.Source);
                return true;
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + entry.Source + " " + ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// The same for JSON files, read and written through the framework's JSON-to-XML mapping.
    /// </summary>
    public abstract class JsonEntryScanner : SettingsEntryScanner
    {
        protected JsonEntryScanner(ProgramInfo app, string fileName)
            : base(app, fileName)
        {
        }

        protected override XElement Load(string path)
        {
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(File.ReadAllBytes(path), XmlDictionaryReaderQuotas.Max))
            {
                return XElement.Load(reader);
            }
        }

        protected override void Save(XElement root, string path)
        {
            using (MemoryStream json = new MemoryStream())
            {
                using (XmlDictionaryWriter writer = JsonReaderWriterFactory.CreateJsonWriter(json, new UTF8Encoding(false)))
                {
                    root.WriteTo(writer);
                }
                File.WriteAllBytes(path, json.ToArray());
            }
        }
    }
}
