// The module's own types that the helpers name: empty, as only pointers to them pass through.
namespace ForexBoard
{
    /// <summary>
    /// Being empty, the struct has a sizeof of 1. Its nested types, like the other empty structs
    /// here, only name what a pointer points to.
    /// </summary>
    internal struct CFXTSymbol
    {
        internal class CManagedListener { }
        internal struct CEventsImpl { }
    }

    internal struct CFXTSymbolList
    {
        /// <summary>
        /// Size 16 fixes the record at 16 bytes, so pointer steps and whole-record copies move 16
        /// bytes at a time; the median-of-three test lays out records that way.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
        internal struct TSymbolInfo { }
        internal struct StoredData { }
        internal struct SymbolFinderByName { }
        internal struct lessPosition { }
    }

    internal struct IDatabaseCallback { }
    internal struct IFXTSymbol { }
    internal struct SymbolFinder { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct SymbolInfo { }
}

internal struct ca { }
internal struct cb { }
internal struct cg { }
internal struct ci { }
internal struct cj { }
internal struct dh { }
internal struct jc
{
    internal struct Guard { }
}
internal struct kp { }
internal struct nu { }
internal struct nv { }

internal unsafe partial class Module1
{
    internal static bool atv, atw, atx;

    /// <summary>
    /// The struct assignment copies all 16 bytes of the record at once, and a self-assignment
    /// leaves it as it was.
    /// </summary>
    internal static void ekj(ForexBoard.SymbolInfo* self, ForexBoard.SymbolInfo* _Right)
    {
        *self = *_Right;
    }
}
