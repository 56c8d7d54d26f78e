// Stand-in for the Silverlight plug-in's System.Windows: only the members that the client calls. It renders
// nothing; Host.cs does the plug-in's part of starting the application and runs its dispatcher.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public bool IsRunningOutOfBrowser { get; internal set; }

        public event StartupEventHandler Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());

        internal void OnExit() => Exit?.Invoke(this, EventArgs.Empty);

        internal bool OnUnhandledException(Exception e)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(e, false);
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        // Reads the component's XAML (an embedded resource named as in "/Assembly;component/Name.xaml"),
        // creates its named elements with their Content, Text and IsReadOnly, and wires each Click to the
        // component's handler that the XAML names.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var resource = resourceLocator.OriginalString.Substring(resourceLocator.OriginalString.IndexOf(";component/") + 11);
            XDocument xaml;
            using (var stream = component.GetType().Assembly.GetManifestResourceStream(resource))
            {
                xaml = XDocument.Load(stream);
            }
            foreach (var element in xaml.Root.Descendants())
            {
                var name = (string)element.Attribute("Name") ?? (string)element.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (name == null)
                {
                    continue;
                }
                // Elements are made flat: none is added to its parent, so the Grid stays empty,
                // whereas Silverlight builds the whole tree from the XAML.
                var type = typeof(Application).Assembly.GetType("System.Windows.Controls." + element.Name.LocalName);
                var control = (FrameworkElement)Activator.CreateInstance(type);
                control.Name = name;
                foreach (var attribute in element.Attributes().Where(a => a.Name.LocalName == "Content" || a.Name.LocalName == "Text" || a.Name.LocalName == "IsReadOnly"))
                {
                    var property = type.GetProperty(attribute.Name.LocalName);
                    property.SetValue(control, property.PropertyType == typeof(bool) ? (object)bool.Parse(attribute.Value) : attribute.Value);
                }
                var click = (string)element.Attribute("Click");
                if (click != null)
                {
                    ((Button)control).Click += (RoutedEventHandler)Delegate.CreateDelegate(typeof(RoutedEventHandler), component, click);
                }
                if (control is DataGrid grid)
                {
                    // the columns' bindings, "{Binding customerID}"
                    grid.Bindings = element.Descendants().Select(e => (string)e.Attribute("Binding")).Where(b => b != null)
                        .Select(b => b.Trim('{', '}').Split(' ')[1]).ToList();
                }
                ((FrameworkElement)component).Names[name] = control;
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// Only LoadComponent fills this, and only on the component it loads, so FindName works
        /// from that component alone and gives null from any other element, whereas Silverlight
        /// searches the namescope from any element in it.
        /// </summary>
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        internal void OnLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());

        public object FindName(string name)
        {
            object element;
            return Names.TryGetValue(name, out element) ? element : null;
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        public void BeginInvoke(Action a) => Silverlight.Host.Post(a);
    }
}
