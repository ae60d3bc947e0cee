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

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			OnScanStarted(this);
			bool flag = true;
			try
			{
				flag = GetCookies(out _cookies, worker);
			}
			catch (Exception ex)
			{
				Setup.Logger.WriteErrorLog(ex.Message);
			}
			if (flag)
			{
				int num = 0;
				foreach (CookieItem item in _cookies)
				{
					if (worker != null && worker.CancellationPending)
					{
						return;
					}
					CookieItem cookieItem = new CookieItem(item.Id, item.Domain, item.Name, item.DatabasePath);
					AddItem(cookieItem);
					num++;
					if (num % 7 == 0 && num != 0)
					{
						OnFound(this, new FoundEventArgs(item));
						Thread.Sleep(1);
					}
				}
			}
		}


		private bool GetCookies(out List<CookieItem> cookies, BackgroundWorker worker)
		{
			cookies = new List<CookieItem>();
			string tempFileName = PathExtensions.GetTempFileName(Path.GetTempPath(), MethodBase.GetCurrentMethod());
			string[] array = EdgiumPaths.GetProfileFolders();
			foreach (string text in array)
			{
				string text2 = Path.Combine(text, "Cookies");
				if (File.Exists(text2))
				{
					for (int j = 0; j < 4; j++)
					{
						try
						{
							File.Copy(text2, tempFileName, true);
							File.SetAttributes(tempFileName, FileAttributes.Temporary);
							break;
						}
						catch (Exception ex)
						{
							switch (j)
							{
							case 0:
								Setup.Logger.WriteErrorLog("GetMz: Breakin (" + j + ") - " + text2 + "->" + tempFileName + ex);
								break;
							case 3:
								Unlock.UnlockDatabaseFile(text2, tempFileName, Browsers.Mz);
								break;
							default:
								Setup.Logger.WriteErrorLog("GetMz: Breakin (" + j + ") - " + text2 + "->" + tempFileName);
								break;
							}
							Thread.Sleep(200);
						}
					}
					using (SQLiteConnection sql = SqlHelper.GetSql(tempFileName))
					{
						using (SQLiteCommand sQLiteCommand = sql.CreateCommand())
						{
							sQLiteCommand.Connection.Open();
							sQLiteCommand.CommandText = "SELECT rowid, host_key, name, value, encrypted_value FROM cookies";
							using (SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader())
							{
								while (sQLiteDataReader.Read())
								{
									long id = sQLiteDataReader.GetInt64(0);
									string text3 = sQLiteDataReader.GetString(1);
									if (!string.IsNullOrWhiteSpace(text3))
									{
										text3 = text3.TrimStart('.');
									}
									string name = sQLiteDataReader.GetString(2);
									CookieItem item = new CookieItem(id, text3, name, text2);
									cookies.Add(item);
								}
							}
						}
					}
					tempFileName.SilentDelete();
				}
			}
			InternetExplorerCookies(cookies, worker);
			return true;
		}

		private static void InternetExplorerCookies(List<CookieItem> cookies, BackgroundWorker worker)
		{
			try
			{
				foreach (string item in InternetExplorer.GetCookiesFolders())
				{
					if (worker != null && worker.CancellationPending)
					{
						break;
					}
					if (Directory.Exists(item))
					{
						string[] files = Directory.GetFiles(item, "*.cookie");
						string[] files2 = Directory.GetFiles(item, "*.default");
						string[] files3 = Directory.GetFiles(item, "*.txt");
						List<string> list = new List<string>();
						list.AddRange(files);
						list.AddRange(files2);
						list.AddRange(files3);
						foreach (string item2 in list)
						{
							if (worker != null && worker.CancellationPending)
							{
								break;
							}
							if (File.Exists(item2))
							{
								if (!item2.Contains("index.dat"))
								{
									using (StreamReader streamReader = new StreamReader(item2))
									{
										while (!streamReader.EndOfStream)
										{
											if (worker != null && worker.CancellationPending)
											{
												break;
											}
											string name = streamReader.ReadLine();
											string text = streamReader.ReadLine();
											if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(name))
											{
												continue;
											}
											text = text.CleanInvalidXmlChars().EscapeXml();
											string text2 = streamReader.ReadLine();
											try
											{
												if (text2 != null)
												{
													text2 = text2.Substring(0, text2.Length - 1);
												}
											}
											catch (Exception)
											{
											}
											CookieItem item3 = new CookieItem(text, text2, name, item2);
											cookies.Add(item3);
											while (streamReader.ReadLine() != "*" && !streamReader.EndOfStream)
											{
												if (worker != null && worker.CancellationPending)
												{
													break;
												}
											}
										}
										continue;
									}
								}
								ReadCookiesXml(item2, cookies);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public static bool ReadCookiesXml(string fileName, List<CookieItem> cookies)
		{
			bool flag = true;
			string text = string.Empty;
			string text2 = string.Empty;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			try
			{
				xmlDocument.Load(fileName);
			}
			catch (XmlException ex)
			{
				flag = false;
				Util.Logger.Write("Error reading cookie xml (1)", ex.Message);
				AddCookieAsFile(fileName, cookies, text, text2);
			}
			catch (Exception ex2)
			{
				flag = false;
				Util.Logger.Write("Error reading cookie xml (2)", ex2.Message);
				AddCookieAsFile(fileName, cookies, text, text2);
			}
			try
			{
				if (xmlDocument.DocumentElement != null & flag)
				{
					XmlElement documentElement = xmlDocument.DocumentElement;
					if (!string.IsNullOrEmpty(documentElement.InnerXml))
					{
						foreach (XmlElement element in documentElement)
						{
							foreach (XmlAttribute xmlAttribute in element.Attributes)
							{
								string name = xmlAttribute.Name;
								string value = xmlAttribute.Value;
								if (name.Equals("name"))
								{
									text = value;
								}
								if (name.Equals("value"))
								{
									text2 = value;
								}
								bool flag2 = !string.IsNullOrEmpty(text);
								bool flag3 = !string.IsNullOrEmpty(text2);
								if (!(flag2 & flag3))
								{
									continue;
								}
								string fileName2 = Path.GetFileName(fileName);
								if (string.IsNullOrEmpty(fileName2))
								{
									continue;
								}
								string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName2);
								if (string.IsNullOrEmpty(fileNameWithoutExtension) || fileNameWithoutExtension.Length <= 3)
								{
									continue;
								}
								string text3 = fileNameWithoutExtension.Substring(0, fileNameWithoutExtension.Length - 3);
								if (!string.IsNullOrEmpty(text3))
								{
									CookieItem item = new CookieItem(text2, text3, text, fileName);
									cookies.Add(item);
									text = string.Empty;
									text2 = string.Empty;
								}
							}
						}
					}
					else
					{
						AddCookieAsFile(fileName, cookies, text, text2);
					}
				}
			}
			catch (Exception ex3)
			{
				Util.Logger.Write("Error reading cookie xml (3)", ex3.Message);
				AddCookieAsFile(fileName, cookies, text, text2);
			}
			return true;
		}

		private static bool AddCookieAsFile(string fileName, List<CookieItem> cookies, string name, string value)
		{
			try
			{
				string fileName2 = Path.GetFileName(fileName);
				if (string.IsNullOrEmpty(fileName2))
				{
					return true;
				}
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName2);
				if (string.IsNullOrEmpty(fileNameWithoutExtension))
				{
					return true;
				}
				if (fileNameWithoutExtension.Length <= 3)
				{
					return true;
				}
				string text = fileNameWithoutExtension.Substring(0, fileNameWithoutExtension.Length - 3);
				if (string.IsNullOrEmpty(text))
				{
					return true;
				}
				CookieItem item = new CookieItem(value, text, name, fileName);
				cookies.Add(item);
			}
			catch (Exception)
			{
			}
			return true;
		}

		public override int DeleteTargets(int howMany, bool whipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			if (worker.CancellationPending || howMany == 0)
			{
				return DeletedCount;
			}
			int num = howMany;
			int num2 = 0;
			try
			{
				string[] array = EdgiumPaths.GetProfileFolders();
				foreach (string text in array)
				{
					string path = Path.Combine(text, "Cookies");
					if (File.Exists(path))
					{
						using (SQLiteConnection sql = SqlHelper.GetSql(path))
						{
							using (SQLiteCommand sQLiteCommand = sql.CreateCommand())
							{
								sQLiteCommand.Connection.Open();
								sQLiteCommand.CommandText = string.Format("DELETE FROM cookies WHERE rowid IN (SELECT rowid FROM cookies ORDER BY RANDOM() LIMIT {0})", howMany - num2);
								num2 += sQLiteCommand.ExecuteNonQuery();
							}
						}
						if (num2 >= howMany)
						{
							break;
						}
					}
				}
				try
				{
					foreach (string item in InternetExplorer.GetCookiesFolders())
					{
						if (worker.CancellationPending)
						{
							break;
						}
						if (Directory.Exists(item))
						{
							string[] files = Directory.GetFiles(item, "*.cookie");
							string[] files2 = Directory.GetFiles(item, "*.default");
							string[] files3 = Directory.GetFiles(item, "*.txt");
							List<string> list = new List<string>();
							list.AddRange(files);
							list.AddRange(files2);
							list.AddRange(files3);
							foreach (string item2 in list)
							{
								if (worker.CancellationPending)
								{
									break;
								}
								if (File.Exists(item2) && num2 < howMany)
								{
									if (item2.SilentDelete())
									{
										num2++;
									}
									if (num2 >= howMany)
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
				for (int j = 0; j < num2; j++)
				{
					OnDelete(this, 100f * (float)j / (float)num);
				}
			}
			catch (Exception ex)
			{
				Setup.Logger.WriteErrorLog(ex.StackTrace);
			}
			return howMany;
		}
    }
	public static class Unlock
	{
		public static void UnlockDatabaseFile(string dbPath, string tmpFileName, Browsers browser)
		{
			try
			{
				string text;
				switch (browser)
				{
				case Browsers.Chrome:
					text = "chrome";
					break;
				case Browsers.Mz:
					text = "msedge";
					break;
				case Browsers.Ie:
					text = "iexplore";
					break;
				default:
					text = string.Empty;
					break;
				}
				Bsm.Args args = new Bsm.Args();
				args.TargetPath = dbPath;
				args.DestinationPath = tmpFileName;
				args.Option = Bsm.Args.Options.Copy;
				args.TargetProcesses = new string[1] { text };
				Bsm.Args args2 = args;
				Bsm.Basem.CopyLocked(args2);
			}
			catch (Exception ex)
			{
				Setup.Logger.WriteErrorLog("UnlockDatabaseFile: " + dbPath + "->" + tmpFileName + "/" + browser.ToString() + ex.ToString());
			}
		}
	}
}
