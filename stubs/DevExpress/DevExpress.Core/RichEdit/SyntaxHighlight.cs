// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// A syntax-highlight token: a run of the document starting at Start (no highlighting engine).
namespace DevExpress.XtraRichEdit.API.Native
{
    public partial class SyntaxHighlightToken
    {
        public int Start { get; set; }
    }
}
