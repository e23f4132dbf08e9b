/*
 * Template holding identity strings and a property mapping. The ShouldSerialize methods let
 * serializers skip either collection when it is null or empty.
 */
namespace Misazo.MeldeVan.Invoicing.Models;

public class InvoiceTemplate
{
    public List<string> Identities { get; set; } = [];
    public Dictionary<string, string> PropertyMapping { get; set; } = [];

    public bool ShouldSerializeIdentities() => Identities is { Count: > 0 };

    public bool ShouldSerializePropertyMapping() => PropertyMapping is { Count: > 0 };
}
