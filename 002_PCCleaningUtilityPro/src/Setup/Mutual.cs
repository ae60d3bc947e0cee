/*
 * Provides the per-user data folder paths and the encrypted storage for saved scan results. Tables
 * are written as XML with schema through an AES stream whose key is derived from label names, and
 * the random IV is stored in the first bytes of each file so DecryptFile can reverse the layout.
 * The clear methods overwrite a summary file with one row of zero counts and delete the matching
 * detail files. The count readers sum chosen columns of the first row and fall back to zero, and
 * the deep-clean figures come from a separator-delimited text file instead.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Setup
{
    public static partial class Mutual
    {
        /// <summary>
        /// The deep-clean text file is split on this separator into its fields.
        /// </summary>
        public const string ErrorFileSeparator = "|";
        public const string ErrorFileEndSeparator = "#";

        /// <summary>
        /// Each access builds the path and creates the folder. CreateDirectory does nothing if the
        /// folder already exists, so callers never see a missing folder.
        /// </summary>
        public static string LocalAppDataFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), LabelSetup.LabelNameNoSpace);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Each of these paths is rebuilt on every access through LocalAppDataFolder, so the folder
        /// is recreated if it was deleted in the meantime.
        /// </summary>
        public static string XmlRegistryErrorsPath => Path.Combine(LocalAppDataFolder, "RegistryErrors.xml");
        public static string XmlRegistryErrorsDataPath => Path.Combine(LocalAppDataFolder, "RegistryErrorsData.xml");
        public static string XmlFileErrorsPath => Path.Combine(LocalAppDataFolder, "FileErrors.xml");
        public static string XmlFileErrorsDataPath => Path.Combine(LocalAppDataFolder, "FileErrorsData.xml");
        public static string XmlCookiesErrorsDataPath => Path.Combine(LocalAppDataFolder, "CookiesErrorsData.xml");
        public static string DeepCleanErrorsPath => Path.Combine(LocalAppDataFolder, "DeepCleanErrors.txt");
        public static string LogPath => Path.Combine(LocalAppDataFolder, "Log.txt");

        public static string BackupDir
        {
            get
            {
                string folder = Path.Combine(LocalAppDataFolder, "Backup");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Derives a 32-byte AES key with PBKDF2, using 1000 iterations over the label name, salted
        /// with the company and label names. The same names always give the same key, so files stay
        /// readable across runs. A change in those names makes older files undecryptable, and the
        /// readers then return null or zero.
        /// </summary>
        private static SymmetricAlgorithm CreateCipher()
        {
            Aes aes = Aes.Create();
            byte[] salt = Encoding.UTF8.GetBytes(LabelSetup.CompanyNameNoSpace + LabelSetup.LabelNameNoSpace);
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(LabelSetup.LabelName, salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }

        /// <summary>
        /// File.Create truncates any existing file. The IV is written unencrypted first, then the
        /// encrypted XML with schema. The inner CryptoStream is disposed before the file, which
        /// flushes the final padded block into it.
        /// </summary>
        public static void EncryptFile(DataTable table, string path)
        {
            using (SymmetricAlgorithm cipher = CreateCipher())
            using (FileStream file = File.Create(path))
            {
                file.Write(cipher.IV, 0, cipher.IV.Length);
                using (CryptoStream crypto = new CryptoStream(file, cipher.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    table.WriteXml(crypto, XmlWriteMode.WriteSchema);
                }
            }
        }

        /// <summary>
        /// Reads back the IV from the first BlockSize/8 bytes, which is 16 bytes for AES, then
        /// decrypts the rest as XML with schema. A missing file, a different key or corrupt data
        /// throws, and callers catch that.
        /// </summary>
        public static DataSet DecryptFile(string path)
        {
            DataSet set = new DataSet();
            using (SymmetricAlgorithm cipher = CreateCipher())
            using (FileStream file = File.OpenRead(path))
            {
                byte[] iv = new byte[cipher.BlockSize / 8];
                file.Read(iv, 0, iv.Length);
                cipher.IV = iv;
                using (CryptoStream crypto = new CryptoStream(file, cipher.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    set.ReadXml(crypto, XmlReadMode.ReadSchema);
                }
            }
            return set;
        }

        /// <summary>
        /// Distinguishes a missing file, which silently gives null, from a read or decrypt failure,
        /// which is logged and also gives null.
        /// </summary>
        public static DataTable DecryptedDataTable(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                return DecryptFile(path).Tables[0];
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// File.Delete does not throw for a missing file. Other failures, such as a locked file,
        /// are logged and swallowed.
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// After this, the registry summary reads as all zeros and no detail rows remain to
        /// restore.
        /// </summary>
        public static void ClearAndSaveAsNoRegistryErrors()
        {
            SaveNoErrors(XmlRegistryErrorsPath, 1015255109, 1015255157, 1015280774, 1015280820);
            DeleteFile(XmlRegistryErrorsDataPath);
        }

        /// <summary>
        /// Resets the file summary and removes both the file and cookie detail files. Cookies have
        /// no summary of their own, since their counts live in the file summary.
        /// </summary>
        public static void ClearAndSaveAsNoFileErrors()
        {
            SaveNoErrors(XmlFileErrorsPath, 1015255895, FileCountColumns);
            DeleteFile(XmlFileErrorsDataPath);
            DeleteFile(XmlCookiesErrorsDataPath);
        }

        private static readonly int[] FileCountColumns = { 1015255922, 1015255907, 1015255826, 1015255814, 1015255867, 1015255848, 1015256031, 1015256014, 1015256033, 1015255963 };
        /// <summary>
        /// The cookie columns are the last three of FileCountColumns, so the cookie total is part
        /// of the file error total.
        /// </summary>
        private static readonly int[] CookieCountColumns = { 1015256014, 1015256033, 1015255963 };

        /// <summary>
        /// Builds a one-row table with a timestamp column followed by integer columns defaulting to
        /// 0. Rows.Add(DateTime.Now) fills only the timestamp, so every count column in the saved
        /// row is 0.
        /// </summary>
        private static void SaveNoErrors(string path, int tableName, params int[] countColumns)
        {
            DataTable table = new DataTable(StringTable.Get(tableName));
            table.Columns.Add(StringTable.Get(1015255878), typeof(DateTime));
            foreach (int column in countColumns)
            {
                table.Columns.Add(StringTable.Get(column), typeof(int)).DefaultValue = 0;
            }
            table.Rows.Add(DateTime.Now);
            EncryptFile(table, path);
        }

        /// <summary>
        /// Sums the named columns of the first row. Counts of 3, 0 and 5 give 8. A missing file
        /// gives 0, and any other failure is logged and gives 0.
        /// </summary>
        private static int SavedCount(string path, params int[] countColumns)
        {
            if (!File.Exists(path))
            {
                return 0;
            }
            try
            {
                DataRow row = DecryptFile(path).Tables[0].Rows[0];
                return countColumns.Sum(column => Convert.ToInt32(row[StringTable.Get(column)]));
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
                return 0;
            }
        }

        public static int LoadRegErrorsFromFile()
        {
            // The registry total uses only the first count column of its summary, not the two
            // columns that MainForm reads into counters.
            return SavedCount(XmlRegistryErrorsPath, 1015255157);
        }

        public static int LoadFileErrorsFromFile()
        {
            return SavedCount(XmlFileErrorsPath, FileCountColumns);
        }

        public static int LoadCookiesIssuesFromFile()
        {
            // Reads from the file summary, because cookie counts are stored there alongside the
            // file counts.
            return SavedCount(XmlFileErrorsPath, CookieCountColumns);
        }

        /// <summary>
        /// Registry and file totals are added. With 4 registry and 12 file errors the result is 16.
        /// </summary>
        public static int LoadErrors => LoadRegErrorsFromFile() + LoadFileErrorsFromFile();

        /// <summary>
        /// Re-reads and splits the text file on every access. Nothing here catches a missing file,
        /// so callers need the file to exist.
        /// </summary>
        private static string[] DeepCleanerFields => File.ReadAllText(DeepCleanErrorsPath).Split(new[] { ErrorFileSeparator }, StringSplitOptions.None);

        /// <summary>
        /// The second field holds the error count. For a file holding a, 42 and b separated by the
        /// separator, this returns 42, and text that is not an integer throws.
        /// </summary>
        public static int DeepCleanerErrorCount => int.Parse(DeepCleanerFields[1]);

        /// <summary>
        /// The third field is returned as text, unparsed.
        /// </summary>
        public static string DeepCleanerSize => DeepCleanerFields[2];
    }
}
