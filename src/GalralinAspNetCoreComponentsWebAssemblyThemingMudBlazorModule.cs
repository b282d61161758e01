/*
 * Wires MudBlazor theming into a Blazor WebAssembly client by declaring the modules this one
 * builds on. During service configuration it adds a global style bundle and a global script
 * bundle, each filled by a single contributor type.
 */
using Microsoft.Extensions.Options;
using Ixtetor.Galralin.AspNetCore.Components.WebAssembly.Theming.MudBlazor.Bundling;
using Ixtetor.Galralin.AspNetCore.Components.Web;
using Ixtetor.Galralin.AspNetCore.Components.Web.Theming.MudBlazor;
using Ixtetor.Galralin.AspNetCore.Components.WebAssembly;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling;
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.AspNetCore.Components.WebAssembly.Theming.MudBlazor;

/// <summary>
/// Lists the modules this one depends on, including the WebAssembly MudBlazor bundling module whose
/// standard bundle names are used below.
/// </summary>
[DependsOn(
    typeof(GalralinAspNetCoreComponentsWebAssemblyThemingMudBlazorBundlingModule),
    typeof(GalralinAspNetCoreComponentsWebThemingMudBlazorModule),
    typeof(GalralinAspNetCoreComponentsWebAssemblyModule)
    )]
public class GalralinAspNetCoreComponentsWebAssemblyThemingMudBlazorModule : GalralinModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<GalralinBundlingOptions>(options =>
        {
            // Each bundle is registered under a standard bundle name, and its lambda only attaches
            // a contributor type rather than naming files directly.
            options.StyleBundles.Add(BlazorWebAssemblyMudBlazorStandardBundles.Styles.Global, bundle =>
            {
                bundle.AddContributors(typeof(BlazorWebAssemblyMudBlazorStyleContributor));
            });

            options.ScriptBundles.Add(BlazorWebAssemblyMudBlazorStandardBundles.Scripts.Global, bundle =>
            {
                bundle.AddContributors(typeof(BlazorWebAssemblyMudBlazorScriptContributor));
            });
        });
    }
}
