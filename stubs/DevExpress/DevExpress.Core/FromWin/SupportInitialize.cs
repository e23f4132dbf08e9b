// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Added by the WinForms half (dxwin): designer code casts report controls and data sources to ISupportInitialize
// (`((ISupportInitialize)xrTable1).BeginInit()`), so they implement it.
namespace DevExpress.XtraReports.UI
{
    public partial class XRControl : System.ComponentModel.ISupportInitialize { }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    public partial class ObjectDataSource : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
