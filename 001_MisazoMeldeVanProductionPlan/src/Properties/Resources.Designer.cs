using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.ProductionPlan.Properties;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[Localization("f8975e92-130c-4697-ba0e-9974a424e7ea")]
internal class Resources
{
  private static ResourceManager resourceMan;
  private static CultureInfo resourceCulture;

  internal Resources()
  {
  }

  [EditorBrowsable(EditorBrowsableState.Advanced)]
  internal static ResourceManager ResourceManager
  {
    get
    {
      if (object.ReferenceEquals(resourceMan, null))
      {
        resourceMan = new LocalizedResourceManager("Misazo.MeldeVan.ProductionPlan.Properties.Resources", typeof(Resources).Assembly);
      }
      return resourceMan;
    }
  }

  [EditorBrowsable(EditorBrowsableState.Advanced)]
  internal static CultureInfo Culture
  {
    get => resourceCulture;
    set => resourceCulture = value;
  }

  internal static string CalculatedTotal
  {
    get => ResourceManager.GetString("CalculatedTotal", resourceCulture);
  }

  internal static string DeleteSelectedRows
  {
    get => ResourceManager.GetString("DeleteSelectedRows", resourceCulture);
  }

  internal static string Error
  {
    get => ResourceManager.GetString("Error", resourceCulture);
  }

  internal static string ExportToXlsx
  {
    get => ResourceManager.GetString("ExportToXlsx", resourceCulture);
  }

  internal static string PostsNotInTasks
  {
    get => ResourceManager.GetString("PostsNotInTasks", resourceCulture);
  }

  internal static string ProductionPlan
  {
    get => ResourceManager.GetString("ProductionPlan", resourceCulture);
  }

  internal static string Project
  {
    get => ResourceManager.GetString("Project", resourceCulture);
  }

  internal static string ResourcesPrognose
  {
    get => ResourceManager.GetString("ResourcesPrognose", resourceCulture);
  }

  internal static string SaveFileSystemError
  {
    get => ResourceManager.GetString("SaveFileSystemError", resourceCulture);
  }

  internal static string StartdataAfterDeadline
  {
    get => ResourceManager.GetString("StartdataAfterDeadline", resourceCulture);
  }

  internal static string Warning
  {
    get => ResourceManager.GetString("Warning", resourceCulture);
  }
}
