// Stand-in for MAUI's XAML loader (Microsoft.Maui.Controls.Xaml): reads the .xaml that the build embeds (Maui.targets)
// into the object that InitializeComponent is called on, and fills that object's x:Name fields.
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls.Xaml;

public interface IMarkupExtension
{
    object ProvideValue(IServiceProvider serviceProvider);
}

public sealed class XamlLoader
{
    const string X = "http://schemas.microsoft.com/winfx/2009/xaml";
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    readonly object root;
    readonly string path;
    readonly object item;
    readonly bool inTemplate;

    XamlLoader(object root, string path, object item, bool inTemplate) =>
        (this.root, this.path, this.item, this.inTemplate) = (root, path, item, inTemplate);

    public static void Load(object root, string path) => new XamlLoader(root, path, null, false).Apply(root, Read(root, path));

    static XElement Read(object root, string path)
    {
        using var stream = root.GetType().Assembly.GetManifestResourceStream(path) ?? throw new FileNotFoundException(path);
        return XDocument.Load(stream).Root;
    }

    object Create(XElement element)
    {
        if (element.Name.LocalName == "DataTemplate")
        {
            var content = element.Elements().Single();
            return new DataTemplate(i => new XamlLoader(root, path, i, true).Create(content));
        }
        var type = TypeOf(element.Name);
        if (!element.HasElements && element.Value.Trim() is { Length: > 0 } text) return Convert(text, type);
        var created = Activator.CreateInstance(type);
        Apply(created, element);
        return created;
    }

    void Apply(object target, XElement element)
    {
        foreach (var attribute in element.Attributes())
        {
            var name = attribute.Name;
            if (attribute.IsNamespaceDeclaration || name == XName.Get("Class", X) || name == XName.Get("Key", X)) continue;
            if (name == XName.Get("Name", X))
            {
                if (!inTemplate) root.GetType().GetField(attribute.Value, Any).SetValue(root, target);
            }
            else if (name.LocalName.Split('.') is [var owner, var property])
            {
                var setter = TypeOf(element.GetDefaultNamespace() + owner).GetMethod("Set" + property);
                setter.Invoke(null, [target, Convert(attribute.Value, setter.GetParameters()[1].ParameterType)]);
            }
            else Set(target, name.LocalName, attribute.Value, element);
        }
        foreach (var child in element.Elements())
        {
            if (child.Name.LocalName.Split('.') is [_, var property])
                foreach (var value in child.Elements()) Assign(target, property, Create(value));
            else if (target is ResourceDictionary dictionary)
                dictionary[(string)child.Attribute(XName.Get("Key", X))] = Create(child);
            else
                Assign(target, target.GetType().GetCustomAttribute<ContentPropertyAttribute>().Name, Create(child));
        }
    }

    static void Assign(object target, string name, object value)
    {
        var property = target.GetType().GetProperty(name);
        if (property.CanWrite) property.SetValue(target, value);
        else ((IList)property.GetValue(target)).Add(value);
    }

    void Set(object target, string name, string text, XElement element)
    {
        var type = target.GetType();
        if (type.GetEvent(name) is { } evt)
        {
            evt.AddEventHandler(target, Delegate.CreateDelegate(evt.EventHandlerType, root, root.GetType().GetMethod(text, Any)));
            return;
        }
        var property = type.GetProperty(name) ?? throw new InvalidOperationException($"{path}: {type.Name} has no {name}");
        if (!text.StartsWith('{')) property.SetValue(target, Convert(text, property.PropertyType));
        else if (Extension(text, property.PropertyType, element) is { } value) property.SetValue(target, value);
        if (target is ResourceDictionary dictionary && name == "Source")
        {
            var file = path[..(path.LastIndexOf('/') + 1)] + text;
            new XamlLoader(dictionary, file, null, false).Apply(dictionary, Read(root, file));
        }
    }

    // {StaticResource K}, {DataTemplate T}, {OnPlatform ...}, {Binding P} and the app's own IMarkupExtension classes.
    object Extension(string text, Type type, XElement element)
    {
        var body = text.Trim('{', '}', ' ').Split(' ', 2);
        var args = (body.Length > 1 ? body[1] : "").Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
        var named = args.Where(a => a.Contains('=')).ToDictionary(a => a[..a.IndexOf('=')].Trim(), a => a[(a.IndexOf('=') + 1)..].Trim());
        var positional = args.FirstOrDefault(a => !a.Contains('='));
        switch (body[0])
        {
            case "StaticResource":
                // Looks only in Application.Current.Resources. MAUI first searches the resources
                // of the element and its parents in the XAML, then the application's.
                return Application.Current.Resources.TryFind(positional, out var resource) ? resource
                    : throw new KeyNotFoundException($"{path}: no resource {positional}");
            case "DataTemplate":
                return new DataTemplate(TypeOf(Qualify(positional, element)));
            case "OnPlatform":
                return named.TryGetValue("Android", out var value) || named.TryGetValue("Default", out value) ? Convert(value, type) : null;
            case "Binding":
                // Reads the property once from the template's item and gives null outside
                // templates. MAUI instead makes a Binding that follows BindingContext and updates.
                if (item == null) return null;
                var bound = item.GetType().GetProperty(positional).GetValue(item);
                return bound is string s ? Convert(s, type) : bound;
        }
        var extensionType = TypeOf(Qualify(body[0] + "Extension", element));
        var extension = (IMarkupExtension)Activator.CreateInstance(extensionType);
        foreach (var (key, v) in named)
        {
            var property = extensionType.GetProperty(key);
            property.SetValue(extension, Convert(v, property.PropertyType));
        }
        // MAUI passes a service provider that describes the target; this passes null.
        var provided = extension.ProvideValue(null);
        return provided is string p ? Convert(p, type) : provided;
    }

    static XName Qualify(string name, XElement element) =>
        name.Split(':') is [var prefix, var local] ? element.GetNamespaceOfPrefix(prefix) + local : element.GetDefaultNamespace() + name;

    static Type TypeOf(XName name)
    {
        // Only x:String is known here, while MAUI's XAML also has x:Int32, x:Double, x:Boolean and
        // other x: types.
        if (name.NamespaceName == X) return name.LocalName == "String" ? typeof(string) : throw new NotSupportedException("x:" + name.LocalName);
        string[] spaces = name.NamespaceName.StartsWith("clr-namespace:")
            ? [name.NamespaceName[14..].Split(';')[0]]
            : ["Microsoft.Maui.Controls", "Microsoft.Maui", "Microsoft.Maui.Graphics"];
        return AppDomain.CurrentDomain.GetAssemblies().Append(typeof(Color).Assembly)
            .SelectMany(a => spaces.Select(s => a.GetType(s + "." + name.LocalName))).FirstOrDefault(t => t != null)
            ?? throw new TypeLoadException("No type for XAML element " + name);
    }

    // A string from the XAML as the property's type: numbers, enums, Color, Thickness, GridLength, LayoutOptions, ImageSource, WebViewSource.
    static object Convert(string text, Type type)
    {
        if (type == typeof(string) || type == typeof(object)) return text;
        if (type.IsEnum) return Enum.Parse(type, text);
        if (type.IsPrimitive) return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        if (type == typeof(Uri)) return new Uri(text, UriKind.RelativeOrAbsolute);
        var parse = type.GetMethod("Parse", Any, [typeof(string)]) ?? type.GetMethod("op_Implicit", Any, [typeof(string)]);
        return parse != null ? parse.Invoke(null, [text]) : type.GetField(text, Any).GetValue(null);
    }
}
