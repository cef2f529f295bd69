// Stand-in for .NET MAUI's host and handler layer (Microsoft.Maui, Microsoft.Maui.Hosting, Microsoft.Maui.Handlers,
// Microsoft.Maui.Controls.Hosting) and for .NET for Android's MauiApplication and MauiAppCompatActivity.
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui
{
    public readonly record struct Thickness(double Left, double Top, double Right, double Bottom)
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize) { }
        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }

        internal static Thickness Parse(string text)
        {
            var n = text.Split(',').Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray();
            return n.Length switch { 1 => new(n[0]), 2 => new(n[0], n[1]), _ => new(n[0], n[1], n[2], n[3]) };
        }
    }

    public enum GridUnitType { Absolute, Star, Auto }

    public readonly record struct GridLength(double Value, GridUnitType GridUnitType)
    {
        public static readonly GridLength Auto = new(1, GridUnitType.Auto), Star = new(1, GridUnitType.Star);
        public GridLength(double value) : this(value, GridUnitType.Absolute) { }

        internal static GridLength Parse(string text) => text == "Auto" ? Auto
            : text.EndsWith('*') ? new(text == "*" ? 1 : double.Parse(text[..^1], CultureInfo.InvariantCulture), GridUnitType.Star)
            : new(double.Parse(text, CultureInfo.InvariantCulture));
    }

    public interface IPropertyMapper { }

    public interface IPropertyMapper<in TVirtualView, in TViewHandler> : IPropertyMapper { }

    // Maps no properties: the app's handler reads its view when it makes the platform view.
    public class PropertyMapper : IPropertyMapper { }

    public class PropertyMapper<TVirtualView, TViewHandler>(params IPropertyMapper[] chained) : PropertyMapper, IPropertyMapper<TVirtualView, TViewHandler> { }

    public abstract class MauiApplication(IntPtr handle, JniHandleOwnership ownership) : Android.App.Application(handle, ownership)
    {
        protected abstract MauiApp CreateMauiApp();

        public override void OnCreate()
        {
            CreateMauiApp();
            base.OnCreate();
        }
    }

    public class MauiAppCompatActivity : Activity
    {
        internal static MauiAppCompatActivity Running;

        protected internal override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Running = this;
        }

        // The window is up: the app's main page is shown.
        protected internal override void OnResume()
        {
            base.OnResume();
            // MAUI's MauiAppCompatActivity creates its window and main page in OnCreate; here the
            // page appears only once the activity resumes.
            Controls.Application.Current.Start();
        }
    }
}

namespace Microsoft.Maui.Hosting
{
    public sealed class MauiApp
    {
        public static MauiAppBuilder CreateBuilder() => new();
    }

    public sealed class MauiAppBuilder
    {
        internal Func<Controls.Application> CreateApp;

        public MauiAppBuilder ConfigureFonts(Action<IFontCollection> configure)
        {
            configure(new FontCollection());
            return this;
        }

        public MauiAppBuilder ConfigureMauiHandlers(Action<IMauiHandlersCollection> configure)
        {
            configure(new HandlersCollection());
            return this;
        }

        // Building creates the app object, as MAUI does when Android starts the application.
        public MauiApp Build()
        {
            CreateApp();
            return new MauiApp();
        }
    }

    public interface IFontCollection
    {
        IFontCollection AddFont(string filename, string alias);
    }

    // No text is drawn, so the fonts are only named.
    sealed class FontCollection : IFontCollection
    {
        public IFontCollection AddFont(string filename, string alias) => this;
    }

    public interface IMauiHandlersCollection
    {
        IMauiHandlersCollection AddHandler(Type viewType, Type handlerType);
    }

    sealed class HandlersCollection : IMauiHandlersCollection
    {
        public IMauiHandlersCollection AddHandler(Type viewType, Type handlerType)
        {
            Controls.Renderer.Handlers[viewType] = handlerType;
            return this;
        }
    }
}

namespace Microsoft.Maui.Controls.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseMauiApp<TApp>(this MauiAppBuilder builder) where TApp : Application, new()
        {
            builder.CreateApp = () => new TApp();
            return builder;
        }
    }
}

namespace Microsoft.Maui.Handlers
{
    public abstract class ViewHandler
    {
        public static IPropertyMapper ViewMapper { get; } = new PropertyMapper();
        public object PlatformView { get; private protected set; }
        public Context Context => MauiAppCompatActivity.Running;
        internal abstract void Connect(Controls.View view);
    }

    public abstract class ViewHandler<TVirtualView, TPlatformView>(IPropertyMapper mapper) : ViewHandler
        where TVirtualView : Controls.View where TPlatformView : class
    {
        public TVirtualView VirtualView { get; private set; }
        protected abstract TPlatformView CreatePlatformView();
        /// <summary>
        /// Never called here; MAUI calls it when a handler is disconnected from its view.
        /// </summary>
        protected virtual void DisconnectHandler(TPlatformView platformView) { }

        /// <summary>
        /// Only creates the platform view and links view and handler both ways. MAUI's
        /// SetVirtualView also calls ConnectHandler and then applies every mapped property.
        /// </summary>
        internal override void Connect(Controls.View view)
        {
            VirtualView = (TVirtualView)view;
            PlatformView = CreatePlatformView();
            view.Handler = this;
        }
    }
}
