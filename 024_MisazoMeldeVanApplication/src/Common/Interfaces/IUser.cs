/*
 * Describes the current user. GetMessagePrefix builds a header line from the local date and time
 * and FullName, falling back to Username when FullName is null.
 */
namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IUser
{
    Guid Id { get; }
    Guid TenantId { get; }
    string Username { get; }
    string FullName { get; }
    bool IsHomeTenant { get; }

    public string GetMessagePrefix()
    {
        return $"{DateTime.Now.ToShortDateString()} {DateTime.Now.ToShortTimeString()}: {FullName ?? Username}:{Environment.NewLine}";
    }
}
