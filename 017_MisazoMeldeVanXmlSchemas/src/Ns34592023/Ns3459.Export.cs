using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    // Members the 2023 exporter sets beside the generated ones. They are not elements of the schema, so the
    // serializer leaves them out; the exporter builds the document's Item from them.

    public partial class Ns3459
    {
        [XmlIgnore] public nstGenerelt Generelt { get; set; }
        [XmlIgnore] public nstProsjekt Prosjekt { get; set; }
        [XmlIgnore] public nstRevisjon Revisjon { get; set; }
        [XmlIgnore] public string Versjonsnr { get; set; }
        [XmlIgnore] public DateTime Dato { get; set; }
    }

    public partial class nstGenerelt
    {
        [XmlIgnore] public string ArbeidetAv { get; set; }
        [XmlIgnore] public DateTime ArbeidetDato { get; set; }
        [XmlIgnore] public List<nstKommune> KobletKommuneList { get; set; }
        [XmlIgnore] public string KobletNNKode { get; set; }
        [XmlIgnore] public string PlanAvsenderReferanse { get; set; }
        [XmlIgnore] public List<nstPrisnivaa> Prisnivaa { get; set; }
        [XmlIgnore] public List<nstPristype> PristypeList { get; set; }
        [XmlIgnore] public nstPeriodeFaktura PeriodeFaktura { get; set; }
    }

    public partial class nstRevisjon
    {
        [XmlIgnore] public int Revisjonsnr { get; set; }
        [XmlIgnore] public string Tekst { get; set; }
    }

    public partial class nstPostnrplan
    {
        /// <summary>
        /// The posts of the plan's project, which the exporter writes as the project's Poster.
        /// </summary>
        [XmlIgnore] public List<nstPostNSProsjektdata> Postnr { get; set; } = new();
    }

    public class nstKommune
    {
        public string Navn { get; set; }
        public int KommuneNr { get; set; }
    }

    public class nstPrisnivaa
    {
        public int Desimaler { get; set; }
        public decimal Verdi { get; set; }
    }

    public class nstPristype
    {
        public int Desimaler { get; set; }
        public string Koder { get; set; }
    }

    public class nstPeriodeFaktura
    {
        public DateTime FakturaDato { get; set; }
        public string FakturaNr { get; set; }
    }
}
