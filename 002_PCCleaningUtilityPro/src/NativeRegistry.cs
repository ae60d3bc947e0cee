/*
 * Opens a registry subkey in a chosen WOW64 view by calling RegOpenKeyEx directly, then wraps the
 * raw handle back into a managed RegistryKey. GetKeyHandle reads the handle out of an existing key
 * through a non-public field. OpenSubKeyHandle passes that handle to the native call.
 * WrapKeyHandle builds the handle object and the RegistryKey through non-public constructors found
 * by reflection.
 */
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

public static partial class NativeRegistry
{
	/// <summary>
	/// These flags are ORed into the access mask: 0x100 asks for the 64-bit registry view and 0x200
	/// for the 32-bit view.
	/// </summary>
	public enum RegistryAccess
	{
		KEY_WOW64_64KEY = 0x100,
		KEY_WOW64_32KEY = 0x200
	}

	[DllImport("advapi32.dll", EntryPoint = "RegOpenKeyEx", CharSet = CharSet.Auto)]
	public static extern int RegOpenKeyEx(IntPtr hKey, string subKey, int options, int samDesired, out int result);

	public static RegistryKey OpenSubKeyHandle(RegistryKey rk, string subKeyName, bool writable, NativeRegistry.RegistryAccess access)
	{
		checked
		{
			RegistryKey result;
			// A null key or a zero handle returns null rather than throwing.
			if (rk == null || GetKeyHandle(rk) == IntPtr.Zero)
			{
				result = null;
			}
			else
			{
				int samDesired = 131097;
				// When writable is true, the read mask is replaced entirely rather than combined;
				// the view flag is ORed in afterwards.
				if (writable)
				{
					samDesired = 131078;
				}
				int keyHandle;
				int error = RegOpenKeyEx(GetKeyHandle(rk), subKeyName, 0, samDesired | (int)access, out keyHandle);
				// A nonzero return is a Win32 error code, which becomes the inner Win32Exception.
				if (error != 0)
				{
					throw new Exception(StringTable.ul(1015272748), new Win32Exception(error));
				}
				// ownsHandle is true, so disposing the returned key closes the native handle, and
				// the caller must dispose it.
				result = WrapKeyHandle((IntPtr)keyHandle, writable, true);
			}
			return result;
		}
	}

	public static IntPtr GetKeyHandle(RegistryKey rk)
	{
		Type typeFromHandle = typeof(RegistryKey);
		FieldInfo field = typeFromHandle.GetField(StringTable.ul(1015272930), BindingFlags.Instance | BindingFlags.NonPublic);
		SafeHandle safeHandle = (SafeHandle)field.GetValue(rk);
		// DangerousGetHandle adds no reference, so the handle stays valid only while rk is open.
		return safeHandle.DangerousGetHandle();
	}

	public static RegistryKey WrapKeyHandle(IntPtr handle, bool writable, bool ownsHandle)
	{
		BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.NonPublic;
		Type type = typeof(SafeHandleZeroOrMinusOneIsInvalid).Assembly.GetType(StringTable.ul(1015272943));
		Type[] typeArray = new Type[]
		{
			typeof(IntPtr),
			typeof(bool)
		};
		// The handle type is built through its non-public (IntPtr, bool) constructor; the bool
		// tells it whether to release the handle.
		ConstructorInfo constructor = type.GetConstructor(bindingFlags, null, typeArray, null);
		object safeHandle = constructor.Invoke(new object[]
		{
			handle,
			ownsHandle
		});
		Type[] array = new Type[]
		{
			type,
			typeof(bool)
		};
		// This is RegistryKey's non-public (handle, writable) constructor, which takes the handle
		// object built above.
		ConstructorInfo constructor2 = typeof(RegistryKey).GetConstructor(bindingFlags, null, array, null);
		object[] parameters = new object[]
		{
			safeHandle,
			writable
		};
		return (RegistryKey)constructor2.Invoke(parameters);
	}
}
