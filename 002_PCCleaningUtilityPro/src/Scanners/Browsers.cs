using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

namespace DuplicateScan
{
    public enum Browsers
    {
        Chrome,
        Mz,
        Ie
    }

    /// <summary>
    /// Profile folders of the Chromium browsers.
    /// </summary>
    public static class EdgiumPaths
    {
        /// <summary>
        /// The profiles of Microsoft Edge (Chromium).
        /// </summary>
        public static string[] GetProfileFolders()
        {
            return GetProfileFolders(Scanner.GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Edge", "User Data"));
        }

        /// <summary>
        /// The profiles ("Default", "Profile n") in a Chromium "User Data" folder.
        /// </summary>
        public static string[] GetProfileFolders(string userData)
        {
            List<string> profiles = new List<string>();
            if (!string.IsNullOrEmpty(userData) && Directory.Exists(userData))
            {
                foreach (string folder in Directory.GetDirectories(userData))
                {
                    string name = Path.GetFileName(folder);
                    if (name == "Default" || name.StartsWith("Profile ", StringComparison.Ordinal))
                    {
                        profiles.Add(folder);
                    }
                }
            }
            return profiles.ToArray();
        }
    }

    public static class SqlHelper
    {
        public static SQLiteConnection GetSql(string path)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = path;
            return new SQLiteConnection(builder.ConnectionString);
        }

        /// <summary>
        /// Reads the cookies (rowid, host, name) of a browser database through a temporary copy.
        /// </summary>
        public static List<CookieItem> ReadCookies(string dbPath, string table, string hostColumn)
        {
            List<CookieItem> cookies = new List<CookieItem>();
            try
            {
                ReadCopy(dbPath, string.Format("SELECT rowid, {0}, name FROM {1}", hostColumn, table), reader =>
                {
                    string host = reader.IsDBNull(1) ? string.Empty : reader.GetString(1).TrimStart('.');
                    string name = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
                    cookies.Add(new CookieItem(reader.GetInt64(0), host, name, dbPath));
                });
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog("ReadCookies: " + dbPath + " " + ex.Message);
            }
            return cookies;
        }

        /// <summary>
        /// Runs the query on a temporary copy of a database (and its write-ahead log), since the program may hold it,
        /// handing each row to read.
        /// </summary>
        public static void ReadCopy(string dbPath, string query, Action<SQLiteDataReader> read)
        {
            string tmp = PathExtensions.GetTempFileName(Path.GetTempPath(), MethodBase.GetCurrentMethod());
            try
            {
                Copy(dbPath, tmp);
                if (File.Exists(dbPath + "-wal"))
                {
                    Copy(dbPath + "-wal", tmp + "-wal");
                }
                using (SQLiteConnection sql = GetSql(tmp))
                {
                    sql.Open();
                    using (SQLiteCommand command = sql.CreateCommand())
                    {
                        command.CommandText = query;
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                read(reader);
                            }
                        }
                    }
                }
            }
            finally
            {
                tmp.SilentDelete();
                (tmp + "-wal").SilentDelete();
                (tmp + "-shm").SilentDelete();
            }
        }

        private static void Copy(string from, string to)
        {
            Bsm.Args args = new Bsm.Args();
            args.TargetPath = from;
            args.DestinationPath = to;
            args.Option = Bsm.Args.Options.Copy;
            Bsm.Basem.CopyLocked(args);
        }

        /// <summary>
        /// Deletes one row of a browser database; false when nothing was deleted.
        /// </summary>
        public static bool DeleteRow(string dbPath, string table, string rowId)
        {
            try
            {
                using (SQLiteConnection sql = GetSql(dbPath))
                {
                    sql.Open();
                    using (SQLiteCommand command = sql.CreateCommand())
                    {
                        command.CommandText = string.Format("DELETE FROM {0} WHERE rowid = @id", table);
                        command.Parameters.AddWithValue("@id", long.Parse(rowId));
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog("DeleteRow: " + dbPath + " " + ex.Message);
                return false;
            }
        }
    }
}

namespace Bsm
{
    public class Args
    {
        public enum Options
        {
            Copy
        }

        public string TargetPath { get; set; }

        public string DestinationPath { get; set; }

        public Options Option { get; set; }

        public string[] TargetProcesses { get; set; }
    }

    public static class Basem
    {
        /// <summary>
        /// Copies a file that another process holds open, reading it with full sharing.
        /// </summary>
        public static void CopyLocked(Args args)
        {
            using (FileStream source = new FileStream(args.TargetPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                using (FileStream destination = new FileStream(args.DestinationPath, FileMode.Create, FileAccess.Write))
                {
                    source.CopyTo(destination);
                }
            }
        }
    }
}
