using System;
using Microsoft.Win32;

/// <summary>
/// The 64-bit view of the registry, whatever the bitness of this process.
/// </summary>
public static class Registry64
{
    public static readonly RegKey64 LocalMachine = new RegKey64(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64));
}

public sealed class RegKey64 : IDisposable
{
    private readonly RegistryKey key;

    internal RegKey64(RegistryKey key)
    {
        this.key = key;
    }

    public RegKey64 OpenSubKey(string name, bool writable)
    {
        RegistryKey subKey = key.OpenSubKey(name, writable);
        return subKey == null ? null : new RegKey64(subKey);
    }

    public object GetValue(string name, object defaultValue)
    {
        return key.GetValue(name, defaultValue);
    }

    public void Dispose()
    {
        key.Dispose();
    }
}
