// Replacement of oleaut32: BSTRs through .NET's Marshal, and VARIANTs of type VT_EMPTY 0, VT_I4 3,
// VT_R8 5, VT_BSTR 8 and VT_BOOL 11 (type at 0, value at 8), changed through invariant text.
using static System.Runtime.InteropServices.VarEnum;

internal struct _GUID { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT { }

internal unsafe partial class Module1
{
    private static string BstrText(char* bstr)
    {
        return bstr == null ? "" : System.Runtime.InteropServices.Marshal.PtrToStringBSTR((System.IntPtr)bstr);
    }

    internal static void SysFreeString(char* bstrString)
    {
        System.Runtime.InteropServices.Marshal.FreeBSTR((System.IntPtr)bstrString);
    }

    internal static void VariantInit(tagVARIANT* pvarg)
    {
        *(ushort*)pvarg = (ushort)VT_EMPTY;
    }

    internal static int VariantClear(tagVARIANT* pvarg)
    {
        // Only BSTRs are freed here; oleaut32 also releases interfaces, arrays and records.
        if (*(ushort*)pvarg == (ushort)VT_BSTR)
        {
            SysFreeString(((char**)pvarg)[1]);
        }
        VariantInit(pvarg);
        return 0;
    }

    internal static int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
    {
        VariantClear(pvargDest);
        *pvargDest = *pvargSrc;
        if (*(ushort*)pvargDest == (ushort)VT_BSTR && ((char**)pvargDest)[1] != null)
        {
            ((System.IntPtr*)pvargDest)[1] = System.Runtime.InteropServices.Marshal.StringToBSTR(BstrText(((char**)pvargSrc)[1]));
        }
        return 0;
    }

    internal static int VariantChangeType(tagVARIANT* pvargDest, tagVARIANT* pvarSrc, ushort wFlags, ushort vt)
    {
        var from = (System.Runtime.InteropServices.VarEnum)(*(ushort*)pvarSrc);
        var to = (System.Runtime.InteropServices.VarEnum)vt;
        // wFlags is ignored, and only these four types convert here, where oleaut32 handles many
        // more.
        if (from is not (VT_I4 or VT_R8 or VT_BSTR or VT_BOOL) || to is not (VT_I4 or VT_R8 or VT_BSTR or VT_BOOL))
        {
            return -2147352568;
        }
        if (from == to)
        {
            return VariantCopy(pvargDest, pvarSrc);
        }
        void* value = (long*)pvarSrc + 1;
        double number = from == VT_I4 ? *(int*)value : from == VT_R8 ? *(double*)value : *(short*)value;
        if (from == VT_BSTR && !double.TryParse(BstrText(*(char**)value), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return -2147352571;
        }
        VariantClear(pvargDest);
        value = (long*)pvargDest + 1;
        // A number beyond the int range gives no DISP_E_OVERFLOW here, unlike oleaut32.
        if (to == VT_I4)
        {
            *(int*)value = (int)System.Math.Round(number);
        }
        else if (to == VT_R8)
        {
            *(double*)value = number;
        }
        else if (to == VT_BSTR)
        {
            *(System.IntPtr*)value = System.Runtime.InteropServices.Marshal.StringToBSTR(number.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        else
        {
            *(short*)value = (short)(number != 0 ? -1 : 0);
        }
        *(ushort*)pvargDest = vt;
        return 0;
    }
}
