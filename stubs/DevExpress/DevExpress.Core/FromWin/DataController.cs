// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Added by the WinForms half (dxwin): the grid's data controller, as far as the views call it.
namespace DevExpress.Data
{
    public abstract partial class DataControllerBase
    {
        public virtual void BeginCurrentRowEdit() { }
        public virtual bool EndCurrentRowEdit() => true;
        public virtual void CancelCurrentRowEdit() { }
    }

    public partial class CurrencyDataController : DataControllerBase { }
}
