using System.Threading.Tasks;
using DevExpress.Spreadsheet;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface IWorkbookEx
{
    WorkbookOptions Options { get; }

    Task SaveDocumentAsync(string filename);
}
