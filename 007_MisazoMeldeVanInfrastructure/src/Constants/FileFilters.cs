/*
 * Exposes filter strings taken from the generated Resources class. Each property reads its
 * resource again on every access instead of caching the value.
 */
using Misazo.MeldeVan.Infrastructure.Properties;

namespace Misazo.MeldeVan.Infrastructure.Constants;

public static class FileFilters
{
    public static string Xml => Resources.FileFilterXml;
    public static string Xls => Resources.FileFilterXls;
    public static string Xlsx => Resources.FileFilterXlsx;
    public static string Excel => Resources.FileFilterExcel;
    public static string OpenXml => Resources.FileFilterOpenXml;
    public static string Json => Resources.FileFilterJson;
    public static string Image => Resources.FileFilterImage;
    public static string Sdf => Resources.FileFilterSdf;
    public static string MeldeVan => Resources.FileFilterMeldeVan;
    public static string Pdf => Resources.FileFilterPdf;
    /// <summary>
    /// Report reads the resource named FileFilterReport2, not FileFilterReport.
    /// </summary>
    public static string Report => Resources.FileFilterReport2;
    public static string Sql => Resources.FileFilterSql;
}
