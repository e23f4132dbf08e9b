/*
 * Hands out pooled RichTextController instances. When one is returned, it is cleared and its
 * default font is reset to Arial 10, black on white, with no bold, italic or underline.
 */
using Microsoft.Extensions.ObjectPool;
using System.Drawing;
using DevExpress.XtraRichEdit.API.Native;

namespace Misazo.MeldeVan.Text;

///<inheritdoc />
public class RichTextControllerFactory : IRichTextControllerFactory
{
    private readonly ObjectPool<RichTextController> _pool;

    ///<inheritdoc />
    public RichTextControllerFactory()
    {
        // At most five returned controllers are retained; any returned beyond that are not kept.
        var provider = new DefaultObjectPoolProvider { MaximumRetained = 5 };
        var policy = new RichTextPolicy();
        _pool = provider.Create(policy);
    }

    ///<inheritdoc />
    public IRichTextController Create() => _pool.Get();

    /// <inheritdoc/>
    public void Dispose() => (_pool as IDisposable)?.Dispose();

    private class RichTextPolicy : PooledObjectPolicy<RichTextController>
    {
        public override RichTextController Create() => new();

        public override bool Return(RichTextController richText)
        {
            // Return always reports true, so every cleaned controller is offered back to the pool.
            richText.Clear()
                .DefaultCharacterProperties(cp =>
                {
                    cp.FontName = "Arial";
                    cp.FontSize = 10;
                    cp.ForeColor = Color.Black;
                    cp.BackColor = Color.White;
                    cp.Bold = false;
                    cp.Italic = false;
                    cp.Underline = UnderlineType.None;
                });
            return true;
        }
    }
}
