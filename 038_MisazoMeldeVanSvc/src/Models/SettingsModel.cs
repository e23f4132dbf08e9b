/*
 * Form model for the service settings, the language choice and the app URLs, with Languages
 * supplying the dropdown items.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.Rendering;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Models;

public class SettingsModel
{
    public string DisplayName { get; set; }
    
    public string ServiceName { get; set; }
    
    public string Description { get; set; }
    
    public string LogOnAs { get; set; }
    
    public string ServicePath { get; set; }

    public string Language { get; set; }
    
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorUsernameRequired))]
    public string Username { get; set; }
    
    /// <summary>
    /// Unlike Username, Password has no Required attribute, so it may be submitted empty.
    /// </summary>
    [DataType(DataType.Password)]
    public string Password { get; set; }
    
    /// <summary>
    /// Required fails only on a null array, so an empty array passes.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorAppUrlRequired))]
    public string[] AppUrls { get; set; }
    
    public long MaxDbVersion { get; set; }

    /// <summary>
    /// Starts as an empty array so a view can enumerate it without a null check.
    /// </summary>
    public SelectListItem[] Languages { get; set; } = [];
}
