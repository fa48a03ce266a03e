// Plain stand-ins for what the first commit does not hold: the module's symbol and symbol-list COM
// objects and their events, the storage archive bases, the ATL module and bases, the standard
// library objects they own, and the two exit handlers. The objects hold nothing more to release.
internal unsafe partial class Module1
{
    internal static int dot(void* pUnkOuter, _GUID* riid, void** ppv)
    {
        *ppv = System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(ForexBoard.CFXTSymbol));
        return 0;
    }

    internal static int edz(void* pUnkOuter, _GUID* riid, void** ppv)
    {
        *ppv = System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(ForexBoard.CFXTSymbolList));
        return 0;
    }

    internal static int dou(void* pUnkOuter, _GUID* riid, void** ppv)
    {
        *ppv = null;
        return -2147221232;
    }

    internal static int eea(void* pUnkOuter, _GUID* riid, void** ppv)
    {
        return dou(pUnkOuter, riid, ppv);
    }

    // The archive bases keep the storage at 0 and the context at 8.
    internal static void dty(mcstg_helpers.serialization.cw* self, cb* _storage, ca* _context)
    {
        ((long*)self)[0] = (long)_storage;
        ((long*)self)[1] = (long)_context;
    }

    internal static void dub(mcstg_helpers.serialization.cv* self, cb* _storage, ca* _context)
    {
        dty((mcstg_helpers.serialization.cw*)self, _storage, _context);
    }

    internal static void dtz(mcstg_helpers.serialization.cw* self)
    {
        dty(self, null, null);
    }

    internal static void due(mcstg_helpers.serialization.cv* self)
    {
        dty((mcstg_helpers.serialization.cw*)self, null, null);
    }

    internal static void dpr(ForexBoard.CFXTSymbol* self) { }
    internal static void eal(ForexBoard.CFXTSymbolList* self) { }
    internal static void dqc(ATL.cn* self) { }
    internal static void dpa(connection_point_helper.cl* self) { }
    internal static void dra(ATL.de* self) { }
    internal static void eor(ATL.CAtlModule* self) { }
    internal static void drq(std.df* self) { }
    internal static void edi(std.ky* self) { }
    internal static void gtc(std.exception* self) { }
    internal static void gtf(long handle) { }
    internal static void epr() { }
    internal static void eqa() { }
}
