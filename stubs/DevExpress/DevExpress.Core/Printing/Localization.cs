// Stand-in for DevExpress (no registry serves it), written from the project's callers.
namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId
    {
        Button_Cancel, Button_Ok, Button_Help, Button_Apply, PreviewForm_Caption, Msg_EmptyDocument, Msg_CreatingDocument, Msg_FileDoesNotExist,
        SaveDlg_Title, SaveDlg_FilterPdf, SaveDlg_FilterXlsx, SaveDlg_FilterCsv, PageInfo_PageNumber, PageInfo_PageNumberOfTotal, MenuItem_File,
        MenuItem_View, MenuItem_Export, MenuItem_Send, MenuItem_PageSetup, MenuItem_Print, MenuItem_PrintDirect, MenuItem_Exit
    }

    /// <summary>Gives the text for each preview string; the active localizer may be replaced.</summary>
    public partial class PreviewLocalizer
    {
        static PreviewLocalizer _active;
        public static PreviewLocalizer Active { get => _active ??= new PreviewLocalizer(); set => _active = value; }
        public static string GetString(PreviewStringId id) => Active.GetLocalizedString(id);
        public virtual string GetLocalizedString(PreviewStringId id) => id.ToString().Replace('_', ' ');
        public virtual string Language => "English";
    }
}
