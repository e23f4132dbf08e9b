/*
 * The single stored record of the web app's login username, hashed password and display language.
 */
using LiteDB;

namespace Misazo.MeldeVan.Svc.Configuration.Models;

public class WebAppSettings {
    
    public ObjectId Id { get; set; }

    public string Username { get; set; }
    public string Password { get; set; }
    
    public string Language { get; set; }
}
