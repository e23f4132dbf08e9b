using System.Resources;
using Misazo.MeldeVan.Module.Views.Chat;
using Xunit;

namespace Misazo.MeldeVan.Shell.Tests;

/// <summary>
/// The logbook's notes list renders the HTML template its designer code reads from the view's resources;
/// the click and tooltip handlers look for the elements aToggle and inputRecipients in it, and a highlighted
/// note takes the highlight template's styles. Read through a plain ResourceManager, so no control is created.
/// </summary>
public class ChatViewResourcesTests
{
    [Fact]
    public void ChatView_Templates_ShowANoteWithTheElementsTheViewReads()
    {
        var resources = new ResourceManager("Misazo.MeldeVan.Module.Views.Chat.ChatView", typeof(ChatViewCommand).Assembly);

        var template = resources.GetString("itemsView1.HtmlTemplate.Template")!;
        Assert.All(["id=\"aToggle\"", "id=\"inputRecipients\"", "${Created}", "${Username}", "${Recipients}", "${Note}", "${ToggleCaption}"], p => Assert.Contains(p, template));
        Assert.False(string.IsNullOrWhiteSpace(resources.GetString("itemsView1.HtmlTemplate.Styles")));
        Assert.NotEqual(resources.GetString("itemsView1.HtmlTemplate.Styles"), resources.GetString("highlightTemplate.Styles"));
    }
}
