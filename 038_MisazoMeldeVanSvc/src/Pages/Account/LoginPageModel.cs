using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Misazo.MeldeVan.Shared.Utilities;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Models;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Pages.Account;

/// <summary>
/// The cookie login page (/Account/Login/): the user name and the password must match the stored
/// web app settings, whose password is a salted hash or, as stored before, its MD5.
/// </summary>
[AllowAnonymous]
public class LoginPageModel : PageModel
{
    private readonly IWebAppSettingsRepository _settingsRepository;

    public LoginPageModel(IWebAppSettingsRepository settingsRepository)
    {
        _settingsRepository = settingsRepository;
    }

    [BindProperty]
    public LoginModel Input { get; set; } = new();

    [BindProperty(SupportsGet = true)]
    public string? ReturnUrl { get; set; }

    public void OnGet()
    {
    }

    public async Task<IActionResult> OnPostAsync()
    {
        if (!ModelState.IsValid)
        {
            return Page();
        }

        var settings = _settingsRepository.Single();
        if (Input.Username != settings.Username || (Encryption.Md5(Input.Password) != settings.Password
            && new PasswordHasher<WebAppSettings>().VerifyHashedPassword(settings, settings.Password ?? "", Input.Password) == PasswordVerificationResult.Failed))
        {
            ModelState.AddModelError("", Resources.ErrorUsernameOrPassword);
            return Page();
        }

        var identity = new ClaimsIdentity(
            [new Claim(ClaimTypes.Name, settings.Username)],
            CookieAuthenticationDefaults.AuthenticationScheme);
        await HttpContext.SignInAsync(CookieAuthenticationDefaults.AuthenticationScheme, new ClaimsPrincipal(identity));

        return LocalRedirect(Url.IsLocalUrl(ReturnUrl) ? ReturnUrl! : "~/");
    }
}
