// Stand-in for the Silverlight plug-in's controls, brushes and HTML bridge: only the members that the client
// calls. Nothing is drawn: a named control writes each text that it is given to the host's output instead.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Silverlight;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        protected void Show(string property, object value) => Host.Show(Name + "." + property, value);
    }

    public class UserControl : Control
    {
    }

    public class Grid : FrameworkElement
    {
    }

    public class Button : Control
    {
        private object content;

        public object Content { get => content; set => Show("Content", content = value); }

        public event RoutedEventHandler Click;

        internal void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBox : Control
    {
        private string text;

        public string Text { get => text; set => Show("Text", text = value); }

        /// <summary>
        /// IsReadOnly is only stored: Host's type input still changes the text, where a read-only
        /// Silverlight TextBox takes no typed text.
        /// </summary>
        public bool IsReadOnly { get; set; }
    }

    public class TextBlock : Control
    {
        private string text;
        private Brush foreground;

        public string Text { get => text; set => Show("Text", text = value); }

        public Brush Foreground { get => foreground; set => Show("Foreground", foreground = value); }
    }

    public class DataGrid : Control
    {
        private IEnumerable itemsSource;

        internal List<string> Bindings = new List<string>();

        /// <summary>
        /// A plain property here: setting it raises no selection event, unlike Silverlight's
        /// DataGrid.
        /// </summary>
        public object SelectedItem { get; set; }

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                itemsSource = value;
                var rows = value?.Cast<object>().ToList() ?? new List<object>();
                Show("ItemsSource", rows.Count + " rows");
                for (var i = 0; i < rows.Count; i++)
                {
                    Host.Show(Name + "[" + i + "]", string.Join(" | ", Bindings.Select(b => rows[i].GetType().GetProperty(b).GetValue(rows[i]))));
                }
            }
        }
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public override string ToString() => string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
    }

    public static class Colors
    {
        public static Color Green => new Color { A = 255, G = 128 };

        public static Color Red => new Color { A = 255, R = 255 };
    }

    public class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public override string ToString() => Color.ToString();
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // no script engine is rebuilt: the script goes to the output
        public object Eval(string code)
        {
            Host.Show("HtmlPage.Window.Eval", code);
            return null;
        }
    }
}
