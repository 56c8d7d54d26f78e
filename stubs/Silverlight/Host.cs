// Stand-in for the Silverlight plug-in, which can't be had here; it is not Silverlight and renders nothing.
// It does the plug-in's part and no more: it reads the client's WCF settings from ServiceReferences.ClientConfig,
// makes the application, raises Startup and then Loaded on the RootVisual, runs the dispatcher, hands a handler's
// exception to Application.UnhandledException, and writes the page's texts to the output. Plain input lines stand
// for the mouse and keyboard:
//   type NAME TEXT       types TEXT into the TextBox NAME
//   click NAME           clicks the Button NAME
//   select NAME ROW      selects row ROW (from 0) of the DataGrid NAME
// Usage: Silverlight.exe CLIENT.dll [--out-of-browser]; the end of the input closes the page.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Silverlight
{
    public static class Host
    {
        private static readonly object outputLock = new object();
        private static BlockingCollection<Action> dispatcher;
        private static Thread dispatcherThread;
        private static TextWriter output;

        public static int Main(string[] args)
        {
            var client = Path.GetFullPath(args[0]);
            var folder = Path.GetDirectoryName(client);
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                var setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "ServiceReferences.ClientConfig") };
                return AppDomain.CreateDomain("Silverlight", null, setup).ExecuteAssembly(typeof(Host).Assembly.Location, args);
            }
            Start(Assembly.LoadFrom(client).GetTypes().First(t => t.IsSubclassOf(typeof(Application))), args.Contains("--out-of-browser"), Console.Out);
            for (string line; (line = Console.ReadLine()) != null;)
            {
                Input(line);
            }
            Post(() =>
            {
                Application.Current.OnExit();
                dispatcher.CompleteAdding();
            });
            dispatcherThread.Join();
            return 0;
        }

        public static void Start(Type application, bool outOfBrowser, TextWriter writer)
        {
            dispatcher?.CompleteAdding();
            output = writer;
            var queue = dispatcher = new BlockingCollection<Action>();
            dispatcherThread = new Thread(() => Run(queue)) { IsBackground = true };
            dispatcherThread.Start();
            Post(() =>
            {
                var app = (Application)Activator.CreateInstance(application);
                app.IsRunningOutOfBrowser = outOfBrowser;
                app.OnStartup();
                ((FrameworkElement)app.RootVisual).OnLoaded();
            });
        }

        public static void Input(string line)
        {
            var words = line.Split(new[] { ' ' }, 3);
            Post(() =>
            {
                var element = ((FrameworkElement)Application.Current.RootVisual).FindName(words[1]);
                switch (words[0])
                {
                    case "type": ((TextBox)element).Text = words.Length > 2 ? words[2] : ""; break;
                    case "click": ((Button)element).OnClick(); break;
                    case "select": ((DataGrid)element).SelectedItem = ((DataGrid)element).ItemsSource.Cast<object>().ElementAt(int.Parse(words[2])); break;
                    default: Show("input", "unknown: " + line); break;
                }
            });
        }

        internal static void Post(Action action) => dispatcher.Add(action);

        internal static void Show(string what, object value)
        {
            lock (outputLock)
            {
                output.WriteLine(what + ": " + value);
                output.Flush();
            }
        }

        private static void Run(BlockingCollection<Action> queue)
        {
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    if (!Application.Current.OnUnhandledException(e is TargetInvocationException ? e.InnerException : e))
                    {
                        Show("Unhandled exception, the application stops", e);
                        return;
                    }
                }
            }
        }
    }
}
