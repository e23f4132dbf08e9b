/*
 * Holds lowercase file extension constants, each with its leading dot, and a check that tells
 * whether an extension is one of the five image extensions listed.
 */
namespace Misazo.MeldeVan.Infrastructure.Constants;

public static class FileExtensions
{
    public const string Eml = ".eml";
    public const string Xml = ".xml";
    public const string Pdf = ".pdf";
    public const string Xlsx = ".xlsx";
    public const string Xls = ".xls";
    public const string Docx = ".docx";
    public const string Doc = ".doc";
    public const string Json = ".json";
    public const string Csv = ".csv";
    public const string Bak = ".bak";
    public const string Zip = ".zip";
    public const string Log = ".log";
    public const string Txt = ".txt";
    public const string Jpg = ".jpg";
    public const string Jpeg = ".jpeg";
    public const string Png = ".png";
    public const string Gif = ".gif";
    public const string Bmp = ".bmp";

    /// <summary>
    /// Uses exact, case-sensitive string equality, so the dot is required: ".png" returns true,
    /// while ".PNG", "png" and null all return false.
    /// </summary>
    public static bool IsImage(string extension)
    {
        return extension == Jpeg ||
               extension == Jpg ||
               extension == Png ||
               extension == Gif ||
               extension == Bmp;
    }
}
