// Stand-in for the Galralin framework, the host that loads this module: only what src/ uses.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixtetor.Galralin.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.DependencyInjection
{
    public interface ITransientDependency;
}

namespace Ixtetor.Galralin.Modularity
{
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes => dependedTypes;
    }

    public class ServiceConfigurationContext(IServiceCollection services)
    {
        public IServiceCollection Services => services;
    }

    /// <summary>A module; the host sets its context before it calls ConfigureServices.</summary>
    public abstract class GalralinModule
    {
        public ServiceConfigurationContext ServiceConfigurationContext { get; set; }

        public virtual void ConfigureServices(ServiceConfigurationContext context) { }

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class =>
            ServiceConfigurationContext.Services.Configure(configureOptions);
    }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling
{
    public class GalralinBundlingOptions
    {
        public BundleConfigurationCollection StyleBundles { get; } = new();
        public BundleConfigurationCollection ScriptBundles { get; } = new();
    }

    public class BundleConfigurationCollection : Dictionary<string, BundleConfiguration>
    {
        public void Add(string bundleName, Action<BundleConfiguration> configureAction) =>
            configureAction(TryGetValue(bundleName, out var bundle) ? bundle : this[bundleName] = new());
    }

    public class BundleConfiguration
    {
        public List<Type> Contributors { get; } = new();

        public void AddContributors(params Type[] contributorTypes) => Contributors.AddRange(contributorTypes);
    }
}

namespace Ixtetor.Galralin.AspNetCore.Components.Web
{
    public class GalralinAspNetCoreComponentsWebOptions
    {
        public bool IsBlazorWebApp { get; set; }
    }

    public interface IRouteBasedCultureUrlHelper
    {
        Task<string> PrependCulturePrefixAsync(string url);
    }
}

namespace Ixtetor.Galralin.AspNetCore.Components.Web.Theming.MudBlazor
{
    public class GalralinAspNetCoreComponentsWebThemingMudBlazorModule : GalralinModule;
}

namespace Ixtetor.Galralin.AspNetCore.Components.Web.Theming.MudBlazor.Bundling
{
    public interface IComponentBundleManager
    {
        Task<IReadOnlyList<string>> GetStyleBundleFilesAsync(string bundleName);
        Task<IReadOnlyList<string>> GetScriptBundleFilesAsync(string bundleName);
    }
}

namespace Ixtetor.Galralin.AspNetCore.Components.WebAssembly
{
    public class GalralinAspNetCoreComponentsWebAssemblyModule : GalralinModule;
}

namespace Ixtetor.Galralin.AspNetCore.Components.WebAssembly.Theming.MudBlazor.Bundling
{
    public class GalralinAspNetCoreComponentsWebAssemblyThemingMudBlazorBundlingModule : GalralinModule;

    public static class BlazorWebAssemblyMudBlazorStandardBundles
    {
        public static class Styles { public const string Global = "MudBlazor.Global"; }
        public static class Scripts { public const string Global = "MudBlazor.Global"; }
    }

    public class BlazorWebAssemblyMudBlazorStyleContributor;
    public class BlazorWebAssemblyMudBlazorScriptContributor;
}
