/*
 * Marks an element carrying a highlight-active attribute as active when the current route matches
 * its asp-controller and asp-action values. On a match it adds a CSS class, "active" by default. A
 * blank controller or action counts as a wildcard.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Misazo.MeldeVan.Svc.TagHelpers;

[HtmlTargetElement(Attributes = "highlight-active")]
public class ActiveRouteTagHelper : TagHelper
{
    const string DefaultClass = "active";

    [HtmlAttributeName("css-active-class")]
    public string CssClass { get; set; } = DefaultClass;

    [HtmlAttributeName("asp-action")]
    public string Action { get; set; }

    [HtmlAttributeName("asp-controller")]
    public string Controller { get; set; }

    [HtmlAttributeNotBound]
    [ViewContext]
    public ViewContext ViewContext { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        base.Process(context, output);
        // Drops the marker attribute so it is not rendered into the HTML.
        output.Attributes.Remove(output.Attributes["highlight-active"]);

        if (ShouldBeActive())
        {
            MakeActive(output);
        }
    }

    bool ShouldBeActive()
    {
        // Assumes the route data holds both Controller and Action; a missing value throws on
        // ToString.
        var controller = ViewContext.RouteData.Values["Controller"].ToString();
        var action = ViewContext.RouteData.Values["Action"].ToString();

        if (!string.IsNullOrWhiteSpace(Controller)
            && !string.Equals(Controller, controller, StringComparison.CurrentCultureIgnoreCase))
            return false;

        // With Controller "Home" and a blank Action, every action of the Home controller matches.
        return string.IsNullOrWhiteSpace(Action)
               || string.Equals(Action, action, StringComparison.CurrentCultureIgnoreCase);
    }

    void MakeActive(TagHelperOutput output)
    {
        var classAttr = output.Attributes.FirstOrDefault(a => a.Name == "class");
        if (classAttr == null)
        {
            classAttr = new TagHelperAttribute("class", CssClass);
            output.Attributes.Add(classAttr);
        }
        else if (classAttr.Value == null
                 || classAttr.Value.ToString().IndexOf(CssClass, StringComparison.Ordinal) < 0)
        {
            output.Attributes.SetAttribute("class",
                classAttr.Value == null ? CssClass : $"{classAttr.Value} {CssClass}");
        }
    }
}
