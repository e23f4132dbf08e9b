using System.Xml.Serialization;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    // Members the 2012 exporter sets beside the generated ones. They are not elements of the schema, so the
    // serializer leaves them out; the exporter puts the header into the document's Item.

    public partial class Ns3459
    {
        [XmlIgnore] public nstGenerelt Generelt { get; set; }
    }

    public partial class nstGenerelt
    {
        [XmlIgnore] public decimal Supplement { get; set; }
        [XmlIgnore] public XmlDataFormat Dataformat { get; set; }
        /// <summary>
        /// The XML project id of the exported project.
        /// </summary>
        [XmlIgnore] public string Project { get; set; }
    }
}
