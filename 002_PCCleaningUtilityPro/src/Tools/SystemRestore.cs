using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using Setup;

/// <summary>
/// The restore points of Windows System Restore (WMI root\default:SystemRestore); none where WMI is missing.
/// </summary>
public static class SystemRestore
{
    [DllImport("srclient.dll")]
    private static extern int SRRemoveRestorePoint(int sequenceNumber);

    public static RestorePoint[] Enumerate()
    {
        List<RestorePoint> points = new List<RestorePoint>();
        try
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\default", "SELECT * FROM SystemRestore"))
            {
                foreach (ManagementBaseObject point in searcher.Get())
                {
                    points.Add(new RestorePoint(
                        Convert.ToInt32(point["SequenceNumber"]),
                        Convert.ToString(point["Description"]),
                        ManagementDateTimeConverter.ToDateTime(Convert.ToString(point["CreationTime"]))));
                }
            }
        }
        catch (Exception ex)
        {
            Logger.WriteErrorLog(ex.Message);
        }
        return points.ToArray();
    }

    public static RestorePoint Last
    {
        get { return Enumerate().OrderBy(p => p.CreationTime).LastOrDefault(); }
    }

    public sealed class RestorePoint
    {
        internal RestorePoint(int sequenceNumber, string description, DateTime creationTime)
        {
            SequenceNumber = sequenceNumber;
            Description = description;
            CreationTime = creationTime;
        }

        public int SequenceNumber { get; private set; }

        public string Description { get; private set; }

        public DateTime CreationTime { get; private set; }

        public void Remove()
        {
            int status = SRRemoveRestorePoint(SequenceNumber);
            if (status != 0)
            {
                throw new Win32Exception(status);
            }
        }
    }
}
