// Replacement of the ATL and WTL types the helpers name, and of ATL's raise (dxj): it throws an
// exception whose HResult is the given code.
namespace ATL
{
    internal struct CAtlModule { }
    internal struct CComBSTR { }
    internal struct CComTypeInfoHolder { internal struct stringdispid { } }
    internal struct CRegKey { }
    internal struct CRegistryVirtualMachine { }
    internal struct _ATL_CATMAP_ENTRY { }
    internal struct cn { }
    internal struct cr { }
    internal struct cu { }
    internal struct dd { }
    internal struct de { }
    internal struct ie { }
    internal struct ig { }
    internal struct ii { internal struct Wrapper { } }
    internal struct ij { }
    internal struct ir { }
    internal struct le { }
    internal struct ml { }
    internal struct og { }
    internal struct pb { internal struct Wrapper { } }
}

namespace WTL
{
    internal struct CRect { }
    internal struct aj { }
    internal struct pj { }
    internal struct qg { }
    internal struct qh { }
    internal struct qk { }
    internal struct ql { }
}

internal partial class Module1
{
    internal static void dxj(int hr)
    {
        throw new System.Runtime.InteropServices.COMException(null, hr);
    }
}
