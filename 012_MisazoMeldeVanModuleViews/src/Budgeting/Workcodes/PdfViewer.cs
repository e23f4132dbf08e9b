using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

/// <summary>
/// A window for a PDF document given as a stream: it can be opened in the system's PDF program or
/// saved, the save dialog prepared by the caller's configure action (for example its file name).
/// </summary>
public class PdfViewer : XtraForm
{
    private readonly Action<SaveFileDialog> _configureSave;
    private byte[] _document = [];

    public PdfViewer(Action<SaveFileDialog> configureSave)
    {
        _configureSave = configureSave;
        Width = 320;
        Height = 90;
        StartPosition = FormStartPosition.CenterParent;
        var open = new SimpleButton { Text = Properties.Resources.Pdf, Dock = DockStyle.Left, Width = 150 };
        var save = new SimpleButton { Text = Properties.Resources.Save, Dock = DockStyle.Fill };
        open.Click += (_, _) => Open();
        save.Click += (_, _) => Save();
        Controls.Add(save);
        Controls.Add(open);
    }

    public void LoadFromStream(Stream stream)
    {
        using var copy = new MemoryStream();
        stream.CopyTo(copy);
        _document = copy.ToArray();
    }

    private void Open()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
        File.WriteAllBytes(path, _document);
        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
    }

    private void Save()
    {
        using var dialog = new SaveFileDialog { Filter = "PDF|*.pdf" };
        _configureSave(dialog);
        if (dialog.ShowDialog(this) == DialogResult.OK)
            File.WriteAllBytes(dialog.FileName, _document);
    }
}
