/*
 * Form model for an endpoint entry. It is built empty for a new entry or copied from
 * EndpointSettings, and SqlServer holds the parsed connection string.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Models;

public class Endpoint2Model
{
    public SqlServerSettings SqlServer { get; set; } = new();

    public List<string> InstalledSqlServers { get; set; } = new();

    public List<string> Databases { get; set; } = new();

    /// <summary>
    /// A new endpoint starts enabled, while the copying constructor takes Enabled from the
    /// settings.
    /// </summary>
    public Endpoint2Model()
    {
        Enabled = true;
    }

    public Endpoint2Model(EndpointSettings eps)
    {
        // The settings Id is stored as its string form.
        Id = eps.Id.ToString();
        Name = eps.Name;
        ApiKey1 = eps.ApiKey1;
        ApiKey2 = eps.ApiKey2;
        Enabled = eps.Enabled;
        SqlServer = new SqlServerSettings(eps.ConnectionString);
    }
    
    public string Id { get; set; }
    
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorNameRequired))]
    public string Name { get; set; }
    
    public string ApiKey1 { get; set; }
    
    public string ApiKey2 { get; set; }
    
    public bool Enabled { get; set; }
}
