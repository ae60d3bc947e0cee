/*
 * Lists cookies for Edge profiles and Internet Explorer cookie folders, reports them to the scan
 * host, and can delete a requested number of them. Analyse calls GetCookies, which copies each
 * profile's SQLite Cookies database to one reused temp file and reads rows from the copy, then
 * appends entries from the Internet Explorer cookie files. DeleteTargets works on the live
 * databases and IE files instead of copies, which is why the scanner requires the "msedge" process
 * to be closed. Unlock copies a database file that ordinary File.Copy could not read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using Setup;
using Util;

namespace DuplicateScan
{
	public class KolaciciEdgium : EdgiumKolaciciScanner
    {
		/// <summary>
		/// Filled by GetCookies through its out parameter during Analyse; each entry is then copied
		/// into the scanner with AddItem.
		/// </summary>
		private List<CookieItem> _cookies = new List<CookieItem>();


		public override bool RequireClosing
		{
			get
			{
				return true;
			}
		}

		public override string AppName
		{
			get
			{
				return "Edgium, Chrome & IE cookies";
			}
		}

		public override string ProcessToClose
		{
			get
			{
				return "msedge";
			}
		}

		/// <summary>
		/// If the worker is null the scan runs without cancellation checks. If GetCookies throws,
		/// the exception is logged and whatever `_cookies` held before is still reported, because
		/// `read` stays true.
		/// </summary>
		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			OnScanStarted(this);
			bool read = true;
			try
			{
				read = GetCookies(out _cookies, worker);
			}
			catch (Exception ex)
			{
				Setup.Logger.WriteErrorLog(ex.Message);
			}
			if (read)
			{
				int count = 0;
				// Progress is raised only on every seventh item, so 20 cookies fire OnFound at 7
				// and 14. The 1 ms sleep after each raise gives the worker thread a pause.
				foreach (CookieItem item in _cookies)
				{
					if (worker != null && worker.CancellationPending)
					{
						return;
					}
					CookieItem cookieItem = new CookieItem(item.Id, item.Domain, item.Name, item.DatabasePath);
					AddItem(cookieItem);
					count++;
					if (count % 7 == 0 && count != 0)
					{
						OnFound(this, new FoundEventArgs(item));
						Thread.Sleep(1);
					}
				}
			}
		}


		/// <summary>
		/// Always returns true. Database read errors for one profile are logged and that profile is
		/// skipped, so the remaining profiles and IE folders are still read.
		/// </summary>
		private bool GetCookies(out List<CookieItem> cookies, BackgroundWorker worker)
		{
			cookies = new List<CookieItem>();
			// One temp path serves every profile. It is overwritten on each copy and deleted after
			// each read.
			string tempFileName = PathExtensions.GetTempFileName(Path.GetTempPath(), MethodBase.GetCurrentMethod());
			foreach (string profileFolder in EdgiumPaths.GetProfileFolders())
			{
				string cookiesPath = Path.Combine(profileFolder, "Cookies");
				if (File.Exists(cookiesPath))
				{
					// Up to four copy attempts, with a 200 ms pause after each failure. The first
					// failure logs the exception. On the fourth attempt Unlock tries a locked-file
					// copy into the same temp path, and the loop then ends whether or not a copy
					// succeeded.
					for (int j = 0; j < 4; j++)
					{
						try
						{
							File.Copy(cookiesPath, tempFileName, true);
							File.SetAttributes(tempFileName, FileAttributes.Temporary);
							break;
						}
						catch (Exception ex)
						{
							switch (j)
							{
							case 0:
								Setup.Logger.WriteErrorLog("GetMz: Breakin (" + j + ") - " + cookiesPath + "->" + tempFileName + ex);
								break;
							case 3:
								Unlock.UnlockDatabaseFile(cookiesPath, tempFileName, Browsers.Mz);
								break;
							default:
								Setup.Logger.WriteErrorLog("GetMz: Breakin (" + j + ") - " + cookiesPath + "->" + tempFileName);
								break;
							}
							Thread.Sleep(200);
						}
					}
					try
					{
						// Reads from the temp copy, not the live file. Only rowid, host_key and
						// name are used, although value and encrypted_value are selected.
						using (SQLiteConnection sql = SqlHelper.GetSql(tempFileName))
						{
							using (SQLiteCommand command = sql.CreateCommand())
							{
								command.Connection.Open();
								command.CommandText = "SELECT rowid, host_key, name, value, encrypted_value FROM cookies";
								using (SQLiteDataReader reader = command.ExecuteReader())
								{
									while (reader.Read())
									{
										long id = reader.GetInt64(0);
										string host = reader.GetString(1);
										if (!string.IsNullOrWhiteSpace(host))
										{
											// A leading dot is trimmed, so ".example.org" is
											// stored as "example.org".
											host = host.TrimStart('.');
										}
										string name = reader.GetString(2);
										CookieItem item = new CookieItem(id, host, name, cookiesPath);
										cookies.Add(item);
									}
								}
							}
						}
					}
					catch (Exception ex)
					{
						Setup.Logger.WriteErrorLog("GetMz: " + cookiesPath + " " + ex.Message);
					}
					tempFileName.SilentDelete();
				}
			}
			InternetExplorerCookies(cookies, worker);
			return true;
		}

		/// <summary>
		/// Any exception ends the whole IE pass silently. Entries already added to `cookies` stay
		/// in the list.
		/// </summary>
		private static void InternetExplorerCookies(List<CookieItem> cookies, BackgroundWorker worker)
		{
			try
			{
				foreach (string folder in InternetExplorer.GetCookiesFolders())
				{
					if (worker != null && worker.CancellationPending)
					{
						break;
					}
					if (Directory.Exists(folder))
					{
						List<string> cookieFiles = new List<string>();
						cookieFiles.AddRange(Directory.GetFiles(folder, "*.cookie"));
						cookieFiles.AddRange(Directory.GetFiles(folder, "*.default"));
						cookieFiles.AddRange(Directory.GetFiles(folder, "*.txt"));
						foreach (string cookieFile in cookieFiles)
						{
							if (worker != null && worker.CancellationPending)
							{
								break;
							}
							if (File.Exists(cookieFile))
							{
								// A text file is read as records. Each record is a name line, a
								// value line and a host line, followed by lines skipped up to a
								// "*" line. A record with an empty name or value is skipped before
								// its host is read.
								if (!cookieFile.Contains("index.dat"))
								{
									using (StreamReader reader = new StreamReader(cookieFile))
									{
										while (!reader.EndOfStream)
										{
											if (worker != null && worker.CancellationPending)
											{
												break;
											}
											string name = reader.ReadLine();
											string value = reader.ReadLine();
											if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(name))
											{
												continue;
											}
											// The value is stripped of characters XML does not
											// allow and then escaped, so it can be placed in XML
											// output.
											value = value.CleanInvalidXmlChars().EscapeXml();
											string host = reader.ReadLine();
											try
											{
												if (host != null)
												{
													// The last character of the host line is dropped, so
													// "example.org/" becomes "example.org". An empty
													// line makes Substring throw, and the catch leaves
													// the host empty.
													host = host.Substring(0, host.Length - 1);
												}
											}
											catch (Exception)
											{
											}
											CookieItem cookie = new CookieItem(value, host, name, cookieFile);
											cookies.Add(cookie);
											while (reader.ReadLine() != "*" && !reader.EndOfStream)
											{
												if (worker != null && worker.CancellationPending)
												{
													break;
												}
											}
										}
										// Files read as text never reach ReadCookiesXml. Only
										// files whose path contains "index.dat" are parsed as XML.
										continue;
									}
								}
								ReadCookiesXml(cookieFile, cookies);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Always returns true. If the file cannot be loaded, or the root element is empty, or
		/// parsing throws, AddCookieAsFile adds a single entry derived from the file name.
		/// </summary>
		public static bool ReadCookiesXml(string fileName, List<CookieItem> cookies)
		{
			bool loaded = true;
			string cookieName = string.Empty;
			string cookieValue = string.Empty;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			try
			{
				xmlDocument.Load(fileName);
			}
			catch (XmlException ex)
			{
				loaded = false;
				Util.Logger.Write("Error reading cookie xml (1)", ex.Message);
				AddCookieAsFile(fileName, cookies, cookieName, cookieValue);
			}
			catch (Exception ex2)
			{
				loaded = false;
				Util.Logger.Write("Error reading cookie xml (2)", ex2.Message);
				AddCookieAsFile(fileName, cookies, cookieName, cookieValue);
			}
			try
			{
				// The non-short-circuit & is harmless here because both operands are plain values
				// without side effects.
				if (xmlDocument.DocumentElement != null & loaded)
				{
					XmlElement documentElement = xmlDocument.DocumentElement;
					if (!string.IsNullOrEmpty(documentElement.InnerXml))
					{
						foreach (XmlElement element in documentElement)
						{
							// Name and value carry across attributes and elements until both are
							// set. They are cleared only after a cookie is added, so their order
							// within an element does not matter.
							foreach (XmlAttribute xmlAttribute in element.Attributes)
							{
								string name = xmlAttribute.Name;
								string value = xmlAttribute.Value;
								if (name.Equals("name"))
								{
									cookieName = value;
								}
								if (name.Equals("value"))
								{
									cookieValue = value;
								}
								if (string.IsNullOrEmpty(cookieName) || string.IsNullOrEmpty(cookieValue))
								{
									continue;
								}
								string shortFileName = Path.GetFileName(fileName);
								if (string.IsNullOrEmpty(shortFileName))
								{
									continue;
								}
								string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(shortFileName);
								if (string.IsNullOrEmpty(fileNameWithoutExtension) || fileNameWithoutExtension.Length <= 3)
								{
									continue;
								}
								// The host is the file name without its extension, minus its last
								// three characters. For example, "abcdef.xml" gives "abcdef" and
								// then "abc". Names of three characters or fewer are skipped.
								string host = fileNameWithoutExtension.Substring(0, fileNameWithoutExtension.Length - 3);
								if (!string.IsNullOrEmpty(host))
								{
									CookieItem item = new CookieItem(cookieValue, host, cookieName, fileName);
									cookies.Add(item);
									cookieName = string.Empty;
									cookieValue = string.Empty;
								}
							}
						}
					}
					else
					{
						AddCookieAsFile(fileName, cookies, cookieName, cookieValue);
					}
				}
			}
			catch (Exception ex3)
			{
				Util.Logger.Write("Error reading cookie xml (3)", ex3.Message);
				AddCookieAsFile(fileName, cookies, cookieName, cookieValue);
			}
			return true;
		}

		/// <summary>
		/// Uses the same file-name rule for the host as ReadCookiesXml. The name and value are
		/// whatever ReadCookiesXml had collected, often empty. All exits return true, and an entry
		/// is added only when a host remains.
		/// </summary>
		private static bool AddCookieAsFile(string fileName, List<CookieItem> cookies, string name, string value)
		{
			try
			{
				string shortFileName = Path.GetFileName(fileName);
				if (string.IsNullOrEmpty(shortFileName))
				{
					return true;
				}
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(shortFileName);
				if (string.IsNullOrEmpty(fileNameWithoutExtension))
				{
					return true;
				}
				if (fileNameWithoutExtension.Length <= 3)
				{
					return true;
				}
				string host = fileNameWithoutExtension.Substring(0, fileNameWithoutExtension.Length - 3);
				if (string.IsNullOrEmpty(host))
				{
					return true;
				}
				CookieItem item = new CookieItem(value, host, name, fileName);
				cookies.Add(item);
			}
			catch (Exception)
			{
			}
			return true;
		}

		/// <summary>
		/// The worker must not be null here because it is dereferenced without a check. Returns the
		/// previous DeletedCount when cancelled up front or when howMany is zero.
		/// </summary>
		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			if (worker.CancellationPending || howMany == 0)
			{
				return DeletedCount;
			}
			int deleted = 0;
			try
			{
				foreach (string profileFolder in EdgiumPaths.GetProfileFolders())
				{
					string path = Path.Combine(profileFolder, "Cookies");
					if (File.Exists(path))
					{
						try
						{
							using (SQLiteConnection sql = SqlHelper.GetSql(path))
							{
								using (SQLiteCommand command = sql.CreateCommand())
								{
									command.Connection.Open();
									// Random rows are removed up to the remaining quota. With
									// howMany 10 and 6 rows deleted in the first profile, the next
									// profile's LIMIT is 4.
									command.CommandText = string.Format("DELETE FROM cookies WHERE rowid IN (SELECT rowid FROM cookies ORDER BY RANDOM() LIMIT {0})", howMany - deleted);
									deleted += command.ExecuteNonQuery();
								}
							}
						}
						catch (Exception ex)
						{
							Setup.Logger.WriteErrorLog(path + " " + ex.Message);
						}
						if (deleted >= howMany)
						{
							break;
						}
					}
				}
				try
				{
					foreach (string folder in InternetExplorer.GetCookiesFolders())
					{
						if (worker.CancellationPending)
						{
							break;
						}
						if (Directory.Exists(folder))
						{
							List<string> cookieFiles = new List<string>();
							cookieFiles.AddRange(Directory.GetFiles(folder, "*.cookie"));
							cookieFiles.AddRange(Directory.GetFiles(folder, "*.default"));
							cookieFiles.AddRange(Directory.GetFiles(folder, "*.txt"));
							foreach (string cookieFile in cookieFiles)
							{
								if (worker.CancellationPending)
								{
									break;
								}
								// Each IE cookie file counts as one deletion regardless of how
								// many records it held. Files are removed only while the quota is
								// unmet.
								if (File.Exists(cookieFile) && deleted < howMany)
								{
									if (cookieFile.SilentDelete())
									{
										deleted++;
									}
									if (deleted >= howMany)
									{
										break;
									}
								}
							}
						}
					}
				}
				catch (Exception)
				{
				}
				// Progress events are raised after all deletions, one per deleted target. For
				// example, 4 deleted of 10 reports 0, 10, 20 and 30 percent.
				for (int j = 0; j < deleted; j++)
				{
					OnDelete(this, 100f * j / howMany);
				}
			}
			catch (Exception ex)
			{
				Setup.Logger.WriteErrorLog(ex.StackTrace);
			}
			DeletedCount = deleted;
			return DeletedCount;
		}
    }
	public static class Unlock
	{
		/// <summary>
		/// Maps the browser to a process name, using an empty string for values not listed, and
		/// asks CopyLocked to copy dbPath to tmpFileName with that process as the target. Failures
		/// are only logged, so the caller sees no exception.
		/// </summary>
		public static void UnlockDatabaseFile(string dbPath, string tmpFileName, Browsers browser)
		{
			try
			{
				string processName;
				switch (browser)
				{
				case Browsers.Chrome:
					processName = "chrome";
					break;
				case Browsers.Mz:
					processName = "msedge";
					break;
				case Browsers.Ie:
					processName = "iexplore";
					break;
				default:
					processName = string.Empty;
					break;
				}
				Bsm.Args args = new Bsm.Args();
				args.TargetPath = dbPath;
				args.DestinationPath = tmpFileName;
				args.Option = Bsm.Args.Options.Copy;
				args.TargetProcesses = new[] { processName };
				Bsm.Basem.CopyLocked(args);
			}
			catch (Exception ex)
			{
				Setup.Logger.WriteErrorLog("UnlockDatabaseFile: " + dbPath + "->" + tmpFileName + "/" + browser.ToString() + ex.ToString());
			}
		}
	}
}
