/*
 * Implements the WebAssembly component bundle manager so that every bundle name, style or script,
 * yields an empty file list; it is marked for transient registration.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixtetor.Galralin.AspNetCore.Components.Web.Theming.MudBlazor.Bundling;
using Ixtetor.Galralin.DependencyInjection;

namespace Ixtetor.Galralin.AspNetCore.Components.WebAssembly.Theming.MudBlazor;

public class WebAssemblyMudBlazorComponentBundleManager : IComponentBundleManager, ITransientDependency
{
    /// <summary>
    /// The bundle name is never read, and each call returns a new empty list.
    /// </summary>
    public virtual Task<IReadOnlyList<string>> GetStyleBundleFilesAsync(string bundleName)
    {
        return Task.FromResult((IReadOnlyList<string>)new List<string>());
    }

    public virtual Task<IReadOnlyList<string>> GetScriptBundleFilesAsync(string bundleName)
    {
        return Task.FromResult((IReadOnlyList<string>)new List<string>());
    }
}
