/*
 * Login form credentials. Both fields are required with localized messages, and Password is marked
 * as a password type so MVC editors render it masked.
 */
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Models;

public class LoginModel
{
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorUsernameRequired))]
    public string Username { get; set; }
    
    [DataType(DataType.Password)]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPasswordRequired))]
    public string Password { get; set; }
}
