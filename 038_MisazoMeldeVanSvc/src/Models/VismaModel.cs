/*
 * View model for editing a Visma cron job. It copies the job's fields, wraps both connection
 * strings in SqlServerSettings, and holds lists for the server and database choices. The next run
 * time and a readable description are computed from CronExpression on every read, and both are
 * null when the expression is empty.
 */
using System.ComponentModel.DataAnnotations;
using CronExpressionDescriptor;
using Quartz;

namespace Misazo.MeldeVan.Svc.Models;

public class VismaModel
{
    public string CronEditor { get; set; } = "HOURLY";
    public SqlServerSettings SqlServer { get; set; } = new(null);
    public SqlServerSettings VismaSqlServer { get; set; } = new(null);

    public List<string> Databases { get; set; } = [];
    public List<string> InstalledSqlServers { get; set; } = [];
    public List<string> VismaDatabases { get; set; } = [];

    public VismaModel()
    {
    }

    public VismaModel(Configuration.Models.VismaCronJob cronJob)
    {
        Id = cronJob.Id;
        Name = cronJob.Name;
        CronExpression = cronJob.CronExpression;
        CronEditor = cronJob.CronEditor;
        SqlServer = new SqlServerSettings(cronJob.ConnectionString);
        VismaSqlServer = new SqlServerSettings(cronJob.VismaConnectionString);
        Period = cronJob.Period;
    }

    public Guid Id { get; set; }
    [Required(ErrorMessageResourceName = nameof(Properties.Resources.ErrorNameRequired),
        ErrorMessageResourceType = typeof(Svc.Properties.Resources))]
    public string Name { get; set; }
    public string CronExpression { get; set; }
    public DateTime? NextTime => GetNextTime(CronExpression);
    public string CronDescriptor => GetDescriptor(CronExpression);

    private static string GetDescriptor(string expression)
    {
        return string.IsNullOrEmpty(expression) ? null : ExpressionDescriptor.GetDescription(expression);
    }

    private static DateTime? GetNextTime(string expression)
    {
        if(!string.IsNullOrEmpty(expression))
        {
            // Quartz evaluates the expression against the current UTC time and returns null when
            // no later fire time exists. The result is converted to the machine's local time. An
            // invalid expression throws here, so reading NextTime can fail.
            var nextTime = new CronExpression(expression).GetTimeAfter(DateTimeOffset.UtcNow);
            if (nextTime is not null) return nextTime.Value.LocalDateTime;
        }
        return null;
    }

    public int Period { get; set; }
}
