/*
 * Kind of document requested: the default kind or a measurement document.
 */
namespace Misazo.MeldeVan.Application.Docs.Query;

public enum DocumentType
{
    Default = 0,
    Measurement = 1,
}
