// Stand-in for Microsoft.Maui.Controls, .NET MAUI's UI framework, and its renderer: plain objects holding what
// the app sets, with no drawing. Showing a page connects the registered handlers and loads each web view.
using System.Collections;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;

namespace Microsoft.Maui.Controls;

[AttributeUsage(AttributeTargets.Class)]
public sealed class ContentPropertyAttribute(string name) : Attribute
{
    public string Name => name;
}

public abstract class Element
{
    public virtual IEnumerable<Element> GetVisualChildren() => [];
}

public class VisualElement : Element
{
    public bool IsVisible { get; set; } = true;
    public double WidthRequest { get; set; } = -1;
    public double HeightRequest { get; set; } = -1;
    public double MinimumHeightRequest { get; set; } = -1;
    public Color BackgroundColor { get; set; }
}

public class View : VisualElement
{
    internal int Row, Column;
    public Thickness Margin { get; set; }
    public LayoutOptions HorizontalOptions { get; set; }
    public LayoutOptions VerticalOptions { get; set; }
    public IList<TapGestureRecognizer> GestureRecognizers { get; } = new List<TapGestureRecognizer>();
    public ViewHandler Handler { get; internal set; }
}

[ContentProperty(nameof(Children))]
public class Layout : View
{
    public IList<View> Children { get; } = new List<View>();
    public Thickness Padding { get; set; }
    public override IEnumerable<Element> GetVisualChildren() => Children;
}

public enum StackOrientation { Vertical, Horizontal }

public class StackLayout : Layout
{
    public StackOrientation Orientation { get; set; }
}

public class Grid : Layout
{
    public IList<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    public IList<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
    public static void SetRow(View view, int row) => view.Row = row;
    public static void SetColumn(View view, int column) => view.Column = column;
    public static int GetRow(View view) => view.Row;
    public static int GetColumn(View view) => view.Column;

    public void Add(View view, int column = 0, int row = 0)
    {
        SetColumn(view, column);
        SetRow(view, row);
        Children.Add(view);
    }
}

public class RowDefinition
{
    public GridLength Height { get; set; } = GridLength.Star;
}

public class ColumnDefinition
{
    public GridLength Width { get; set; } = GridLength.Star;
}

[ContentProperty(nameof(Content))]
public class ContentView : View
{
    public View Content { get; set; }
    public Thickness Padding { get; set; }
    public override IEnumerable<Element> GetVisualChildren() => Content == null ? [] : [Content];
}

public class ScrollView : ContentView { }

public class Frame : ContentView { }

public class Label : View
{
    public string Text { get; set; }
}

public class ImageSource
{
    public string File { get; init; }
    public static implicit operator ImageSource(string file) => new() { File = file };
    public override string ToString() => File;
}

public class Image : View
{
    public ImageSource Source { get; set; }
}

public class Button : View
{
    public string Text { get; set; }
    public ImageSource ImageSource { get; set; }
    public event EventHandler Clicked;
    public void SendClicked() => Clicked?.Invoke(this, EventArgs.Empty);
}

public class TapGestureRecognizer
{
    public event EventHandler Tapped;
    public void SendTapped(View sender) => Tapped?.Invoke(sender, EventArgs.Empty);
}

public class ActivityIndicator : View
{
    public bool IsRunning { get; set; }
}

public class Picker : View
{
    int selectedIndex = -1;
    public IList<string> Items { get; } = new List<string>();
    public event EventHandler SelectedIndexChanged;
    public string SelectedItem => selectedIndex < 0 ? null : Items[selectedIndex];

