// Stand-in for Silverlight's runtime and browser: the members this page calls, the plug-in's start and its XAML reader.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> Names = new();

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public class Application
    {
        static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";
        internal static Application Current;

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set; }

        public void Start()
        {
            Current = this;
            Startup?.Invoke(this, new StartupEventArgs());
        }

        public void Stop()
        {
            Exit?.Invoke(this, EventArgs.Empty);
        }

        internal bool Handle(Exception exception)
        {
            var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using var stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[0] + "." + parts[1]);
            Read(XElement.Load(stream), component, component);
        }

        static void Read(XElement element, object instance, object component)
        {
            var type = instance.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                if (attribute.Name.Namespace == Xaml)
                {
                    if (name == "Name")
                    {
                        ((FrameworkElement)component).Names[attribute.Value] = instance;
                    }
                }
                else if (type.GetEvent(name) is EventInfo handler)
                {
                    handler.AddEventHandler(instance, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
                else if (type.GetProperty(name) is PropertyInfo property && property.PropertyType.IsAssignableFrom(typeof(string)))
                {
                    // Only attributes whose property accepts a string are set; any other
                    // attribute, and every property element, is dropped silently, unlike
                    // Silverlight's XAML parser, which converts such values by type and throws on
                    // an unknown member.
                    property.SetValue(instance, attribute.Value);
                }
            }
            foreach (var child in element.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                var clr = child.Name.NamespaceName.Replace("clr-namespace:", "").Split(";assembly=");
                var item = Activator.CreateInstance(clr.Length > 1
                    ? Type.GetType(clr[0] + "." + child.Name.LocalName + ", " + clr[1])
                    : typeof(Application).Assembly.GetTypes().First(t => t.Name == child.Name.LocalName));
                Read(child, item, component);
                if (instance is Panel panel)
                {
                    panel.Children.Add((UIElement)item);
                }
                else
                {
                    ((ContentControl)instance).Content = item;
                }
            }
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Runs the action at once, before returning, unlike Silverlight, which queues it to run
        /// later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action) => action();
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new();
    }

    public class HtmlWindow
    {
        // The page's script runs nowhere here: it goes to standard error.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
