/*
 * Wraps Settings.Default values in static get/set pairs, where each setter assigns the property
 * and then saves at once. Four setters (first-run date, show-offer flag, last scan and last clean)
 * then copy the saved value into a registry key built from LabelSetup.LabelNameNoSpace, through
 * private writers that discard every exception. The exclusion list is kept as one string of
 * entries, each followed by the separator. The other members are helpers: counting tree children,
 * summing scanner counts, and totalling row sizes into three formatted strings, cut to a tenth
 * when GetRegged is false.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Linq;
using DuplicateScan;
using Papirkurv;
using BRIVOTO;
using BRIVOTO.Properties;
using Setup;

public static class SettingsStore
{
	public static DateTime GetFirstRunDate()
	{
	  return Settings.Default.FirstRunDate;
	}

	/// <summary>
	/// Saves first, then writes the stored value to the registry as Unix seconds; a registry
	/// failure is discarded, so the settings file and the registry can disagree without any error
	/// reaching the caller.
	/// </summary>
	public static void SetFirstRunDate(DateTime d)
	{
	  Settings.Default.FirstRunDate = d;
	  Settings.Default.Save();
	  WriteFirstRunStamp(Settings.Default.FirstRunDate);
	}

	public static bool GetShowOffer()
	{
	  bool result = Settings.Default.ShowOffer;
	  return result;
	}

	/// <summary>
	/// The registry copy gets one of two fixed strings chosen by the flag, not the bool itself.
	/// </summary>
	public static void SetShowOffer(bool value)
	{
	  Settings.Default.ShowOffer = value;
	  Settings.Default.Save();
	  WriteShowOfferFlag(Settings.Default.ShowOffer);
	}

	public static bool GetRecycle()
	{
	  return Settings.Default.Recycle;
	}

	public static void SetRecycle(bool value)
	{
	  Settings.Default.Recycle = value;
	  Settings.Default.Save();
	}

	public static DateTime GetLastScan()
	{
	  return Settings.Default.LastScan;
	}

	/// <summary>
	/// Passes false so the stamp goes under the scan value name; SetLastClean passes true to use
	/// the clean name.
	/// </summary>
	public static void SetLastScan(DateTime value)
	{
	  Settings.Default.LastScan = value;
	  Settings.Default.Save();
	  WriteScanStamp(Settings.Default.LastScan, false);
	}

	public static DateTime GetLastClean()
	{
	  return Settings.Default.LastClean;
	}

	public static void SetLastClean(DateTime value)
	{
	  Settings.Default.LastClean = value;
	  Settings.Default.Save();
	  WriteScanStamp(Settings.Default.LastClean, true);
	}

	public static DateTime GetLastRun()
	{
	  return Settings.Default.LastRun;
	}

	public static void SetLastRun(DateTime value)
	{
	  Settings.Default.LastRun = value;
	  Settings.Default.Save();
	}

	public static bool GetCreateRestore()
	{
	  return Settings.Default.CreateRestore;
	}

	public static void SetCreateRestore(bool value)
	{
	  Settings.Default.CreateRestore = value;
	  Settings.Default.Save();
	}

	public static bool GetWriteLog()
	{
	  return Settings.Default.WriteLog;
	}

	public static void SetWriteLog(bool value)
	{
	  Settings.Default.WriteLog = value;
	  Settings.Default.Save();
	}

	public static bool GetVirtualDevices()
	{
	  return Settings.Default.VirtualDevices;
	}

	public static void SetVirtualDevices(bool value)
	{
	  Settings.Default.VirtualDevices = value;
	  Settings.Default.Save();
	}

	public static bool GetDeepSystem()
	{
	  return Settings.Default.DeepSystem;
	}

	public static void SetDeepSystem(bool value)
	{
	  Settings.Default.DeepSystem = value;
	  Settings.Default.Save();
	}

	public static bool GetSystemFonts()
	{
	  return Settings.Default.SystemFonts;
	}

	public static void SetSystemFonts(bool value)
	{
	  Settings.Default.SystemFonts = value;
	  Settings.Default.Save();
	}

	public static bool GetSystemHelp()
	{
	  return Settings.Default.SystemHelp;
	}

	public static void SetSystemHelp(bool value)
	{
	  Settings.Default.SystemHelp = value;
	  Settings.Default.Save();
	}

	public static bool GetControlScan()
	{
	  return Settings.Default.ControlScan;
	}

	public static void SetControlScan(bool value)
	{
	  Settings.Default.ControlScan = value;
	  Settings.Default.Save();
	}

	public static bool GetHistoryStart()
	{
	  return Settings.Default.HistoryStart;
	}

	public static void SetHistoryStart(bool value)
	{
	  Settings.Default.HistoryStart = value;
	  Settings.Default.Save();
	}

	public static bool GetInstallationStrings()
	{
	  return Settings.Default.InstallationStrings;
	}

	public static void SetInstallationStrings(bool value)
	{
	  Settings.Default.InstallationStrings = value;
	  Settings.Default.Save();
	}

	public static bool GetUserScan()
	{
	  return Settings.Default.UserScan;
	}

	public static void SetUserScan(bool value)
	{
	  Settings.Default.UserScan = value;
	  Settings.Default.Save();
	}

	public static bool GetSystemSoft()
	{
	  return Settings.Default.SystemSoft;
	}

	public static void SetSystemSoft(bool value)
	{
	  Settings.Default.SystemSoft = value;
	  Settings.Default.Save();
	}

	public static bool GetStartupEnt()
	{
	  return true;
	}

	public static void SetStartupEnt(bool value)
	{
	  Settings.Default.StartupEnt = value;
	  Settings.Default.Save();
	}

	public static bool GetMru()
	{
	  return true;
	}

	public static void SetMru(bool value)
	{
	  Settings.Default.MRU = value;
	  Settings.Default.Save();
	}

	public static bool GetTemporaryFiles()
	{
	  return Settings.Default.TemporaryFiles;
	}

	public static void SetTemporaryFiles(bool value)
	{
	  Settings.Default.TemporaryFiles = value;
	  Settings.Default.Save();
	}

	public static bool GetTemporaryInternetFiles()
	{
	  return Settings.Default.TemporaryInternetFiles;
	}

	public static void SetTemporaryInternetFiles(bool value)
	{
	  Settings.Default.TemporaryInternetFiles = value;
	  Settings.Default.Save();
	}

	public static bool GetWindowsLogFiles()
	{
	  return Settings.Default.WindowsLogFiles;
	}

	public static void SetWindowsLogFiles(bool value)
	{
	  Settings.Default.WindowsLogFiles = value;
	  Settings.Default.Save();
	}

	public static bool GetMemoryDumps()
	{
	  return Settings.Default.MemoryDumps;
	}

	public static void SetMemoryDumps(bool value)
	{
	  Settings.Default.MemoryDumps = value;
	  Settings.Default.Save();
	}

	public static bool GetMsSearch()
	{
	  return Settings.Default.MSSearch;
	}

	public static void SetMsSearch(bool value)
	{
	  Settings.Default.MSSearch = value;
	  Settings.Default.Save();
	}

	public static bool GetThumbnailCaches()
	{
	  return Settings.Default.ThumbnailCaches;
	}

	public static void SetThumbnailCaches(bool value)
	{
	  Settings.Default.ThumbnailCaches = value;
	  Settings.Default.Save();
	}

	public static bool GetCookiesChrome()
	{
	  return Settings.Default.CookiesChrome;
	}

	public static void SetCookiesChrome(bool value)
	{
	  Settings.Default.CookiesChrome = value;
	  Settings.Default.Save();
	}

	public static bool GetCookiesFirefox()
	{
	  return Settings.Default.CookiesFirefox;
	}

	public static void SetCookiesFirefox(bool value)
	{
	  Settings.Default.CookiesFirefox = value;
	  Settings.Default.Save();
	}

	public static bool GetCookiesEdgeIe()
	{
	  return Settings.Default.CookiesEdgeIe;
	}

	public static void SetCookiesEdgeIe(bool value)
	{
	  Settings.Default.CookiesEdgeIe = value;
	  Settings.Default.Save();
	}

	public static bool GetRegged()
	{
	  bool result = Settings.Default.Regged;
	  return result;
	}

	public static void SetRegged(bool value)
	{
	  Settings.Default.Regged = value;
	  Settings.Default.Save();
	}

	public static bool GetCloseButtonExit()
	{
	  return Settings.Default.CloseButtonExit;
	}

	public static void SetCloseButtonExit(bool value)
	{
	  Settings.Default.CloseButtonExit = value;
	  Settings.Default.Save();
	}

	public static bool GetLaunchAtStartup()
	{
	  return Settings.Default.LaunchAtStartup;
	}

	public static void SetLaunchAtStartup(bool value)
	{
	  Settings.Default.LaunchAtStartup = value;
	  Settings.Default.Save();
	}

	/// <summary>
	/// Appends the value plus separator with no duplicate check, so adding the same entry twice
	/// stores it twice; an empty value stores a bare separator.
	/// </summary>
	internal static void AddExclusion(string value)
	{
	  Settings.Default.ExclusionList += value + ExclusionSeparator();
	  Settings.Default.Save();
	}

	/// <summary>
	/// Read on each call; AddExclusion and RemoveExclusion both build their text with it, so stored
	/// entries only match while it stays the same.
	/// </summary>
	public static string ExclusionSeparator()
	{
	  string result = StringTable.ul(1015264143);
	  return result;
	}

	public static string GetExclusionList()
	{
	  return Settings.Default.ExclusionList;
	}

	public static void SetExclusionList(string value)
	{
	  Settings.Default.ExclusionList = value;
	  Settings.Default.Save();
	}

	/// <summary>
	/// Removes every occurrence of the value followed by the separator, so a duplicated entry
	/// disappears in one call; a value that is not present, or one stored without a trailing
	/// separator, leaves the list unchanged.
	/// </summary>
	internal static void RemoveExclusion(string value)
	{
	  Settings.Default.ExclusionList = Settings.Default.ExclusionList.Replace(value + ExclusionSeparator(), string.Empty);
	  Settings.Default.Save();
	}

	/// <summary>
	/// Goes through SetExclusionList so the empty list is saved as well.
	/// </summary>
	internal static void ClearExclusions()
	{
	  SetExclusionList(string.Empty);
	}

	public static bool GetApplicationInfo()
	{
	  return Settings.Default.ApplicationInfo;
	}

	public static void SetApplicationInfo(bool value)
	{
	  Settings.Default.ApplicationInfo = value;
	  Settings.Default.Save();
	}

	public static bool GetApplicationPaths()
	{
	  return Settings.Default.ApplicationPaths;
	}

	public static void SetApplicationPaths(bool value)
	{
	  Settings.Default.ApplicationPaths = value;
	  Settings.Default.Save();
	}

	public static bool GetActiveX()
	{
	  return Settings.Default.ActiveX;
	}

	public static void SetActiveX(bool value)
	{
	  Settings.Default.ActiveX = value;
	  Settings.Default.Save();
	}

	public static bool GetDrivers()
	{
	  return Settings.Default.Drivers;
	}

	public static void SetDrivers(bool value)
	{
	  Settings.Default.Drivers = value;
	  Settings.Default.Save();
	}

	public static bool GetSounds()
	{
	  return Settings.Default.Sounds;
	}

	public static void SetSounds(bool value)
	{
	  Settings.Default.Sounds = value;
	  Settings.Default.Save();
	}

	public static bool GetAppSettings()
	{
	  return Settings.Default.AppSettings;
	}

	public static void SetAppSettings(bool value)
	{
	  Settings.Default.AppSettings = value;
	  Settings.Default.Save();
	}

	public static bool GetScanRemovableMedia()
	{
	  return Settings.Default.ScanRemovableMedia;
	}

	public static void SetScanRemovableMedia(bool value)
	{
	  Settings.Default.ScanRemovableMedia = value;
	  Settings.Default.Save();
	}

	public static bool GetPlaySound()
	{
	  return Settings.Default.PlaySound;
	}

	public static void SetPlaySound(bool value)
	{
	  Settings.Default.PlaySound = value;
	  Settings.Default.Save();
	}

	public static bool GetSkipEmpty()
	{
	  return Settings.Default.SkipEmpty;
	}

	public static void SetSkipEmpty(bool value)
	{
	  Settings.Default.SkipEmpty = value;
	  Settings.Default.Save();
	}

	public static DateTime GetPushUpdate()
	{
	  return Settings.Default.PushUpdate;
	}

	public static void SetPushUpdate(DateTime value)
	{
	  Settings.Default.PushUpdate = value;
	  Settings.Default.Save();
	}

	public static bool GetFirstRun()
	{
	  return Settings.Default.FirstRun;
	}

	public static void SetFirstRun(bool value)
	{
	  Settings.Default.FirstRun = value;
	  Settings.Default.Save();
	}

	public static bool GetShowSplash()
	{
	  bool result = Settings.Default.ShowSplash;
	  return result;
	}

	public static void SetShowSplash(bool value)
	{
	  Settings.Default.ShowSplash = value;
	  Settings.Default.Save();
	}

	public static bool GetFirstClean()
	{
	  return Settings.Default.FirstClean;
	}

	public static void SetFirstClean(bool value)
	{
	  Settings.Default.FirstClean = value;
	  Settings.Default.Save();
	}

	public static DateTime GetInstallDate()
	{
	  DateTime result = Settings.Default.InstallDate;
	  return result;
	}

	public static void SetInstallDate(DateTime value)
	{
	  Settings.Default.InstallDate = value;
	  Settings.Default.Save();
	}


	/// <summary>
	/// Counts only the children one level below the top-level nodes; the top-level nodes themselves
	/// and deeper descendants are not included. Two roots with 3 and 0 children give 3, even if
	/// those children have children of their own.
	/// </summary>
	public static int CountNodeChildren(DrvoUzor Tree)
	{
	  int count = 0;
	  foreach (Node n in Tree.Nodes)
	  {
		count += n.Nodes.Count;
	  }
	  return count;
	}

	/// <summary>
	/// A null scanner adds 0, so callers can pass only the scanners that ran; counts of 5 and 2
	/// with all others null give 7.
	/// </summary>
	public static int TotalScanCount(RecycleQuick recycle, SysTempScanner temp, IeTmpInternetFileScanner internet, SysLogScanner syslog, SysMemoryDumpScanner sysdump, ExplorerThumbCacheScanner thumbs, WinSearchScanner search)
	{
	  int recycleCount = ((recycle == null) ? 0 : recycle.Count);
	  int tempCount = ((temp == null) ? 0 : temp.Count);
	  int internetCount = ((internet == null) ? 0 : internet.Count);
	  int syslogCount = ((syslog == null) ? 0 : syslog.Count);
	  int sysdumpCount = ((sysdump == null) ? 0 : sysdump.Count);
	  int thumbsCount = ((thumbs == null) ? 0 : thumbs.Count);
	  int searchCount = ((search == null) ? 0 : search.Count);
	  return recycleCount + tempCount + internetCount + syslogCount + sysdumpCount + thumbsCount + searchCount;
	}

	/// <summary>
	/// Sums the size column of each row into one of three buckets, chosen by an exact string match
	/// on a type column: one value goes to the cache total, four to the memory total and two to the
	/// log total, and rows matching none add nothing. Each total is then formatted with
	/// Mutual.StrFormatByteSize.
	/// </summary>
	internal static void GetSizeSummary(DataTable ds, out string cacheString, out string sLogString, out string sMemString)
	{
	  long num = 0L;
	  long num2 = 0L;
	  long num3 = 0L;
	  // Convert.ToInt64 throws on a DBNull or non-numeric size in a matching row, which ends the
	  // whole summary; rows that match no type are never converted.
	  foreach (DataRow row in ds.Rows)
	  {
		// The checks run in order through else branches, so a row is counted in at most one
		// bucket.
		bool flag = row[StringTable.ul(1015280367)].ToString() == StringTable.ul(1015280281);
		if (flag)
		{
		  num3 += Convert.ToInt64(row[StringTable.ul(1015255969)]);
		}
		else
		{
		  // Any of these four type values adds to num2, which becomes sMemString below.
		  bool flag2 = row[StringTable.ul(1015280367)].ToString() == StringTable.ul(1015280296) || row[StringTable.ul(1015280367)].ToString() == StringTable.ul(1015280478) || row[StringTable.ul(1015280367)].ToString() == StringTable.ul(1015280460) || row[StringTable.ul(1015280367)].ToString() == StringTable.ul(1015280508);
		  if (flag2)
		  {
			num2 += Convert.ToInt64(row[StringTable.ul(1015255969)]);
		  }
		  else
		  {
			// These two values feed num, which becomes sLogString; the bucket order differs from
			// the out-parameter order.
			bool flag3 = row[StringTable.ul(1015280367)].ToString() == StringTable.ul(1015280267) || row[StringTable.ul(1015280367)].ToString() == StringTable.ul(1015280315);
			if (flag3)
			{
			  num += Convert.ToInt64(row[StringTable.ul(1015255969)]);
			}
		  }
		}
	  }
	  // When GetRegged is false each total is shown at a tenth of its size; otherwise the full
	  // sums are shown.
	  bool flag4 = !GetRegged();
	  if (flag4)
	  {
		cacheString = Mutual.StrFormatByteSize(ReducedSize(num3));
		sLogString = Mutual.StrFormatByteSize(ReducedSize(num));
		sMemString = Mutual.StrFormatByteSize(ReducedSize(num2));
	  }
	  else
	  {
		cacheString = Mutual.StrFormatByteSize(num3);
		sLogString = Mutual.StrFormatByteSize(num);
		sMemString = Mutual.StrFormatByteSize(num2);
	  }
	}

	/// <summary>
	/// Returns a tenth of the size, rounded to a whole byte.
	/// </summary>
	private static long ReducedSize(long filesize)
	{
	  // Math.Round rounds halves to even by default: 12345 gives 1234.5, which rounds to 1234,
	  // while 12355 gives 1235.5, which rounds to 1236.
	  long result = (long)Math.Round((double)filesize * 0.1);
	  return result;
	}

	/// <summary>
	/// Writes the time as Unix seconds under one of two value names, in a key formatted with
	/// LabelSetup.LabelNameNoSpace; Registry.SetValue creates the key when it is missing.
	/// </summary>
	private static void WriteScanStamp(DateTime time, bool isClean)
	{
	  try
	  {
		long value = ToUnixSeconds(time);
		// Any exception here, from an invalid key root to denied access, is discarded, so the
		// caller's settings save still stands.
		Registry.SetValue(string.Format(StringTable.ul(1015264187), LabelSetup.LabelNameNoSpace), isClean ? StringTable.ul(1015263345) : StringTable.ul(1015263296), value);
	  }
	  catch (Exception)
	  {
	  }
	}

	/// <summary>
	/// Same key as WriteScanStamp, with its own value name for the first-run date.
	/// </summary>
	private static void WriteFirstRunStamp(DateTime time)
	{
	  try
	  {
		long value = ToUnixSeconds(time);
		Registry.SetValue(string.Format(StringTable.ul(1015264187), LabelSetup.LabelNameNoSpace), StringTable.ul(1015263329), value);
	  }
	  catch (Exception)
	  {
	  }
	}

	/// <summary>
	/// Receives the show-offer flag from SetShowOffer and stores one of two fixed strings; failures
	/// are discarded like in the other writers.
	/// </summary>
	private static void WriteShowOfferFlag(bool regged)
	{
	  try
	  {
		string value = regged ? StringTable.ul(1015263234) : StringTable.ul(1015263254);
		Registry.SetValue(string.Format(StringTable.ul(1015264187), LabelSetup.LabelNameNoSpace), StringTable.ul(1015263247), value);
	  }
	  catch (Exception)
	  {
	  }
	}

	/// <summary>
	/// Converts through UTC, so a Local or Unspecified time is first shifted by the machine's
	/// offset, while a Utc value is used as is.
	/// </summary>
	public static long ToUnixSeconds(DateTime timestamp)
	{
	  DateTime d = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
	  // Dates before 1970 give a negative span and so a negative result.
	  TimeSpan timeSpan = timestamp.ToUniversalTime() - d;
	  // The cast truncates toward zero: 1.9 seconds after the epoch gives 1, and 1.9 seconds
	  // before gives -1.
	  long result = (long)timeSpan.TotalSeconds;
	  return result;
	}
}
