/*
 * View models for a SmartDok cron job. SmartDokAccountModel holds the chosen authentication method
 * with its token or credential fields, and SmartDokModel adds the schedule, the name and the SQL
 * Server target. Stored jobs are loaded through the copying constructor. NextTime and
 * CronDescriptor are recomputed from CronExpression on each read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Models;

public class SmartDokAccountModel
{
    public SmartDokAuthMethod AuthMethod { get; set; }

    public string IntegrationToken { get; set; }

    public string Username { get; set; }

    public string Password { get; set; }

    public string AccessToken { get; set; }
}

public class SmartDokModel : SmartDokAccountModel
{
    /// <summary>
    /// Range rejects 0 and negative periods, and the default of 1 is valid.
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
    public string DatabaseOptional { get; set; }
    
    public SmartDokModel() { }

    /// <summary>
    /// AccessToken is copied along with the credentials. DatabaseOptional is not set here and stays
    /// null, and the server lists stay empty.
    /// </summary>
    public SmartDokModel(SmartDokCronJob cronJob)
    {
        Id = cronJob.Id;
        Name = cronJob.Name;
        AuthMethod = cronJob.AuthMethod;
        IntegrationToken = cronJob.IntegrationToken;
        Username = cronJob.Username;
        Password = cronJob.Password;
        Period = cronJob.Period;
        CronExpression = cronJob.CronExpression;
        CronEditor = cronJob.CronEditor;
        SqlServer = new SqlServerSettings(cronJob.ConnectionString);
        AccessToken = cronJob.AccessToken;
    }
    
    private static string GetDescriptor(string expression)
    {
        return string.IsNullOrEmpty(expression) ? default : CronExpressionDescriptor.ExpressionDescriptor.GetDescription(expression);
    }

    /// <summary>
    /// Gives null for an empty expression or when Quartz finds no later fire time; otherwise it
    /// gives the next UTC fire time converted to local time. An unparseable expression makes the
    /// Quartz constructor throw.
    /// </summary>
    private static DateTime? GetNextTime(string expression)
    {
        if (string.IsNullOrEmpty(expression))
            return null;
        
        var cron = new Quartz.CronExpression(expression);
        var nextTime = cron.GetTimeAfter(DateTimeOffset.UtcNow);
            
        return nextTime?.LocalDateTime;
    }
}
