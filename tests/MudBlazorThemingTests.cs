/*
 * Checks three things: that the WebAssembly MudBlazor theming module puts one contributor into
 * each global bundle, that the bundle manager hands out a new empty list on every call, and that
 * the culture-aware login redirect adds the culture prefix and picks its navigation options from
 * IsBlazorWebApp. Two private fakes serve the redirect test: one records the navigation instead of
 * performing it, and the other always prefixes "fr/".
 */
#:package xunit.v3@3.2.2
#:project ../src
using Ixtetor.Galralin.AspNetCore.Components.Web;
using Ixtetor.Galralin.AspNetCore.Components.WebAssembly.Theming.MudBlazor;
using Ixtetor.Galralin.AspNetCore.Components.WebAssembly.Theming.MudBlazor.Bundling;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling;
using Ixtetor.Galralin.Modularity;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xunit;

namespace Ixtetor.Galralin.Tests;

public class MudBlazorThemingTests
{
    [Fact]
    public void ModuleAddsContributorsToGlobalBundles()
    {
        var services = new ServiceCollection();
        var module = new GalralinAspNetCoreComponentsWebAssemblyThemingMudBlazorModule();
        module.ServiceConfigurationContext = new ServiceConfigurationContext(services);
        module.ConfigureServices(module.ServiceConfigurationContext);
        var options = services.BuildServiceProvider().GetRequiredService<IOptions<GalralinBundlingOptions>>().Value;
        Assert.Equal([typeof(BlazorWebAssemblyMudBlazorStyleContributor)],
            options.StyleBundles[BlazorWebAssemblyMudBlazorStandardBundles.Styles.Global].Contributors);
        Assert.Equal([typeof(BlazorWebAssemblyMudBlazorScriptContributor)],
            options.ScriptBundles[BlazorWebAssemblyMudBlazorStandardBundles.Scripts.Global].Contributors);
    }

    [Fact]
    public async Task BundleManagerReportsNewEmptyLists()
    {
        var manager = new WebAssemblyMudBlazorComponentBundleManager();
        Assert.Empty(await manager.GetScriptBundleFilesAsync("any"));
        ((List<string>)await manager.GetStyleBundleFilesAsync("any")).Add("changed.css");
        Assert.Empty(await manager.GetStyleBundleFilesAsync("any"));
    }

    [Theory, InlineData(true), InlineData(false)]
    public async Task RedirectGoesToCultureLoginPage(bool isBlazorWebApp)
    {
        var navigation = new RecordingNavigationManager();
        await CultureAwareRedirectToLoginHelper.RedirectAsync(navigation, "authentication/login", new CultureHelper(),
            Options.Create(new GalralinAspNetCoreComponentsWebOptions { IsBlazorWebApp = isBlazorWebApp }));
        Assert.Equal("fr/authentication/login", navigation.Target);
        // True gives a forced full reload with no history entry state, while false gives
        // client-side navigation with a non-null history state.
        Assert.Equal(isBlazorWebApp, navigation.Options.ForceLoad);
        Assert.Equal(isBlazorWebApp, navigation.Options.HistoryEntryState is null);
    }

    private class RecordingNavigationManager : NavigationManager
    {
        public string? Target;
        public NavigationOptions Options;

        /// <summary>
        /// NavigateTo throws on a NavigationManager that was never initialized, so the base and
        /// current URIs are set here, with the current URI under the base.
        /// </summary>
        public RecordingNavigationManager() => Initialize("https://app/", "https://app/fr/orders");

        protected override void NavigateToCore(string uri, NavigationOptions options) => (Target, Options) = (uri, options);
    }

    private class CultureHelper : IRouteBasedCultureUrlHelper
    {
        public Task<string> PrependCulturePrefixAsync(string url) => Task.FromResult("fr/" + url);
    }
}
