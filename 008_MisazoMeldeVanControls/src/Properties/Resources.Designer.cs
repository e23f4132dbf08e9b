using System;

namespace Misazo.MeldeVan.Controls.Properties
{
	using System.Diagnostics;
	using System.Resources;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Globalization;
	using Misazo.MeldeVan.Localization;
	
	
	/// <summary>
	///  Contains strings and other objects that are localized.
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	[LocalizationAttribute("5809c35b-c259-4928-bc16-1a567862179d")]
	public class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;
		
		internal Resources()
		{
		}

		/// <summary>
		///  Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
		    get
			{
				if ((resourceMan is null))
				{
					resourceMan = new LocalizedResourceManager("Misazo.MeldeVan.Controls.Properties.Resources", typeof(Resources).Assembly);
				}
				
				return resourceMan;
			}
		}
		
		/// <summary>
		///  Overrides the current thread's CurrentUICulture property for all
		///  resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
		    get => resourceCulture;

			set => resourceCulture = value;
		}

		/// <summary>
		///  Looks up a localized string similar to Close.
		/// </summary>
		public static string Close => ResourceManager.GetString("Close", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Confirm.
		/// </summary>
		public static string Confirm => ResourceManager.GetString("Confirm", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Copy.
		/// </summary>
		public static string Copy => ResourceManager.GetString("Copy", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Custom reports.
		/// </summary>
		public static string CustomReports => ResourceManager.GetString("CustomReports", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Delete.
		/// </summary>
		public static string Delete => ResourceManager.GetString("Delete", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Delete selected server?.
		/// </summary>
		public static string DeleteSelectedServer => ResourceManager.GetString("DeleteSelectedServer", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Do you want to download template file into folder: {0}?.
		/// </summary>
		public static string DownloadTemplate => ResourceManager.GetString("DownloadTemplate", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Do you want to open the file?.
		/// </summary>
		public static string DoYouWantOpenFile => ResourceManager.GetString("DoYouWantOpenFile", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Error.
		/// </summary>
		public static string Error => ResourceManager.GetString("Error", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Expand.
		/// </summary>
		public static string Expand => ResourceManager.GetString("Expand", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Info.
		/// </summary>
		public static string Info => ResourceManager.GetString("Info", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Name.
		/// </summary>
		public static string Name => ResourceManager.GetString("Name", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Open.
		/// </summary>
		public static string Open => ResourceManager.GetString("Open", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Operation timeout. Try again.
		/// </summary>
		public static string OperationTimeout => ResourceManager.GetString("OperationTimeout", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to PDF.
		/// </summary>
		public static string Pdf => ResourceManager.GetString("Pdf", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Save.
		/// </summary>
		public static string Save => ResourceManager.GetString("Save", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to See less.
		/// </summary>
		public static string SeeLess => ResourceManager.GetString("SeeLess", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to See more.
		/// </summary>
		public static string SeeMore => ResourceManager.GetString("SeeMore", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to '{0}' is in wrong format.
		/// </summary>
		public static string StringWrongFormat => ResourceManager.GetString("StringWrongFormat", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to The unit differs from the units defined on the server. Do you want to keep it?.
		/// </summary>
		public static string UnitDiffersFromUnits => ResourceManager.GetString("UnitDiffersFromUnits", resourceCulture);

		/// <summary>
		///  Looks up a localized string similar to Warning.
		/// </summary>
		public static string Warning => ResourceManager.GetString("Warning", resourceCulture);
	}
}
