// Replacement of the types that boost, BugSlayerUtil, CritSecHelper, connection_point_helper and
// mcstg_helpers give the helpers: only pointers to them pass through.
namespace boost
{
    namespace detail { internal struct op { } }
    namespace foreach_detail_
    {
        internal struct auto_any_base { }
        internal struct ms { }
    }
    namespace mpl { internal struct mo { } }
}

namespace BugSlayerUtil
{
    internal struct CComCriticalSection { }
    internal struct Formatter { }
    internal struct SaveLastError { }
    internal struct jd { }
    internal struct jh { }
    internal struct jj { }
}

namespace CritSecHelper
{
    internal struct di { }
}

namespace connection_point_helper
{
    internal struct cl { }
}

namespace mcstg_helpers
{
    internal struct CMCStgLoadArhive { }
    internal struct CMCStgSaveArhive { }
    namespace serialization
    {
        internal struct cv { }
        internal struct cw { }
    }
}
