// Replacement of comutil's _bstr_t and _variant_t. A _bstr_t is one pointer to a Data_t of 24
// bytes: the BSTR at 0, a narrow copy at 8 (null here), a reference count at 16.
internal struct _bstr_t
{
    internal struct Data_t { }
}

internal struct _variant_t { }

internal unsafe partial class Module1
{
    private static string BstrText(_bstr_t* s)
    {
        long data = *(long*)s;
        return data == 0 ? "" : BstrText(*(char**)data);
    }

    internal static void dzl(ulong data)
    {
        long* block = (long*)data;
        if (--*(int*)(block + 2) == 0)
        {
            SysFreeString((char*)block[0]);
            delete((void*)block[1]);
            delete(block);
        }
    }

    internal static _bstr_t.Data_t* dys(_bstr_t.Data_t* self, _bstr_t* s1, _bstr_t* s2)
    {
        long* block = (long*)self;
        block[0] = (long)System.Runtime.InteropServices.Marshal.StringToBSTR(BstrText(s1) + BstrText(s2));
        block[1] = 0;
        block[2] = 1;
        return self;
    }

    internal static int emg(_bstr_t* self, _bstr_t* str)
    {
        return string.CompareOrdinal(BstrText(self), BstrText(str));
    }

    internal static void emi(_bstr_t* self, long bstr)
    {
        ReleaseBstr(self);
        long* block = (long*)@new(24uL);
        block[0] = bstr;
        block[1] = 0;
        block[2] = 1;
        *(long*)self = (long)block;
    }

    internal static void _com_issue_error(int hr)
    {
        dxj(hr);
    }
}
