// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Mask manager types are only named by editors' mask settings; no masking is done.
namespace DevExpress.Data.Mask
{
    public abstract partial class MaskManager { }
    public partial class NumericMaskManager : MaskManager { }
    public partial class RegExpMaskManager : MaskManager { }
    public partial class DateTimeMaskManager : MaskManager { }
    public partial class SimpleMaskManager : MaskManager { }
    public partial class RegularMaskManager : MaskManager { }
}

namespace DevExpress.Data
{
    public abstract partial class DataControllerBase
    {
        public static bool CatchRowUpdatedExceptions { get; set; } = true;
    }
}
