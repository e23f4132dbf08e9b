/*
 * View models for a Ditio cron job. DitioAccountModel carries the account credentials and the
 * environment, and DitioModel adds the schedule, the name and the SQL Server target. A DitioModel
 * is created empty for a new job or filled from a stored DitioCronJob through its constructor.
 * NextTime and CronDescriptor are computed from CronExpression on every read, so they follow edits
 * to the expression without a refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Models;

public class DitioAccountModel
{
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorClientIdRequired))]
    public string ClientId { get; set; }
    
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorClientSecretRequired))]
    public string ClientSecret { get; set; }
    
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorUsernameRequired))]
    public string Username { get; set; }
    
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPasswordRequired))]
    public string Password { get; set; }
    
    public DitioEnvironment Environment { get; set; } = DitioEnvironment.Production;

    /// <summary>
    /// Both values come from a throwaway DitioCronJob. Only this one passes the current
    /// Environment; Scope reads a job left at its defaults.
    /// </summary>
    public string IdentityBaseUrl => new DitioCronJob { Environment = Environment }.IdentityBaseUrl;
    public string Scope => new DitioCronJob().Scope;
}

public class DitioModel : DitioAccountModel
{
    /// <summary>
    /// Range rejects 0 and negative periods, and the default of 1 already passes.
    /// </summary>
    [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorMinPeriod))]
    public int Period { get; set; } = 1;

    public string CronEditor { get; set; } = "HOURLY";

    public SqlServerSettings SqlServer { get; set; } = new();

    public List<string> InstalledSqlServers { get; set; } = new();

    public List<string> Databases { get; set; } = new();
    
    public Guid Id { get; set; }
    
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorNameRequired))]
    public string Name { get; set; }
    
    public string CronExpression { get; set; }
    public DateTime? NextTime => GetNextTime(CronExpression);
    public string CronDescriptor => GetDescriptor(CronExpression);

    public DitioModel() { }

    /// <summary>
    /// InstalledSqlServers and Databases are not copied and stay empty lists. The stored connection
    /// string is parsed back into separate SqlServer fields.
    /// </summary>
    public DitioModel(DitioCronJob cronJob)
    {
        Id = cronJob.Id;
        Name = cronJob.Name;
        ClientId = cronJob.ClientId;
        ClientSecret = cronJob.ClientSecret;
        Username = cronJob.Username;
        Password = cronJob.Password;
        CronExpression = cronJob.CronExpression;
        CronEditor = cronJob.CronEditor;
        SqlServer = new SqlServerSettings(cronJob.ConnectionString);
        Environment = cronJob.Environment;
        Period = cronJob.Period;
    }
    
    /// <summary>
    /// Returns null for a missing or empty expression; otherwise it returns the text that the
    /// CronExpressionDescriptor library produces for it.
    /// </summary>
    private static string GetDescriptor(string expression)
    {
        return string.IsNullOrEmpty(expression) ? default : CronExpressionDescriptor.ExpressionDescriptor.GetDescription(expression);
    }

    /// <summary>
    /// The Quartz constructor throws on an expression it cannot parse, so reading NextTime can
    /// throw. A valid expression with no fire time left gives null, and a found UTC time is
    /// converted to local time.
    /// </summary>
    private static DateTime? GetNextTime(string expression)
    {
        if (!string.IsNullOrEmpty(expression))
        {
            var cron = new Quartz.CronExpression(expression);
            var nextTime = cron.GetTimeAfter(DateTimeOffset.UtcNow);
            if (nextTime.HasValue) return nextTime.Value.LocalDateTime;
        }

        return null;
    }
}
