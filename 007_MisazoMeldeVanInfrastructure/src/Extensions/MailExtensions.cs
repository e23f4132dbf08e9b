/*
 * Saves a System.Net.Mail message as an .eml file by converting it into a MimeKit message. The
 * extension is forced to .eml, missing folders are created, and attachment file names are switched
 * to RFC 2047 encoding before the file is written.
 */
using System;
using System.IO;
using System.Net.Mail;
using MimeKit;

namespace Misazo.MeldeVan.Infrastructure.Extensions;

public static class MailExtensions
{
    public static void WriteToFile(this MailMessage mail, string file)
    {
        ArgumentNullException.ThrowIfNull(mail);
        ArgumentNullException.ThrowIfNull(file);
        file = Path.ChangeExtension(file, ".eml");

        var directory = Path.GetDirectoryName(file);
        if (directory != string.Empty && !Directory.Exists(directory))
        {
            Directory.CreateDirectory(directory ?? throw new InvalidOperationException());
        }

        foreach (var ms in mail.Attachments)
        {
            // Rewinds each attachment stream so that the conversion reads its content from the
            // start, even after an earlier read or send.
            ms.ContentStream.Position = 0;
        }

        var message = MimeMessage.CreateFromMailMessage(mail);
        foreach (var attachment in message.Attachments)
        {
            if (attachment.ContentDisposition.Parameters.TryGetValue("filename", out Parameter v))
            {
                v.EncodingMethod = ParameterEncodingMethod.Rfc2047;
            }
        }

        using var stream = File.Create(file);
        message.WriteTo(stream);
    }
}
