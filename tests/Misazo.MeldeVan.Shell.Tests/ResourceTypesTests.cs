using System.Reflection;
using Xunit;

namespace Misazo.MeldeVan.Shell.Tests;

/// <summary>
/// The designer code of a view reads its typed .resx values when the view is built
/// (resources.GetObject), which throws when the type a value names does not load. Every typed value
/// embedded in the built assemblies (the shell's own and the DevExpress stand-in's) names a type its
/// assembly holds. Only the type names are read, so no value is deserialized and no control is created.
/// The framework's WinForms and drawing types do not load on this runtime and are left out.
/// </summary>
public class ResourceTypesTests
{
    private static readonly string[] WindowsDesktopAssemblies = ["System.Windows.Forms", "System.Drawing"];

    /// <summary>
    /// The type table of a .resources file: after the resource manager header (magic number, version,
    /// the length of the reader and set type names, those names), the set's version, the resource count
    /// and the types its values have.
    /// </summary>
    private static List<string> TypeNames(Stream stream)
    {
        using var reader = new BinaryReader(stream);
        reader.ReadInt64();
        reader.BaseStream.Seek(reader.ReadInt32(), SeekOrigin.Current);
        reader.ReadInt64();
        return Enumerable.Range(0, reader.ReadInt32()).Select(_ => reader.ReadString()).ToList();
    }

    [Fact]
    public void Every_typed_resource_value_names_a_type_that_loads()
    {
        var failures = new List<string>();
        var files = Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
            .Where(f => Path.GetFileName(f).StartsWith("Misazo.MeldeVan.") || Path.GetFileName(f).StartsWith("DevExpress."))
            .ToList();
        foreach (var assembly in files.Select(f => Assembly.Load(AssemblyName.GetAssemblyName(f))))
        {
            foreach (var resource in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".resources")))
            {
                failures.AddRange(TypeNames(assembly.GetManifestResourceStream(resource)!)
                    .Where(typeName => Type.GetType(typeName) is null
                                       && !WindowsDesktopAssemblies.Contains(new AssemblyName(typeName[(typeName.IndexOf(',') + 1)..].Trim()).Name))
                    .Select(typeName => $"{resource}: {typeName}"));
            }
        }

        Assert.True(files.Count > 20);
        Assert.Empty(failures);
    }
}
