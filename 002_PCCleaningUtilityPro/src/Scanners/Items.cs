using System;
using System.IO;

namespace DuplicateScan
{
    public interface IItem
    {
        string Description { get; }

        Size Size { get; }

        string CookieId { get; }

        string CookieHost { get; }

        string CookieName { get; }

        string CookieDatabasePath { get; }
    }

    /// <summary>
    /// The cookie fields of an item that is not a cookie: all empty.
    /// </summary>
    public abstract class NoCookie
    {
        public string CookieId
        {
            get { return null; }
        }

        public string CookieHost
        {
            get { return null; }
        }

        public string CookieName
        {
            get { return null; }
        }

        public string CookieDatabasePath
        {
            get { return null; }
        }
    }

    public class FileItem : NoCookie, IItem
    {
        public FileItem(string fullPath)
        {
            FullFileName = fullPath;
            try
            {
                Size = new Size(new FileInfo(fullPath).Length);
            }
            catch (Exception)
            {
            }
        }

        public string FullFileName { get; private set; }

        public string Description
        {
            get { return FullFileName; }
        }

        public Size Size { get; private set; }

        public override string ToString()
        {
            return FullFileName;
        }
    }

    public class CookieItem : IItem
    {
        public CookieItem(long id, string host, string name, string databasePath)
            : this(id.ToString(), host, name, databasePath)
        {
        }

        public CookieItem(string id, string host, string name, string databasePath)
        {
            Id = id;
            Domain = host;
            Name = name;
            DatabasePath = databasePath;
        }

        public string Id { get; private set; }

        public string Domain { get; private set; }

        public string Name { get; private set; }

        public string DatabasePath { get; private set; }

        public string Description
        {
            get { return Domain + " " + Name; }
        }

        public Size Size
        {
            get { return new Size(0); }
        }

        public string CookieId
        {
            get { return Id; }
        }

        public string CookieHost
        {
            get { return Domain; }
        }

        public string CookieName
        {
            get { return Name; }
        }

        public string CookieDatabasePath
        {
            get { return DatabasePath; }
        }

        public override string ToString()
        {
            return Description;
        }
    }

    public class CookieItemIeEdge : CookieItem
    {
        public CookieItemIeEdge(string name, string host, string id, string value)
            : base(id, host, name, null)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    public class UrlItem : NoCookie, IItem
    {
        public UrlItem(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }

        public string Description
        {
            get { return Url; }
        }

        public Size Size
        {
            get { return new Size(0); }
        }

        public override string ToString()
        {
            return Url;
        }
    }

    public class CookieInfo
    {
        public string Name { get; set; }

        public string Host { get; set; }

        public string Id { get; set; }

        public string Value { get; set; }

        public string Path { get; set; }
    }

    public class URL
    {
        public string Url { get; set; }
    }
}
