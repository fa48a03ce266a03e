// Replacement of the C runtime: heap, memmove, the secure wide-string copies and _atexit_m.
internal struct type_info { }

internal unsafe partial class Module1
{
    internal static void* malloc(ulong size)
    {
        try
        {
            return @new(size);
        }
        catch (System.OutOfMemoryException)
        {
            return null;
        }
    }

    internal static void free(void* memory)
    {
        delete(memory);
    }

    internal static void* @new(ulong size)
    {
        return System.Runtime.InteropServices.NativeMemory.Alloc((nuint)size);
    }

    internal static void delete(void* memory)
    {
        System.Runtime.InteropServices.NativeMemory.Free(memory);
    }

    internal static void* memmove(void* dest, void* src, ulong count)
    {
        System.Runtime.InteropServices.NativeMemory.Copy(src, dest, (nuint)count);
        return dest;
    }

    internal static int wmemcpy_s(char* dest, ulong destSize, char* src, ulong count)
    {
        // Here bad arguments only return the code; the CRT's wmemcpy_s also calls its
        // invalid-parameter handler, which by default ends the process.
        if (dest == null || src == null || destSize == 0)
        {
            return 22;
        }
        if (count > destSize)
        {
            System.Runtime.InteropServices.NativeMemory.Clear(dest, (nuint)(destSize * 2));
            return 34;
        }
        memmove(dest, src, count * 2);
        return 0;
    }

    // count ulong.MaxValue is _TRUNCATE: the copy is cut to fit and 80 (STRUNCATE) returned.
    internal static int wcsncpy_s(char* dest, ulong destSize, char* src, ulong count)
    {
        if (dest == null || destSize == 0)
        {
            return 22;
        }
        *dest = '\0';
        if (src == null)
        {
            return 22;
        }
        ulong length = 0;
        while (length < count && src[length] != '\0')
        {
            length++;
        }
        int result = 0;
        if (length >= destSize)
        {
            if (count != ulong.MaxValue)
            {
                return 34;
            }
            length = destSize - 1;
            result = 80;
        }
        memmove(dest, src, length * 2);
        dest[length] = '\0';
        return result;
    }

    internal static int wcscpy_s(char* dest, ulong destSize, char* src)
    {
        return wcsncpy_s(dest, destSize, src, (ulong)lstrlenW(src));
    }

    internal static int _atexit_m(delegate*<void> func)
    {
        System.IntPtr function = (System.IntPtr)func;
        // Handlers added to ProcessExit run in the order added, while atexit runs its functions
        // last-registered first.
        System.AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)function)();
        return 0;
    }
}
