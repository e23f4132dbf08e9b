/*
 * An immutable positional record with two flags, one for sending error reports and one for sending
 * usage statistics.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public record LoggingSettingsChangedArgs(bool SendErrorReports, bool SendUsageStatistics);
