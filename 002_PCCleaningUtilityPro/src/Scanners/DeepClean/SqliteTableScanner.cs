using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;

namespace DuplicateScan
{
    /// <summary>
    /// Rows of a SQLite database kept in each of a program's profiles. The query selects (id, description) and is read
    /// through a copy, since the program may hold the database; the delete command removes the row of id @id.
    /// </summary>
    public class SqliteTableScanner : ProgramScanner
    {
        private readonly string database;
        private readonly string query;
        private readonly string delete;

        protected SqliteTableScanner(ProgramInfo app, string database, string query, string delete)
            : base(app)
        {
            this.database = database;
            this.query = query;
            this.delete = delete;
            Content = true;
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string folder in App.GetFolders())
            {
                string path = Path.Combine(folder, database);
                if (IsCancelled(worker))
                {
                    return;
                }
                if (File.Exists(path))
                {
                    foreach (EntryItem row in ReadRows(path))
                    {
                        Report(row);
                    }
                }
            }
        }

        public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
        {
            DeletedCount = 0;
            foreach (IGrouping<string, EntryItem> rows in Items.Take(howMany).OfType<EntryItem>().GroupBy(row => row.Source))
            {
                int done = 0;
                try
                {
                    using (SQLiteConnection sql = SqlHelper.GetSql(rows.Key))
                    {
                        sql.Open();
                        using (SQLiteTransaction transaction = sql.BeginTransaction())
                        using (SQLiteCommand command = sql.CreateCommand())
                        {
                            command.CommandText = delete;
                            SQLiteParameter id = command.Parameters.Add("@id", DbType.Int64);
                            foreach (EntryItem row in rows)
                            {
                                if (IsCancelled(worker))
                                {
                                    break;
                                }
                                id.Value = long.Parse(row.Key);
                                command.ExecuteNonQuery();
                                done++;
                                OnDelete(this, 100f * (DeletedCount + done) / Count);
                            }
                            transaction.Commit();
                        }
                    }
                    DeletedCount += done;
                }
                catch (Exception ex)
                {
                    Setup.Logger.WriteErrorLog(GetType().Name + ": " + rows.Key + " " + ex.Message);
                }
            }
            return DeletedCount;
        }

        private List<EntryItem> ReadRows(string path)
        {
            List<EntryItem> rows = new List<EntryItem>();
            try
            {
                SqlHelper.ReadCopy(path, query, reader => rows.Add(new EntryItem(path, Convert.ToString(reader.GetValue(0)), Convert.ToString(reader.GetValue(1)))));
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + path + " " + ex.Message);
            }
            return rows;
        }
    }

    /// <summary>
    /// The SQLite databases of a program's profiles (and of the given subfolders) that hold free pages, sized by them;
    /// cleaning compacts them.
    /// </summary>
    public class CompactDatabaseScanner : ProgramScanner
    {
        private readonly string[] subfolders;

        protected CompactDatabaseScanner(ProgramInfo app, params string[] subfolders)
            : base(app)
        {
            this.subfolders = subfolders;
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string profile in App.GetFolders())
            {
                foreach (string folder in new[] { profile }.Concat(subfolders.Select(sub => Path.Combine(profile, sub))))
                {
                    if (IsCancelled(worker) || !Directory.Exists(folder))
                    {
                        continue;
                    }
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        long free = FreeBytes(file);
                        if (free > 0)
                        {
                            Report(new EntryItem(file, null, file, free));
                        }
                    }
                }
            }
        }

        protected override bool DeleteItem(IItem item)
        {
            EntryItem database = (EntryItem)item;
            try
            {
                using (SQLiteConnection sql = SqlHelper.GetSql(database.Source))
                {
                    sql.Open();
                    using (SQLiteCommand command = sql.CreateCommand())
                    {
                        command.CommandText = "VACUUM";
                        command.ExecuteNonQuery();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + database.Source + " " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Free pages times page size, read from the header of a SQLite database; 0 for other files.
        /// </summary>
        private static long FreeBytes(string file)
        {
            byte[] header = new byte[100];
            try
            {
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    if (stream.Read(header, 0, header.Length) < header.Length)
                    {
                        return 0;
                    }
                }
            }
            catch (Exception)
            {
                return 0;
            }
            if (Encoding.ASCII.GetString(header, 0, 16) != "SQLite format 3\0")
            {
                return 0;
            }
            int pageSize = header[16] << 8 | header[17];
            long freePages = (uint)(header[36] << 24 | header[37] << 16 | header[38] << 8 | header[39]);
            return freePages * (pageSize == 1 ? 65536 : pageSize);
        }
    }
}
