/*
 * Builds an Autofac container from the shell's private AddXml registration plus the few
 * dependencies its components need. It then resolves the keyed NS 3459 export, import and
 * offer-import components by Ns3459Version. Each key has to map to the implementation in the
 * namespace of the matching standard version.
 */
using System.Reflection;
using Autofac;
using Autofac.Features.Indexed;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Enums;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Xml.Description;
using Semver;
using Xunit;

namespace Misazo.MeldeVan.Shell.Tests;

/// <summary>
/// The NS 3459 components as the shell registers them (CompositionRootExtensions.AddXml), looked up by the names
/// their callers use: the export dialog's version names, and the version detector's values for a file.
/// </summary>
public class Ns3459RegistrationTests
{
    [Fact]
    public void Keyed_lookups_by_the_callers_names_find_the_components_of_that_version()
    {
        var builder = new ContainerBuilder();
        // AddXml is private and static, so it is reached through reflection and invoked with the
        // builder as its only argument.
        typeof(CompositionRootExtensions).GetMethod("AddXml", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [builder]);
        // Registered under the soft-delete key. Its delegate throws, so resolving a component
        // fails loudly if any constructor tries to build a context.
        builder.RegisterInstance(new ApplicationDbContextFactory(() => throw new InvalidOperationException()))
            .Keyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter);
        // These registrations complete the dependencies the XML components take, so the container
        // can build them.
        builder.RegisterType<RichTextControllerFactory>().As<IRichTextControllerFactory>();
        builder.RegisterType<DescriptionGenerator>().As<IDescriptionGenerator>();
        builder.RegisterType<SystemTextJsonSerializer>().As<IJsonSerializer>();
        // A fixed application version, registered as itself for components that take a SemVersion;
        // Strict rejects partial versions.
        builder.RegisterInstance(SemVersion.Parse("6.1.0", SemVersionStyles.Strict));
        using var container = builder.Build();
        // The import lookups are keyed by the value the detector gives for "2023", so detector and
        // registration have to agree.
        var detected = new Ns3459VersionDetector().GetSchemaVersion("2023");

        // The two export keys used by the export dialog have to resolve to different namespaces,
        // 2023 and 2012.
        Assert.IsType<Xml.Ns34592023.ExportNs3459>(container.Resolve<IIndex<Ns3459Version, IExportNs3459>>()[Ns3459Version.NS34592_140]);
        Assert.IsType<Xml.Ns34592012.ExportNs3459>(container.Resolve<IIndex<Ns3459Version, IExportNs3459>>()[Ns3459Version.NS_3459_V2]);
        // Indexing an IIndex resolves at once and throws for a key with no registration, so a
        // mismatch fails here.
        Assert.IsType<Xml.Ns34592023.ImportNs3459>(container.Resolve<IIndex<Ns3459Version, IImportNs3459>>()[detected]);
        Assert.IsType<Xml.Ns34592023.ImportOffers>(container.Resolve<IIndex<Ns3459Version, IImportOffers>>()[detected]);
    }
}
