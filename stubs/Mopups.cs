// Stand-in for Mopups (popup pages over the app's page), which no registry here serves: a stack of shown popups.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Mopups.Pages;

namespace Mopups.Pages
{
    public class PopupPage : ContentPage { }
}

namespace Mopups.Services
{
    public sealed class MopupService
    {
        readonly List<PopupPage> stack = new();
        public static MopupService Instance { get; } = new();
        public IReadOnlyList<PopupPage> PopupStack => stack;

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            stack.Add(page);
            Renderer.Show(page);
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            stack.RemoveAt(stack.Count - 1);
            return Task.CompletedTask;
        }
    }
}

namespace Mopups.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder) => builder;
    }
}
