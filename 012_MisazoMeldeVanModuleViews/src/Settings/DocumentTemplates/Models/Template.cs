/*
 * View model holding a template's document bytes, module and name, copied from a DocumentTemplate
 * or left at defaults.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Settings.DocumentTemplates.Models;

public class Template
{
    public Template()
    {
    }

    public Template(DocumentTemplate model)
    {
        // Arrays are reference types, so Document shares the entity's byte array rather than a
        // copy.
        Document = model.Document;
        Module = model.Module;
        Name = model.Name;
    }

    public byte[]? Document { get; set; }

    public AppModule Module { get; set; }

    public string? Name { get; set; }
}
