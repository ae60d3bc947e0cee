/*
 * Walks fixed drives or a chosen folder to gather files as FileEntry candidates for cleaning, and
 * also deletes crash dumps in the temp folder and the contents of the Internet cache. Scan and
 * ScanFolder reset the shared mFileList, then recurse through one of the two ProcessFiles
 * overloads. Those overloads read each folder through the FindFirstFile/FindNextFile/FindClose
 * trio in NativeMethods and apply cancellation, reparse-point, path-length and exclusion filters
 * before adding an entry. Handlers registered through the Add/Remove methods run synchronously on
 * the scanning thread as files are processed, listed or added. NativeMethods calls kernel32 on
 * Windows NT and otherwise emulates the same handle-based search with System.IO enumerators, while
 * FindCandidateFiles, GetTempFiles and GetSpecificJunk build their own lists with Directory APIs
 * and leave mFileList alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

/// <summary>
/// Holds one result list at a time: each Scan or ScanFolder call replaces mFileList, so results of
/// an earlier scan must be read through GetFiles before the next scan starts.
/// </summary>
public sealed class DiskFileScanner
{
    #region public properties

    // raised when a file is added to the remove list
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private FileAddedHandler m_FileAdded;

    // raised when a file is found during a folder scan
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private FileDiscoveredHandler m_FileListed;

    // raised when a file is being processed
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private FileScanningHandler m_FileProcess;

    /// <summary>
    /// The total that FormatSize formats; only SetTotalSize writes it, so it stays zero until a
    /// caller stores a value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long mBytesPending;

    /// <summary>
    /// Stored and returned through SetMaxDepth and GetMaxDepth; Scan and ScanFolder pass their own
    /// starting depth of -1 to ProcessFiles instead.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int mMaxDepth;

    /// <summary>
    /// Replaced with a fresh list at the start of each Scan and ScanFolder and filled by
    /// ProcessFiles; GetFiles hands out this same instance, not a copy.
    /// </summary>
    private List<FileEntry> mFileList = new List<FileEntry>();
    public List<FileEntry> allFiles = new List<FileEntry>();

    #endregion

    public DiskFileScanner()
    {
    }

    #region Class events

    /// <summary>
    /// Adds a handler without a lock: it combines the delegate read earlier and swaps the result in
    /// only if the field still holds that value, retrying when another thread changed the field in
    /// between, so concurrent adds and removes are not lost.
    /// </summary>
    public void AddFileAdded(FileAddedHandler e)
    {
        FileAddedHandler current = this.m_FileAdded;
        FileAddedHandler previous;
        do
        {
            previous = current;
            FileAddedHandler updated = (FileAddedHandler)Delegate.Combine(previous, e);
            // CompareExchange returns the value it found in the field; when that equals previous,
            // the swap took place and the loop ends.
            current = Interlocked.CompareExchange(ref this.m_FileAdded, updated, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Uses the same compare-and-swap retry as AddFileAdded; removing a handler that was never
    /// added leaves the invocation list unchanged.
    /// </summary>
    public void RemoveFileAdded(FileAddedHandler e)
    {
        FileAddedHandler current = this.m_FileAdded;
        FileAddedHandler previous;
        do
        {
            previous = current;
            FileAddedHandler updated = (FileAddedHandler)Delegate.Remove(previous, e);
            current = Interlocked.CompareExchange(ref this.m_FileAdded, updated, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Subscribers receive every file ScanFolder finds under the path-length limit, before the
    /// deletability and exclusion checks are made.
    /// </summary>
    public void AddFileDiscovered(FileDiscoveredHandler e)
    {
        FileDiscoveredHandler current = this.m_FileListed;
        FileDiscoveredHandler previous;
        do
        {
            previous = current;
            FileDiscoveredHandler updated = (FileDiscoveredHandler)Delegate.Combine(previous, e);
            current = Interlocked.CompareExchange(ref this.m_FileListed, updated, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveFileDiscovered(FileDiscoveredHandler e)
    {
        FileDiscoveredHandler current = this.m_FileListed;
        FileDiscoveredHandler previous;
        do
        {
            previous = current;
            FileDiscoveredHandler updated = (FileDiscoveredHandler)Delegate.Remove(previous, e);
            current = Interlocked.CompareExchange(ref this.m_FileListed, updated, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Subscribers receive the full path of each file Scan is about to test, after the exclusion
    /// lists are applied but before the deletability and length checks.
    /// </summary>
    public void AddFileScanning(FileScanningHandler e)
    {
        FileScanningHandler current = this.m_FileProcess;
        FileScanningHandler previous;
        do
        {
            previous = current;
            FileScanningHandler updated = (FileScanningHandler)Delegate.Combine(previous, e);
            current = Interlocked.CompareExchange(ref this.m_FileProcess, updated, previous);
        } while (!ReferenceEquals(current, previous));
    }

    public void RemoveFileScanning(FileScanningHandler e)
    {
        FileScanningHandler current = this.m_FileProcess;
        FileScanningHandler previous;
        do
        {
            previous = current;
            FileScanningHandler updated = (FileScanningHandler)Delegate.Remove(previous, e);
            current = Interlocked.CompareExchange(ref this.m_FileProcess, updated, previous);
        } while (!ReferenceEquals(current, previous));
    }

    #endregion

    #region Class properties

    // Total number of bytes marked for deletion

    public long GetTotalSize()
    {
        return mBytesPending;
    }

    public void SetTotalSize(long value)
    {
        mBytesPending = value;
    }

    public int GetMaxDepth()
    {
        return mMaxDepth;
    }

    public void SetMaxDepth(int value)
    {
        mMaxDepth = value;
    }

    #endregion

    #region Class methods

    /// <summary>
    /// Rebuilds mFileList from every fixed drive when folder is null, or from that one folder
    /// otherwise. A file is kept only if PathFilter allows deletion and ExceedsThreshold finds its
    /// FileEntry name longer than maxfileLen. worker must not be null, since ProcessFiles reads its
    /// CancellationPending for every entry.
    /// </summary>
    public void Scan(int maxfileLen, string folder, BackgroundWorker worker, List<string> exDirNames, List<string> exFileNames, List<string> exFileTypes)
    {
        this.mFileList = new List<FileEntry>();

        List<string> drives = new List<string>();
        if (folder == null)
        {
            drives = GetFixedDrives();
        }
        else
        {
            drives.Add(folder);
        }
        long length = 0L;
        foreach (string path in drives)
        {
            int num;
            int num2;
            // A depth of -1 never reaches zero as it is decremented, so every subdirectory level
            // is visited.
            length = this.ProcessFiles(path, -1, out num, out num2, maxfileLen, worker, exDirNames, exFileNames, exFileTypes);
        }

        // The sort runs after all drives are done, so FileAdded subscribers see files in discovery
        // order while GetFiles returns them smallest first.
        this.mFileList.Sort(new Comparison<FileEntry>(CompareFilelengths));
    }

    /// <summary>
    /// Lists currentDir and, while depth is not zero, recurses into subdirectories with depth - 1.
    /// It returns the summed bytes of the files added here and below; fileCount counts those files
    /// and dirCount counts every subdirectory entry seen, including those not entered at depth 0.
    /// For example, depth 1 processes the files of currentDir and of its direct children, but not
    /// those of its grandchildren.
    /// </summary>
    private long ProcessFiles(string currentDir, int depth, out int fileCount, out int dirCount, int maxfileLen, BackgroundWorker worker, List<string> exDirNames, List<string> exFileNames, List<string> exFileTypes)
    {
        // -1 is the handle value FindFirstFile returns when a search cannot start.
        IntPtr intPtr = new IntPtr(-1);
        long num = 0L;
        fileCount = 0;
        dirCount = 0;
        NativeMethods.FindData win32FindData;
        // The pattern is the folder joined with "*" and preceded by a StringTable string; the
        // non-Windows path in NativeMethods strips that string's length off again before it
        // resolves the folder.
        IntPtr findHandle = NativeMethods.FindFirstFile(StringTable.ul(1015273287) + Path.Combine(currentDir, "*"), out win32FindData);
        if (findHandle == intPtr)
        {
            // A folder that cannot be opened adds zero bytes and needs no FindClose.
            return num;
        }

        // In this do-while loop each continue jumps to the loop condition, so FindNextFile still
        // moves to the next entry; the first entry is the one FindFirstFile already filled in.
        do
        {
            bool flag2 = worker.CancellationPending;
            if (flag2)
            {
                break;
            }
            // Reparse points such as junctions and symbolic links are skipped, so the recursion
            // does not follow links into other trees or back into a parent.
            bool flag3 = (win32FindData.Attributes & FileAttributes.ReparsePoint) != 0;
            if (flag3)
            {
                continue;
            }
            // These two checks test currentDir itself, not the entry, so every entry of a DRM or
            // excluded folder is skipped one by one; exDirNames must hold full paths spelled as
            // Path.Combine builds them, and they are matched case-sensitively.
            bool flag4 = PathFilter.IsDrm(currentDir);
            if (flag4)
            {
                continue;
            }
            if (exDirNames != null && exDirNames.Contains(currentDir))
            {
                continue;
            }
            bool flag5 = (win32FindData.Attributes & FileAttributes.Directory) != 0;
            if (flag5)
            {
                // The . and .. entries name the folder itself and its parent; recursing into them
                // would loop.
                bool flag6 = win32FindData.FileName != "." && win32FindData.FileName != "..";
                if (flag6)
                {
                    dirCount++;
                    string text = Path.Combine(currentDir, win32FindData.FileName);
                    bool flag7 = depth != 0;
                    if (flag7)
                    {
                        int num2;
                        int num3;
                        num += this.ProcessFiles(text, depth - 1, out num2, out num3, maxfileLen, worker, exDirNames, exFileNames, exFileTypes);
                        dirCount += num3;
                        fileCount += num2;
                    }
                }
            }
            else
            {
                string path = Path.Combine(currentDir, win32FindData.FileName);
                // Full paths of 248 characters or more are skipped before any other file API sees
                // them.
                bool flag8 = path.Length >= 248;
                if (flag8)
                {
                    continue;
                }
                // exFileNames is compared with the full path and exFileTypes with the extension
                // including its dot, such as ".log"; both comparisons are exact and
                // case-sensitive.
                bool flag9 = exFileNames != null && this.exFoundFile(exFileNames, path);
                if (flag9)
                {
                    continue;
                }
                bool flag10 = exFileTypes != null && this.exFoundFile(exFileTypes, Path.GetExtension(path));
                if (flag10)
                {
                    continue;
                }
                // The size arrives as two 32-bit halves; for example FileSizeHigh 1 and
                // FileSizeLow 5 give 4294967296 + 5 = 4294967301 bytes.
                long fileSize = win32FindData.FileSizeLow + win32FindData.FileSizeHigh * 4294967296L;
                bool flag11 = this.m_FileProcess != null;
                if (flag11)
                {
                    // Runs on the scanning thread, so a slow handler slows the whole scan.
                    this.m_FileProcess(path);
                }
                FileEntry removeFile = null;
                try
                {
                    // The && short-circuits, so ExceedsThreshold builds a FileEntry only for
                    // deletable files. An exception from either call drops just this file, and one
                    // thrown by a FileAdded handler is also swallowed after the file was already
                    // counted and listed.
                    bool flag12 = PathFilter.CanFileBeDeleted(path) && ExceedsThreshold(maxfileLen, path, out removeFile) != null;
                    if (flag12)
                    {
                        fileCount++;
                        num += fileSize;
                        this.mFileList.Add(removeFile);
                        bool flag13 = m_FileAdded != null;
                        if (flag13)
                        {
                            this.m_FileAdded(removeFile);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        } while (NativeMethods.FindNextFile(findHandle, out win32FindData) && !worker.CancellationPending);

        // Reached after the last entry, a break or cancellation, so each opened search handle is
        // closed exactly once.
        NativeMethods.FindClose(findHandle);
        return num;
    }

    /// <summary>
    /// Returns the live list, so changes a caller makes show up in later GetFileCount and
    /// SumFileSizes calls until the next scan replaces the list.
    /// </summary>
    public List<FileEntry> GetFiles()
    {
        List<FileEntry> result = this.mFileList;
        return result;
    }

    public int GetFileCount()
    {
        int num = this.mFileList.Count;
        return num;
    }

    /// <summary>
    /// Adds up FileEntry.FileSize over the current list; an empty list gives 0.
    /// </summary>
    public long SumFileSizes()
    {
        long num = 0L;
        foreach (FileEntry removeFile in this.mFileList)
        {
            num += removeFile.FileSize;
        }
        long result = num;
        return result;
    }

    // Returns true if the system attribute is on.
    private static bool FileHasSystemAttributesx(string f)
    {
        // File.GetAttributes throws if the path no longer exists, so callers get an exception
        // rather than false.
        bool flag = (File.GetAttributes(f) & FileAttributes.System) == FileAttributes.System;
        bool result = flag;
        return result;
    }

    // Returns true if the hidden attribute is on.
    private static bool FileHasHiddenAttribute(string f)
    {
        bool flag = (File.GetAttributes(f) & FileAttributes.Hidden) == FileAttributes.Hidden;
        bool result = flag;
        return result;
    }

    // Attempt to add a file to the remove list.

    private static FileEntry ExceedsThreshold(int maxfileLen, string fName, out FileEntry fInfo)
    {
        // fInfo always receives the new entry, while the return value is that same entry only when
        // its FileName is longer than maxfileLen, and null otherwise. With maxfileLen 100, a
        // 120-character FileName is returned and a 100-character one is not.
        FileEntry fInfo2 = new FileEntry(fName);
        fInfo = fInfo2;
        FileEntry result;
        if (fInfo2.FileName.Length <= maxfileLen)
        {
            result = null;
        }
        else
        {
            result = fInfo2;
        }
        return result;
    }

    // Return a list of drives that have fixed media.

    public static List<string> GetFixedDrives()
    {
        List<string> list = new List<string>();
        DriveInfo[] drives = DriveInfo.GetDrives();
        foreach (DriveInfo driveInfo in drives)
        {
            bool flag = driveInfo.DriveType == DriveType.Fixed;
            if (flag)
            {
                // DriveInfo.Name is the root, such as C:\, which Scan then uses as a starting
                // folder.
                list.Add(driveInfo.Name);
            }
        }
        List<string> result = list;
        return result;
    }

    /// <summary>
    /// Orders entries by FileSize in ascending order; used by both Scan and FindCandidateFiles.
    /// </summary>
    private static int CompareFilelengths(FileEntry x, FileEntry y)
    {
        return x.FileSize.CompareTo(y.FileSize);
    }

    /// <summary>
    /// Returns true only if the whole subtree under myDir can be listed; any exception, such as one
    /// denied subfolder deep below, gives false. The full recursive walk makes this check as costly
    /// as listing the tree.
    /// </summary>
    public bool IsAccessible(string myDir)
    {
        try
        {
            Directory.GetDirectories(myDir, "*", SearchOption.AllDirectories);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Replaces mFileList with every deletable, non-excluded file under currentDir at any depth and
    /// returns that list unsorted, in discovery order. Unlike Scan, it applies no name-length
    /// threshold and also raises FileDiscovered for files that are later filtered out.
    /// </summary>
    public List<FileEntry> ScanFolder(BackgroundWorker worker, string currentDir, List<string> exDirNames, List<string> exFileNames, List<string> exFileTypes)
    {
        this.mFileList = new List<FileEntry>();
        int depth = -1; int fileCount; int dirCount;
        long length = this.ProcessFiles(currentDir, depth, out fileCount, out dirCount, worker, exDirNames, exFileNames, exFileTypes);
        return this.mFileList;
    }

    /// <summary>
    /// Differs from the other overload in where the folder filters apply: exDirNames is matched
    /// against each child folder's full path, so an excluded folder is never entered while its
    /// parent's files are still read. IsDrm still tests currentDir, so inside a DRM folder the
    /// files are processed but subfolders are not entered.
    /// </summary>
    private long ProcessFiles(string currentDir, int depth, out int fileCount, out int dirCount, BackgroundWorker worker, List<string> exDirNames, List<string> exFileNames, List<string> exFileTypes)
    {
        IntPtr intPtr = new IntPtr(-1);
        long num = 0L;
        fileCount = 0;
        dirCount = 0;
        NativeMethods.FindData win32FindData;
        IntPtr findHandle = NativeMethods.FindFirstFile(StringTable.ul(1015273287) + Path.Combine(currentDir, "*"), out win32FindData);
        if (findHandle == intPtr)
        {
            return num;
        }

        do
        {
            bool flag2 = worker.CancellationPending;
            if (flag2)
            {
                break;
            }
            bool flag3 = (win32FindData.Attributes & FileAttributes.ReparsePoint) != 0;
            if (flag3)
            {
                continue;
            }
            bool flag4 = (win32FindData.Attributes & FileAttributes.Directory) != 0;
            if (flag4)
            {
                bool flag5 = PathFilter.IsDrm(currentDir);
                if (flag5)
                {
                    continue;
                }
                bool flag6 = exDirNames != null && exDirNames.Contains(Path.Combine(currentDir, win32FindData.FileName));
                if (flag6)
                {
                    continue;
                }
                bool flag7 = win32FindData.FileName != "." && win32FindData.FileName != "..";
                if (flag7)
                {
                    dirCount++;
                    string text = Path.Combine(currentDir, win32FindData.FileName);
                    if (depth != 0)
                    {
                        int num2;
                        int num3;
                        num += this.ProcessFiles(text, depth - 1, out num2, out num3, worker, exDirNames, exFileNames, exFileTypes);
                        dirCount += num3;
                        fileCount += num2;
                    }
                }
            }
            else
            {
                string path = Path.Combine(currentDir, win32FindData.FileName);
                bool flag8 = path.Length >= 248;
                if (flag8)
                {
                    continue;
                }
                // The entry is built and reported to FileDiscovered before the deletability and
                // exclusion checks, so subscribers also see files that are not added.
                FileEntry removeFile = new FileEntry(path);
                bool flag9 = this.m_FileListed != null;
                if (flag9)
                {
                    this.m_FileListed(removeFile);
                }
                bool flag10 = !PathFilter.CanFileBeDeleted(path);
                if (flag10)
                {
                    continue;
                }
                bool flag11 = exFileNames != null && this.exFoundFile(exFileNames, path);
                if (flag11)
                {
                    continue;
                }
                bool flag12 = exFileTypes != null && this.exFoundFile(exFileTypes, Path.GetExtension(path));
                if (flag12)
                {
                    continue;
                }
                // Combines the two size halves the same way as the other overload, for example
                // high 1 and low 5 giving 4294967301.
                long num4 = win32FindData.FileSizeLow + win32FindData.FileSizeHigh * 4294967296L;
                fileCount++;
                num += num4;
                this.mFileList.Add(removeFile);
                bool flag13 = m_FileAdded != null;
                if (flag13)
                {
                    this.m_FileAdded(removeFile);
                }
            }
        } while (NativeMethods.FindNextFile(findHandle, out win32FindData) && !worker.CancellationPending);

        NativeMethods.FindClose(findHandle);
        return num;
    }

    /// <summary>
    /// Compares fName with each item by ordinal, case-sensitive equality; a null list yields false.
    /// </summary>
    private bool exFoundFile(List<string> exList, string fName)
    {
        bool result = exList != null && exList.Any((string e) => { return e == fName; });
        return result;
    }

    /// <summary>
    /// For each fixed drive, gathers root files whose names end in one of the listed suffixes, and
    /// for each top-level folder that IsAccessible accepts, the matching non-hidden files anywhere
    /// below it. Root files are kept even when hidden. Only entries whose FileEntry.FileName is
    /// longer than 104 characters are returned, sorted by ascending size. An unreadable drive root
    /// throws to the caller.
    /// </summary>
    public List<FileEntry> FindCandidateFiles()
    {
        List<FileEntry> results = new List<FileEntry>();

        List<string> tmp = new List<string>();
        List<string> drives = GetFixedDrives();

        foreach (string boot_drive in drives)
        {
            string[] dirsLevel1 = Directory.GetDirectories(boot_drive);
            string[] filesLevel1 = Directory.GetFiles(boot_drive);
            foreach (string f in filesLevel1)
            {
                // EndsWith here is culture-sensitive and case-sensitive, so a name ending in
                // ".TMP" does not match ".tmp".
                bool exclude = f.EndsWith(".bar") || f.EndsWith(".?!?") || f.EndsWith(".aaa") || f.EndsWith(".$$$") || f.EndsWith(".&&&") || f.EndsWith(".###") || f.EndsWith(".@@@") || f.EndsWith(".bak1") || f.EndsWith(".bak2") || f.EndsWith(".bak3") || f.EndsWith(".old1") || f.EndsWith(".old2") || f.EndsWith(".old3") || f.EndsWith(".tmp") || f.EndsWith(".tmp1") || f.EndsWith(".tmp2") || f.EndsWith(".tmp3") || f.EndsWith(".temp") || f.EndsWith(".temp1") || f.EndsWith(".temp2") || f.EndsWith(".temp3") || f.EndsWith(".--e") || f.EndsWith(".--t") || f.EndsWith(".--f") || f.EndsWith(".!!c") || f.EndsWith(".!!o") || f.EndsWith(".!!p") || f.EndsWith(".cata") || f.EndsWith(".catr") || f.EndsWith(".catt") || f.EndsWith(".backup") || f.EndsWith(".backup1") || f.EndsWith(".backup2") || f.EndsWith(".backup3") || f.EndsWith(".bakup") || f.EndsWith(".cache") || f.EndsWith(".cach1") || f.EndsWith(".cach2");
                if (exclude)
                {
                    tmp.Add(f);
                }
            }

            foreach (string d in dirsLevel1)
            {
                // IsAccessible has already walked this subtree; a single unreadable folder
                // anywhere below excludes the whole top-level folder.
                var res = IsAccessible(d);
                if (res)
                {
                    string[] dirsLevel2 = Directory.GetDirectories(d, "*", SearchOption.AllDirectories);
                    string[] filesLevel2 = Directory.GetFiles(d, "*", SearchOption.AllDirectories);
                    GetDesktopJunk();
                    foreach (string f in filesLevel2)
                    {
                        bool exclude2 = f.EndsWith(".bar") || f.EndsWith(".?!?") || f.EndsWith(".aaa") || f.EndsWith(".$$$") || f.EndsWith(".&&&") || f.EndsWith(".###") || f.EndsWith(".@@@") || f.EndsWith(".bak1") || f.EndsWith(".bak2") || f.EndsWith(".bak3") || f.EndsWith(".old1") || f.EndsWith(".old2") || f.EndsWith(".old3") || f.EndsWith(".tmp") || f.EndsWith(".tmp1") || f.EndsWith(".tmp2") || f.EndsWith(".tmp3") || f.EndsWith(".temp") || f.EndsWith(".temp1") || f.EndsWith(".temp2") || f.EndsWith(".temp3") || f.EndsWith(".--e") || f.EndsWith(".--t") || f.EndsWith(".--f") || f.EndsWith(".!!c") || f.EndsWith(".!!o") || f.EndsWith(".!!p") || f.EndsWith(".cata") || f.EndsWith(".catr") || f.EndsWith(".catt") || f.EndsWith(".backup") || f.EndsWith(".backup1") || f.EndsWith(".backup2") || f.EndsWith(".backup3") || f.EndsWith(".bakup") || f.EndsWith(".cache") || f.EndsWith(".cach1") || f.EndsWith(".cach2");
                        if (exclude2)
                        {
                            // Hidden files are left out; a file removed since the listing makes
                            // File.GetAttributes throw to the caller.
                            bool isHidden = FileHasHiddenAttribute(f);
                            bool IsSystem = FileHasSystemAttributesx(f);
                            FileAttributes attributes = File.GetAttributes(f);
                            if (!isHidden)
                            {
                                tmp.Add(f);
                            }
                        }
                    }
                }
            }
        }

        foreach (string tmpFileName in tmp)
        {
            // FileInfo.Length throws FileNotFoundException if the file vanished after it was
            // listed.
            FileInfo fileInfo = new FileInfo(tmpFileName);
            long fileLength = fileInfo.Length;

            FileEntry r = new FileEntry(tmpFileName);

            // Names of 104 characters or fewer are dropped; names of 105 or more are kept.
            if (r.FileName.Length > 104)
            {
                results.Add(r);
            }
        }

        results.Sort(new Comparison<FileEntry>(CompareFilelengths));

        return results;
    }

    /// <summary>
    /// Deletes every .dmp file in the temp folder and all its subfolders. The listing comes first,
    /// so an unreadable subfolder throws before anything is deleted; after that, each failed delete
    /// is written to the console and the loop moves on.
    /// </summary>
    public void DeleteTempFiles()
    {
        string appDataPath = Path.GetTempPath();
        string[] files = Directory.GetFiles(appDataPath, "*.dmp", SearchOption.AllDirectories);

        foreach (string file in files)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(file);
                fileInfo.Delete();
            }
            catch (Exception e)
            {
                Console.WriteLine("Could not delete {0}. Error: {1}", file, e.Message);
            }
        }
    }

    /// <summary>
    /// Lists .dmp files without deleting them: first those directly in the temp folder, then those
    /// directly in each subfolder at any depth, so each level is covered once. A subfolder whose
    /// listing fails is skipped after a console message, while a failure to list the subfolders at
    /// all throws to the caller.
    /// </summary>
    public List<FileEntry> GetTempFiles()
    {
        List<FileEntry> results = new List<FileEntry>();
        string appDataPath = Path.GetTempPath();
        string[] files = Directory.GetFiles(appDataPath, "*.dmp", SearchOption.TopDirectoryOnly);

        foreach (string file in files)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(file);
                FileEntry r = new FileEntry(file);
                results.Add(r);
            }
            catch (Exception e)
            {
                Console.WriteLine("Could not delete {0}. Error: {1}", file, e.Message);
            }
        }

        string[] accLevel1 = Directory.GetDirectories(appDataPath, "*", SearchOption.AllDirectories);

        foreach (string sd in accLevel1)
        {
            try
            {
                string[] files2 = Directory.GetFiles(sd, "*.dmp", SearchOption.TopDirectoryOnly);
                foreach (var file in files2)
                {
                    if (file != Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles))
                    {
                        try
                        {
                            FileInfo fileInfo = new FileInfo(file);
                            FileEntry r = new FileEntry(file);
                            results.Add(r);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Could not delete {0}. Error: {1}", file, e.Message);
                        }
                    }
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Getting ACT path :");
            }
        }
        return results;
    }

    /// <summary>
    /// Deletes the files at the top of the Internet cache folder, then each subfolder with its
    /// contents; each failure is written to the console and the remaining items are still tried.
    /// </summary>
    public void ClearInternetCache()
    {
        string IEcachePath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
        DirectoryInfo di = new DirectoryInfo(IEcachePath);
        foreach (FileInfo file in di.GetFiles())
        {
            try
            {
                file.Delete();
            }
            catch (Exception e)
            {
                Console.WriteLine("Could not delete {0}. Error: {1}", file.FullName, e.Message);
            }
        }
        foreach (DirectoryInfo subDirectory in di.GetDirectories())
        {
            try
            {
                subDirectory.Delete(true);
            }
            catch (Exception e)
            {
                Console.WriteLine("Could not delete {0}. Error: {1}", subDirectory.FullName, e.Message);
            }
        }
    }

    /// <summary>
    /// Collects the paths of every file on the Desktop, at the top level and in all subfolders,
    /// without filtering or deleting anything.
    /// </summary>
    private List<string> GetDesktopJunk()
    {
        List<string> tmp = new List<string>();
        string dir1 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        string[] files = Directory.GetFiles(dir1);
        foreach (string file in files)
        {
            tmp.Add(file);
        }

        string[] dirs = Directory.GetDirectories(dir1, "*", SearchOption.AllDirectories);
        foreach (string ddd in dirs)
        {
            string[] filesxt = Directory.GetFiles(ddd);
            foreach (string file in filesxt)
            {
                tmp.Add(file);
            }
        }
        return tmp;
    }

    /// <summary>
    /// Returns the root files of each fixed drive whose names do not end in the letters ini, plus
    /// every file that is neither hidden nor system in each accessible, non-DRM top-level folder.
    /// The ini test has no dot, so it drops desktop.ini and also a file named mini, and it does not
    /// look at the hidden flag of root files.
    /// </summary>
    private List<string> GetSpecificJunk()
    {
        List<string> res = new List<string>();
        List<string> boot_drives = GetFixedDrives();
        foreach (string boot_drive in boot_drives)
        {
            string[] dirsLevel1 = Directory.GetDirectories(boot_drive);
            string[] filesLevel1 = Directory.GetFiles(boot_drive);

            foreach (string f in filesLevel1)
            {
                if (!f.EndsWith("ini"))
                {
                    res.Add(f);
                }
            }

            foreach (string d in dirsLevel1)
            {
                bool isDrm = PathFilter.IsDrm(d);
                if (isDrm)
                {
                    continue;
                }
                var res2 = IsAccessible(d);
                if (res2)
                {
                    string[] dirsLevel2 = Directory.GetDirectories(d, "*", SearchOption.AllDirectories);
                    string[] filesLevel2 = Directory.GetFiles(d, "*", SearchOption.AllDirectories);
                    foreach (string f in filesLevel2)
                    {
                        bool isHidden = (File.GetAttributes(f) & FileAttributes.Hidden) == FileAttributes.Hidden;
                        bool isSystem = (File.GetAttributes(f) & FileAttributes.System) == FileAttributes.System;
                        FileAttributes attributes = File.GetAttributes(f);
                        if (!isSystem && !isHidden)
                        {
                            res.Add(f);
                        }
                    }
                }
            }
        }

        return res;
    }

    /// <summary>
    /// Picks the largest power of 1024 not above the absolute total and rounds to one decimal,
    /// keeping the sign. For 1536 bytes, the base-1024 log is about 1.06, so place is 1 and the
    /// result is 1.5 KB; 1023 gives place 0 and 1023 B. The number uses the current culture's
    /// decimal separator, and long.MinValue makes Math.Abs throw OverflowException.
    /// </summary>
    public string FormatSize()
    {
        string[] suf = { " B", " KB", " MB", " GB", " TB", " PB", " EB" }; //Longs run out around EB
        if (GetTotalSize() == 0)
            return "0" + suf[0];
        long bytes = Math.Abs(GetTotalSize());
        int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
        double num = Math.Round(bytes / Math.Pow(1024, place), 1);
        return (Math.Sign(GetTotalSize()) * num).ToString() + suf[place];
    }

    #endregion

    /// <summary>
    /// Flattens groups into one list: for each dictionary entry it adds (0, value), followed by (1,
    /// value) for each item in pairs with the same key, in pairs order. For entries {5: A} and
    /// pairs [(5, B), (7, C), (5, D)], Items becomes [(0, A), (1, B), (1, D)]; pairs with no
    /// matching key, such as C, are dropped.
    /// </summary>
    public sealed class EntryPairs
    {
        public List<KeyValuePair<int, FileEntry>> Items;

        public EntryPairs(Dictionary<int, FileEntry> entries, List<KeyValuePair<int, FileEntry>> pairs)
        {
            this.Items = new List<KeyValuePair<int, FileEntry>>();
            foreach (KeyValuePair<int, FileEntry> tuple in entries)
            {
                this.Items.Add(new KeyValuePair<int, FileEntry>(0, tuple.Value));
                foreach (KeyValuePair<int, FileEntry> tuple2 in pairs)
                {
                    bool flag = tuple2.Key == tuple.Key;
                    if (flag)
                    {
                        this.Items.Add(new KeyValuePair<int, FileEntry>(1, tuple2.Value));
                    }
                }
            }
        }
    }

    /// <summary>
    /// A SafeHandle wrapper for a search handle: 0 and -1 count as invalid, and ReleaseHandle
    /// closes a valid handle through NativeMethods.FindClose when the wrapper is disposed or
    /// finalized.
    /// </summary>
    internal sealed class FindHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        internal FindHandle()
            : base(true)
        {
        }

        protected override bool ReleaseHandle()
        {
            bool flag = NativeMethods.FindClose(this.handle);
            return flag;
        }
    }

    public delegate void ProgressChangedHandler(bool p0);

    public delegate void FileDiscoveredHandler(FileEntry p0);

    public delegate void FileAddedHandler(FileEntry p0);

    public delegate void FileScanningHandler(string p0);

    // External methods from Win32

    internal static class NativeMethods
    {
        /// <summary>
        /// EntryPoint gives FindFirstFile without a suffix; with CharSet.Unicode and no
        /// ExactSpelling, the marshaler resolves the wide-character export.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "FindFirstFile", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindFirstFileW(string fileName, out FindData data);

        [DllImport("kernel32", EntryPoint = "FindNextFile", CharSet = CharSet.Unicode)]
        private static extern bool FindNextFileW(IntPtr hndFindFile, out FindData lpFindFileData);

        [DllImport("kernel32.dll", EntryPoint = "FindClose", SetLastError = true)]
        private static extern bool FindCloseW(IntPtr hFindFile);

        /// <summary>
        /// Decided once per process: Win32NT uses kernel32, and every other platform uses the
        /// System.IO emulation below.
        /// </summary>
        private static readonly bool HasKernel32 = Environment.OSVersion.Platform == PlatformID.Win32NT;

        // Searches opened without kernel32 (Mono outside Windows): the entries of the folder through System.IO.
        private static readonly Dictionary<IntPtr, IEnumerator<FileSystemInfo>> Searches = new Dictionary<IntPtr, IEnumerator<FileSystemInfo>>();

        /// <summary>
        /// Counter for emulated handles, incremented under the Searches lock; handles start at 1,
        /// so they do not clash with -1 or 0 while the counter stays positive.
        /// </summary>
        private static int lastSearch;

        /// <summary>
        /// On the emulated path it strips the StringTable prefix, takes the folder part of
        /// "folder\*" and opens an enumerator over the folder's entries. It returns -1 when the
        /// folder cannot be read or has no entries; otherwise the first entry is already in data
        /// and the enumerator is stored under a new handle. Unlike the kernel32 search, this
        /// listing contains no . or .. entries.
        /// </summary>
        public static IntPtr FindFirstFile(string fileName, out FindData data)
        {
            if (HasKernel32)
            {
                return FindFirstFileW(fileName, out data);
            }
            data = new FindData();
            IEnumerator<FileSystemInfo> entries;
            try
            {
                entries = new DirectoryInfo(Path.GetDirectoryName(fileName.Substring(StringTable.ul(1015273287).Length))).EnumerateFileSystemInfos().GetEnumerator();
                if (!Next(entries, ref data))
                {
                    return new IntPtr(-1);
                }
            }
            catch (Exception)
            {
                return new IntPtr(-1);
            }
            lock (Searches)
            {
                IntPtr handle = new IntPtr(++lastSearch);
                Searches.Add(handle, entries);
                return handle;
            }
        }

        /// <summary>
        /// Unknown or closed handles give false, as do enumeration errors, and either ends the
        /// caller's loop.
        /// </summary>
        public static bool FindNextFile(IntPtr hndFindFile, out FindData lpFindFileData)
        {
            if (HasKernel32)
            {
                return FindNextFileW(hndFindFile, out lpFindFileData);
            }
            lpFindFileData = new FindData();
            IEnumerator<FileSystemInfo> entries;
            lock (Searches)
            {
                Searches.TryGetValue(hndFindFile, out entries);
            }
            try
            {
                return entries != null && Next(entries, ref lpFindFileData);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the handle under the lock and disposes its enumerator outside it; closing an
        /// unknown handle, or the same handle twice, returns false.
        /// </summary>
        public static bool FindClose(IntPtr hFindFile)
        {
            if (HasKernel32)
            {
                return FindCloseW(hFindFile);
            }
            IEnumerator<FileSystemInfo> entries;
            lock (Searches)
            {
                if (!Searches.TryGetValue(hFindFile, out entries))
                {
                    return false;
                }
                Searches.Remove(hFindFile);
            }
            entries.Dispose();
            return true;
        }

        /// <summary>
        /// Copies attributes, name and size into data, with size 0 for folders. A 4294967301-byte
        /// file becomes FileSizeHigh 1 and FileSizeLow 5, which ProcessFiles combines back into one
        /// value.
        /// </summary>
        private static bool Next(IEnumerator<FileSystemInfo> entries, ref FindData data)
        {
            if (!entries.MoveNext())
            {
                return false;
            }
            FileSystemInfo entry = entries.Current;
            long size = entry is FileInfo ? ((FileInfo)entry).Length : 0L;
            data.Attributes = entry.Attributes;
            data.FileSizeHigh = (uint)(size >> 32);
            data.FileSizeLow = (uint)(size & 0xFFFFFFFF);
            data.FileName = entry.Name;
            return true;
        }

        /// <summary>
        /// The two 32-bit halves of a Win32 FILETIME; FindData needs them so that later fields land
        /// at the native offsets.
        /// </summary>
        public struct FileTime
        {
            public uint LowDateTime;
            public uint HighDateTime;
        }

        /// <summary>
        /// Field order and sizes mirror the native WIN32_FIND_DATAW structure that kernel32 fills
        /// in; reordering or resizing fields would shift the size and name fields. FileName is a
        /// fixed 260-character buffer and AlternateFileName a 14-character one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FindData
        {
            public FileAttributes Attributes;
            public FileTime CreationTime;
            public FileTime LastAccessTime;
            public FileTime LastWriteTime;
            public uint FileSizeHigh;
            public uint FileSizeLow;
            public uint Reserved0;
            public uint Reserved1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string FileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string AlternateFileName;
        }
    }

    public delegate void CompletedHandler();
}
