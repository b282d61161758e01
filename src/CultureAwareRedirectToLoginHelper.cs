using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.Options;
using System.Threading.Tasks;
using Ixtetor.Galralin.AspNetCore.Components.Web;

namespace Ixtetor.Galralin.AspNetCore.Components.WebAssembly.Theming.MudBlazor;

/// <summary>
/// Provides helper methods for redirection to the login page while considering culture based on 
/// <see cref="GalralinAspNetCoreComponentsWebOptions.IsBlazorWebApp"/>.
/// </summary>
public static class CultureAwareRedirectToLoginHelper
{
    public static async Task RedirectAsync(
        NavigationManager navigation,
        string loginUrl,
        IRouteBasedCultureUrlHelper cultureUrlHelper,
        IOptions<GalralinAspNetCoreComponentsWebOptions> webOptions)
    {
        // The culture prefix is added before either navigation path, so both hosting models land
        // on the localized login page.
        var cultureAwareLoginUrl = await cultureUrlHelper
            .PrependCulturePrefixAsync(loginUrl)
            .ConfigureAwait(false);

        // A Blazor Web App needs a full page load to reach the server login endpoint; standalone
        // WebAssembly goes through the client authentication flow instead.
        if (webOptions.Value.IsBlazorWebApp)
        {
            // Blazor Web App - use NavigateTo with forceLoad
            navigation.NavigateTo(cultureAwareLoginUrl, forceLoad: true);
        }
        else
        {
            // Blazor WebAssembly - use NavigateToLogin
            navigation.NavigateToLogin(cultureAwareLoginUrl);
        }
    }
}
