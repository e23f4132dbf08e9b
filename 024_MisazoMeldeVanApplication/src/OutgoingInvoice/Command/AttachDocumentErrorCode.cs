/*
 * A single error code, so a default value already reads as AlreadyAttached.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;
public enum AttachDocumentErrorCode
{
    AlreadyAttached
}
