// Replacement of kernel32: the thread's last error, critical sections and lstrlenW, done in-process.
internal struct _RTL_CRITICAL_SECTION { }

internal unsafe partial class Module1
{
    internal static uint GetLastError()
    {
        return (uint)System.Runtime.InteropServices.Marshal.GetLastPInvokeError();
    }

    internal static void SetLastError(uint dwErrCode)
    {
        System.Runtime.InteropServices.Marshal.SetLastPInvokeError((int)dwErrCode);
    }

    // The section's first eight bytes keep a GCHandle of the object that Monitor locks.
    internal static void InitializeCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        *(System.IntPtr*)lpCriticalSection = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(new object()));
    }

    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        System.Threading.Monitor.Exit(System.Runtime.InteropServices.GCHandle.FromIntPtr(*(System.IntPtr*)lpCriticalSection).Target);
    }

    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        System.Runtime.InteropServices.GCHandle.FromIntPtr(*(System.IntPtr*)lpCriticalSection).Free();
    }

    internal static int lstrlenW(char* lpString)
    {
        return lpString == null ? 0 : System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpanFromNullTerminated(lpString).Length;
    }
}
