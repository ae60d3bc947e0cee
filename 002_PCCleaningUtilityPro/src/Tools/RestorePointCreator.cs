using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Begins and ends a System Restore point (SRSetRestorePoint in srclient.dll).
/// </summary>
public static class RestorePointCreator
{
    private const int BeginSystemChange = 100;

    private const int EndSystemChange = 101;

    private const int ApplicationInstall = 0;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    private struct RestorePointInfo
    {
        public int EventType;
        public int RestorePointType;
        public long SequenceNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Description;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct StateManagerStatus
    {
        public int Status;
        public long SequenceNumber;
    }

    [DllImport("srclient.dll", CharSet = CharSet.Unicode, EntryPoint = "SRSetRestorePointW")]
    private static extern bool SRSetRestorePoint(ref RestorePointInfo info, out StateManagerStatus status);

    // Begins a restore point; sequence identifies it for the end call.
    public static void Begin(string description, out long sequence)
    {
        RestorePointInfo info = new RestorePointInfo { EventType = BeginSystemChange, RestorePointType = ApplicationInstall, Description = description };
        sequence = SetRestorePoint(info);
    }

    // Ends the restore point begun with this sequence number.
    public static void End(long sequence)
    {
        RestorePointInfo info = new RestorePointInfo { EventType = EndSystemChange, RestorePointType = ApplicationInstall, SequenceNumber = sequence };
        SetRestorePoint(info);
    }

    private static long SetRestorePoint(RestorePointInfo info)
    {
        StateManagerStatus status;
        if (!SRSetRestorePoint(ref info, out status))
        {
            throw new Win32Exception(status.Status);
        }
        return status.SequenceNumber;
    }
}
