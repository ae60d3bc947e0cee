using System;
using System.Data;

namespace BRIVOTO
{
    /// <summary>
    /// The duplicate-file search result: one row per file, duplicates pointing at their original through ParentId.
    /// </summary>
    public class DsDuplicates : DataSet
    {
        private readonly ParentFilesDataTable parentFiles = new ParentFilesDataTable();

        public DsDuplicates()
        {
            DataSetName = "DsDuplicates";
            Tables.Add(parentFiles);
        }

        public ParentFilesDataTable ParentFiles
        {
            get { return parentFiles; }
        }

        public class ParentFilesDataTable : DataTable
        {
            public ParentFilesDataTable() : base("ParentFiles")
            {
                Columns.Add("Id", typeof(uint));
                Columns.Add("ParentId", typeof(uint));
                Columns.Add("Path", typeof(string));
                Columns.Add("SizeL", typeof(long));
                Columns.Add("DateCreated", typeof(DateTime));
                Columns.Add("DateModified", typeof(DateTime));
                Columns.Add("IsDuplicate", typeof(bool));
                Columns.Add("IsFileChecked", typeof(bool));
            }

            public ParentFilesRow AddParentFilesRow(uint id, uint parentId, string path, long size, DateTime created, DateTime modified, bool isDuplicate, bool isChecked)
            {
                ParentFilesRow row = (ParentFilesRow)NewRow();
                row.ItemArray = new object[] { id, parentId, path, size, created, modified, isDuplicate, isChecked };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(ParentFilesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ParentFilesRow(builder);
            }
        }

        public class ParentFilesRow : DataRow
        {
            internal ParentFilesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public uint Id
            {
                get { return (uint)this["Id"]; }
            }

            public uint ParentId
            {
                get { return (uint)this["ParentId"]; }
            }

            public string Path
            {
                get { return (string)this["Path"]; }
            }

            public long SizeL
            {
                get { return (long)this["SizeL"]; }
            }

            public DateTime DateCreated
            {
                get { return (DateTime)this["DateCreated"]; }
            }

            public DateTime DateModified
            {
                get { return (DateTime)this["DateModified"]; }
            }

            public bool IsDuplicate
            {
                get { return (bool)this["IsDuplicate"]; }
            }

            public bool IsFileChecked
            {
                get { return (bool)this["IsFileChecked"]; }
                set { this["IsFileChecked"] = value; }
            }
        }
    }
}
