/*
 * Exposes a workbook's options and an asynchronous save to a file; disposable.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Spreadsheet;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface IWorkbookEx : IDisposable
{
    WorkbookOptions Options { get; }

    Task SaveDocumentAsync(string filename);
}
