// Replacement of the C++ standard library parts compiled into the module: list iterators and
// nodes (next at 0, previous at 8), the wide string (text at 0, length at 8) and std::swap.
namespace std
{
    internal struct ay { }
    internal struct df { }
    internal struct dl { }
    internal struct exception { }
    internal struct hy { }
    internal struct kd { }
    internal struct ki { }
    internal struct ky { }
    internal struct lc { }
    internal struct ld { }
    internal struct ll { }
    internal struct lm { }
    internal struct ln { }
    internal struct lo { }
    internal struct lp { }
    internal struct lq { }
    internal struct lu { internal struct _Node { } }
    internal struct lv { }
    internal struct lw { internal struct _Node { } }
    internal struct lz { }
    internal struct mc { }
    internal struct mf { }
    internal struct mg { internal struct _Node { } }
    internal struct mh { }
    internal struct mi { internal struct _Node { } }
    internal struct mx { }
    internal struct my { internal struct _Node { } }
    internal struct mz { }
    internal struct ne { }
    internal struct nt { }
    internal struct nx { }
    internal struct nz { }
    internal struct oa { }
    internal struct ob { internal struct _Node { } }
    internal struct runtime_error { }
}

internal unsafe partial class Module1
{
    internal static void ekf(ForexBoard.CFXTSymbolList.TSymbolInfo* _Left, ForexBoard.CFXTSymbolList.TSymbolInfo* _Right)
    {
        (*_Left, *_Right) = (*_Right, *_Left);
    }

    internal static void ehz(std.ll* self)
    {
        *(long*)self = *(long*)*(long*)self;
    }

    internal static void eia(std.ll* self)
    {
        *(long*)self = ((long*)*(long*)self)[1];
    }

    // Assigns _Count characters of _Right from _Roff, clipped to its end; safe when self is _Right.
    internal static std.hy* dul(std.hy* self, std.hy* _Right, ulong _Roff, ulong _Count)
    {
        ulong length = ((ulong*)_Right)[1];
        // An offset past the end gives an empty string in this stub, unlike std::wstring::assign,
        // which throws std::out_of_range when the offset exceeds the size.
        _Roff = System.Math.Min(_Roff, length);
        _Count = System.Math.Min(_Count, length - _Roff);
        char* text = (char*)@new((_Count + 1) * 2);
        memmove(text, *(char**)_Right + _Roff, _Count * 2);
        text[_Count] = '\0';
        delete(*(char**)self);
        *(char**)self = text;
        ((ulong*)self)[1] = _Count;
        return self;
    }

    internal static std.hy* dul(std.hy* self, std.hy* _Right)
    {
        return dul(self, _Right, 0uL, ulong.MaxValue);
    }

    internal static void enf(std.nt* self)
    {
        long head = *(long*)self;
        for (long node = *(long*)head; node != head;)
        {
            long next = *(long*)node;
            delete((void*)node);
            node = next;
        }
        DeleteCallbackListHead((std.nz*)self);
    }
}