    public int SelectedIndex
    {
        get => selectedIndex;
        // There is no range check here, so any index is stored and SelectedItem then throws past
        // the end of Items; MAUI's Picker coerces SelectedIndex into range.
        set
        {
            if (value == selectedIndex) return;
            selectedIndex = value;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

[ContentProperty(nameof(View))]
public class ViewCell
{
    public View View { get; set; }
}

public class ItemTappedEventArgs(object group, object item, int itemIndex) : EventArgs
{
    public object Group => group;
    public object Item => item;
    public int ItemIndex => itemIndex;
}

public class ListView : View
{
    public IEnumerable ItemsSource { get; set; }
    public DataTemplate ItemTemplate { get; set; }
    public int RowHeight { get; set; }
    public event EventHandler<ItemTappedEventArgs> ItemTapped;

    // The rows the platform list shows: a ViewCell for each item, made from ItemTemplate against that item.
    public IList<View> CreateRows() => ItemsSource.Cast<object>().Select(i => ((ViewCell)ItemTemplate.CreateContent(i)).View).ToList();

    public void NotifyRowTapped(int index) => ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, ItemsSource.Cast<object>().ElementAt(index), index));
}

public class WebViewSource
{
    public static implicit operator WebViewSource(string url) => new UrlWebViewSource { Url = url };
}

public class UrlWebViewSource : WebViewSource
{
    public string Url { get; set; }
}

public class WebNavigatingEventArgs(string url) : EventArgs
{
    public string Url => url;
    public bool Cancel { get; set; }
}

public class WebNavigatedEventArgs(string url) : EventArgs
{
    public string Url => url;
}

public class WebView : View
{
    public WebViewSource Source { get; set; }
    public event EventHandler<WebNavigatingEventArgs> Navigating;
    public event EventHandler<WebNavigatedEventArgs> Navigated;

    // The platform web view going to url: Navigating, then, unless cancelled, Navigated (the page is not fetched).
    public void Load(string url)
    {
        var args = new WebNavigatingEventArgs(url);
        Navigating?.Invoke(this, args);
        if (!args.Cancel) Navigated?.Invoke(this, new WebNavigatedEventArgs(url));
    }
}

public class Page : VisualElement
{
    public string Title { get; set; }
}

[ContentProperty(nameof(Content))]
public class ContentPage : Page
{
    public View Content { get; set; }
    public override IEnumerable<Element> GetVisualChildren() => Content == null ? [] : [Content];
}

public class DataTemplate
{
    readonly Func<object, object> make;
    public DataTemplate(Type type) => make = _ => Activator.CreateInstance(type);
    internal DataTemplate(Func<object, object> make) => this.make = make;
    public object CreateContent() => make(null);
    internal object CreateContent(object item) => make(item);
}

public class ResourceDictionary : Dictionary<string, object>
{
    public ICollection<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();
    /// <summary>
    /// Setting Source loads nothing in this stub, unlike MAUI, which loads the referenced XAML
    /// dictionary into it.
    /// </summary>
    public Uri Source { get; set; }

    internal bool TryFind(string key, out object value)
    {
        if (TryGetValue(key, out value)) return true;
        foreach (var merged in MergedDictionaries)
            if (merged.TryFind(key, out value)) return true;
        return false;
    }
}

public class Application : Element
{
    Page mainPage;
    internal bool Running;
    public static Application Current { get; set; }
    public ResourceDictionary Resources { get; set; } = new();

    public Application() => Current = this;

    public Page MainPage
    {
        get => mainPage;
        set
        {
            mainPage = value;
            if (Running && value is Shell shell) shell.Show(shell.Items[0]);
        }
    }

    // The window is up (the activity resumed): the main page is shown.
    internal void Start()
    {
        Running = true;
        OnStart();
        MainPage = MainPage;
    }

    protected virtual void OnStart() { }
    /// <summary>
    /// OnSleep and OnResume are never called in this stub, unlike MAUI, which calls them as the app
    /// goes to the background and comes back.
    /// </summary>
    protected virtual void OnSleep() { }
    protected virtual void OnResume() { }
}

public class ShellContent
{
    public string Title { get; set; }
    public ImageSource Icon { get; set; }
    public string Route { get; set; }
    public DataTemplate ContentTemplate { get; set; }
    internal Page Page;
}

public class ShellNavigationState(string location)
{
    public Uri Location { get; } = new(location, UriKind.Relative);
}

public class ShellNavigatingEventArgs(ShellNavigationState target) : EventArgs
{
    public ShellNavigationState Target => target;
    public bool Cancelled { get; private set; }
    public bool Cancel() => Cancelled = true;
}

[ContentProperty(nameof(Items))]
public class Shell : Page
{
    bool flyoutIsPresented;
    public static Shell Current => Application.Current?.MainPage as Shell;
    public IList<ShellContent> Items { get; } = new List<ShellContent>();
    public ShellContent CurrentItem { get; private set; }
    public Page CurrentPage => CurrentItem?.Page;
    public double FlyoutWidth { get; set; }
    public DataTemplate FlyoutHeaderTemplate { get; set; }
    public DataTemplate ItemTemplate { get; set; }
    /// <summary>
    /// FlyoutHeader can't be set from outside here and is built from FlyoutHeaderTemplate only when
    /// the flyout opens; in MAUI it is a settable property.
    /// </summary>
    public View FlyoutHeader { get; private set; }
    public Color TitleColor { get; set; }
    public Color FlyoutBackgroundColor { get; set; }

