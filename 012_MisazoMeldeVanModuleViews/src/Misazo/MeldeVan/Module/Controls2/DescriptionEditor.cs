/*
 * Hosts an HTML form in a WinForms WebBrowser for editing a description template. Load converts
 * checked requirements' RTF and the under-text to HTML, serializes the template to JSON and hands
 * it to the page's loadForm script. Save asks the page whether anything changed, reads the JSON
 * back through saveForm and converts checked requirements from HTML back to RTF. The first Load
 * embeds the form page and waits for DocumentCompleted; later Loads call the script directly.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Xml.Description.Models;

namespace Misazo.MeldeVan.Module.Controls2;

public sealed class DescriptionEditor: IDisposable
{
  private readonly IRichTextControllerFactory _richTextFactory;
  private readonly IJsonSerializer _jsonSerializer;
  private bool _disposed;
  private readonly WebBrowser _browser;
  private HtmlDocument? _doc;

  public DescriptionEditor(IRichTextControllerFactory richTextFactory, IJsonSerializer jsonSerializer)
  {
    _richTextFactory = richTextFactory;
    _jsonSerializer = jsonSerializer;

    _browser = new WebBrowser()
    {
      Dock = DockStyle.Fill
    };
  }
  
  public Control Control => _browser;

  public void Load(DescriptionTemplate template)
  {
    using var richText = _richTextFactory.Create();

    // Only checked requirements are converted; unchecked ones keep whatever Html they already had.
    template.Requirements.ForEach(p =>
    {
      if(p.Checked)
        p.Html = richText.Rtf(p.Rtf).Html();
    });
    
    
    // RTF under-text takes precedence over plain text, and when neither is set UnderTextHtml is
    // left unchanged. Plain text is HTML-encoded first, then each CRLF, lone CR or LF becomes a
    // break, e.g. "a<b\r\nc" becomes "a&lt;b<br />c".
    if(template.UnderText?.Rtf != null)
    {
      template.UnderTextHtml = richText.Rtf(template.UnderText.Rtf).Html();
    }
    else if(template.UnderText?.Plain != null)
    {
      template.UnderTextHtml = Regex.Replace(System.Net.WebUtility.HtmlEncode(template.UnderText.Plain), @"\r\n?|\n", "<br />");
    }
    
    
    var json = _jsonSerializer.Serialize(template);

    if(_doc == null)
    {
      // Scripts cannot run until the page has finished loading, so the first JSON is pushed from
      // this handler rather than immediately.
      _browser.DocumentCompleted += (_,_) =>
      {
        _doc?.InvokeScript("loadForm", [json]);
      };

      var html = Assembly.GetExecutingAssembly()
        .ReadEmbeddedResource(c => c.EndsWith("form.html"));

      _browser.DocumentText = html;
      // A non-null _doc marks the page as embedded, so later Loads skip straight to the script
      // call.
      _doc = _browser.Document;
    }
    else
    {
      _doc.InvokeScript("loadForm", [json]);
    }
  }

  /// <summary>
  /// Reads the current form state if it was modified.
  /// </summary>
  /// <returns>The edited template, or null when the form was not modified.</returns>
  public DescriptionTemplate? Save()
  {
    // Only a boolean true counts as modified; a missing document or any other result makes Save
    // return null.
    var isModified = _doc?.InvokeScript("getIsModified");
    
    if(isModified is not (true))
      return null;
    
    var json = _doc?.InvokeScript("saveForm") as string;

    var template = DescriptionTemplate.Create(_jsonSerializer, json);

    using var richText = _richTextFactory.Create();
    // Mirrors Load: only checked requirements are converted back to RTF.
    template.Requirements.ForEach(p =>
    {
      if(p.Checked)
        p.Rtf = richText.Html(p.Html).Rtf();
    });
    
    return template;
  }
  
#region IDisposable implementation
  public void Dispose()
  {
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The _disposed flag turns repeated Dispose calls into no-ops.
  /// </summary>
  private void Dispose(bool disposing)
  {
    if (_disposed)
    {
      return;
    }

    if (disposing)
    {
      _browser.Dispose();
    }

    _disposed = true;
  }
#endregion
}
