/*
 * Exposes a DevExpress spreadsheet Workbook through IWorkbookEx, with explicit interface members
 * that forward its options and asynchronous save to the base class.
 */
using DevExpress.Data.Internal;
using DevExpress.Spreadsheet;
using System.Threading.Tasks;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class WorkbookEx : Workbook, IWorkbookEx
{
    public WorkbookEx()
    {
        
    }

    WorkbookOptions IWorkbookEx.Options => base.Options;
    Task IWorkbookEx.SaveDocumentAsync(string filename) => base.SaveDocumentAsync(filename);
}