    public bool FlyoutIsPresented
    {
        get => flyoutIsPresented;
        set
        {
            flyoutIsPresented = value;
            if (value) FlyoutHeader ??= (View)FlyoutHeaderTemplate?.CreateContent();
        }
    }

    public Task GoToAsync(string route) => GoToAsync(route, true);

    /// <summary>
    /// The animate argument is ignored and no OnNavigated call follows, unlike MAUI's Shell; a
    /// route that matches no item's Route makes First throw.
    /// </summary>
    public Task GoToAsync(string route, bool animate)
    {
        var args = new ShellNavigatingEventArgs(new ShellNavigationState(route));
        OnNavigating(args);
        if (!args.Cancelled) Show(Items.First(i => i.Route == route.Trim('/')));
        return Task.CompletedTask;
    }

    protected virtual void OnNavigating(ShellNavigatingEventArgs args) { }

    // A page is made from its ContentTemplate when first shown, once for each ShellContent.
    internal void Show(ShellContent item)
    {
        CurrentItem = item;
        FlyoutIsPresented = false;
        if (item.Page != null) return;
        item.Page = (Page)item.ContentTemplate.CreateContent();
        Renderer.Show(item.Page);
    }
}

public static class DependencyService
{
    static readonly Dictionary<Type, Type> types = new();
    static readonly Dictionary<Type, object> instances = new();

    public static void Register<T, TImpl>() where T : class where TImpl : class, T
    {
        types[typeof(T)] = typeof(TImpl);
        instances.Remove(typeof(T));
    }

    public static T Get<T>() where T : class
    {
        // A type that was never registered throws KeyNotFoundException here, where MAUI's
        // DependencyService.Get returns null.
        if (!instances.TryGetValue(typeof(T), out var instance))
            instances[typeof(T)] = instance = Activator.CreateInstance(types[typeof(T)]);
        return (T)instance;
    }
}

public static class MessagingCenter
{
    /// <summary>
    /// Subscribers are held by strong references in this stub; MAUI's MessagingCenter holds them
    /// weakly.
    /// </summary>
    static readonly List<(object Subscriber, string Message, Type Sender, Action<object> Callback)> subscriptions = new();

    public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback) where TSender : class =>
        subscriptions.Add((subscriber, message, typeof(TSender), sender => callback((TSender)sender)));

    public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class =>
        subscriptions.RemoveAll(s => s.Subscriber == subscriber && s.Message == message && s.Sender == typeof(TSender));

    public static void Send<TSender>(TSender sender, string message) where TSender : class
    {
        foreach (var s in subscriptions.Where(s => s.Message == message && s.Sender == typeof(TSender)).ToList())
            s.Callback(sender);
    }
}

public static class Device
{
    public const string Android = "Android", iOS = "iOS";
    /// <summary>
    /// This is fixed to Android in this stub; MAUI reports the platform the app actually runs on.
    /// </summary>
    public static string RuntimePlatform => Android;
}

public enum LayoutAlignment { Start, Center, End, Fill }

public readonly record struct LayoutOptions(LayoutAlignment Alignment, bool Expands)
{
    public static readonly LayoutOptions Start = new(LayoutAlignment.Start, false), Center = new(LayoutAlignment.Center, false),
        End = new(LayoutAlignment.End, false), Fill = new(LayoutAlignment.Fill, false),
        StartAndExpand = new(LayoutAlignment.Start, true), CenterAndExpand = new(LayoutAlignment.Center, true),
        EndAndExpand = new(LayoutAlignment.End, true), FillAndExpand = new(LayoutAlignment.Fill, true);
}

// The renderer's part: showing a page connects a handler to each view whose type has one registered
// (MauiProgram's ConfigureMauiHandlers) and has each web view load its source.
static class Renderer
{
    internal static readonly Dictionary<Type, Type> Handlers = new();

    internal static void Show(Element element)
    {
        if (element is View view && view.Handler == null && Handlers.TryGetValue(view.GetType(), out var type))
            ((ViewHandler)Activator.CreateInstance(type)).Connect(view);
        if (element is WebView { Source: UrlWebViewSource source } webView) webView.Load(source.Url);
        foreach (var child in element.GetVisualChildren()) Show(child);
    }
}
