/*
 * Runs the WebAssembly MudBlazor theming module's configuration on a bare ServiceCollection and
 * registers the bundle manager as transient. It then prints every style and script bundle from the
 * resolved options, with the manager's file count for each.
 */
#:project ../src
// Does the Galralin host's part for this module, then prints its bundles.
using Ixtetor.Galralin.AspNetCore.Components.Web.Theming.MudBlazor.Bundling;
using Ixtetor.Galralin.AspNetCore.Components.WebAssembly.Theming.MudBlazor;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling;
using Ixtetor.Galralin.Modularity;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

var services = new ServiceCollection();
var module = new GalralinAspNetCoreComponentsWebAssemblyThemingMudBlazorModule();
// This must be set before ConfigureServices, because GalralinModule.Configure reads this property
// rather than its argument, so a null context would throw.
module.ServiceConfigurationContext = new ServiceConfigurationContext(services);
module.ConfigureServices(module.ServiceConfigurationContext);
services.AddTransient<IComponentBundleManager, WebAssemblyMudBlazorComponentBundleManager>();
var provider = services.BuildServiceProvider();
var options = provider.GetRequiredService<IOptions<GalralinBundlingOptions>>().Value;
var manager = provider.GetRequiredService<IComponentBundleManager>();
foreach (var (name, bundle) in options.StyleBundles)
{
    // With the module's contributor, the global style bundle prints as "style MudBlazor.Global:
    // BlazorWebAssemblyMudBlazorStyleContributor, n files".
    Console.WriteLine($"style {name}: {string.Join(", ", bundle.Contributors.Select(t => t.Name))}, {(await manager.GetStyleBundleFilesAsync(name)).Count} files");
}
foreach (var (name, bundle) in options.ScriptBundles)
{
    Console.WriteLine($"script {name}: {string.Join(", ", bundle.Contributors.Select(t => t.Name))}, {(await manager.GetScriptBundleFilesAsync(name)).Count} files");
}
