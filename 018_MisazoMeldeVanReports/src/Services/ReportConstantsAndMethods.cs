namespace Misazo.MeldeVan.Reports.Services;

/// <summary>
/// Names shared by the reports.
/// </summary>
public static class ReportConstantsAndMethods
{
    /// <summary>
    /// Column keys of a budget post row (XrPost); each is the name of the post's field it shows.
    /// </summary>
    public static class Post
    {
        public const string PostNr = "PostNr";
        public const string DescriptionPlain = "DescriptionPlain";
        public const string Notes = "Notes";
        public const string UnitName = "UnitName";
        public const string Quantity = "Quantity";
        public const string UnitPrice = "UnitPrice";
        public const string PostPrice = "PostPrice";
    }
}
