/*
 * DefaultValueTextBox puts one DefaultTextAdorner on its adorner layer once loaded and asks it to
 * redraw whenever its text or DefaultText changes. The adorner then draws DefaultText in grey over
 * the box, but only while the box is shown, laid out and empty.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace CyleNo.Client.Integration.Login
{
    /// <summary>
    /// Base of the adorners that draw a grey hint text into an empty input field.
    /// </summary>
    public abstract class BaseDefaultTextAdorner : Adorner
    {
        protected BaseDefaultTextAdorner(UIElement adornedElement) : base(adornedElement)
        {
            // Lets clicks and focus pass through the hint to the text box beneath.
            IsHitTestVisible = false;
        }

        /// <summary>
        /// Only an element that is shown and laid out gets a hint drawn.
        /// </summary>
        protected static bool IsVisibleElement(UIElement element)
        {
            // A collapsed box, or one not yet measured (zero width or height), has nowhere to
            // draw.
            return element != null && element.IsVisible && element.RenderSize.Width > 0 && element.RenderSize.Height > 0;
        }
    }

    /// <summary>
    /// Draws the DefaultText of an empty DefaultValueTextBox.
    /// </summary>
    public class DefaultTextAdorner : BaseDefaultTextAdorner
    {
        private readonly DefaultValueTextBox _textBox;

        public DefaultTextAdorner(DefaultValueTextBox textBox) : base(textBox)
        {
            _textBox = textBox;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            // Drawn only for an empty box with a non-empty hint, so typing one character hides the
            // hint on the next redraw.
            if (!IsVisibleElement(_textBox) || !string.IsNullOrEmpty(_textBox.Text) || string.IsNullOrEmpty(_textBox.DefaultText)) return;

            // Uses the first typeface of the box's font family and draws nothing if the family has
            // none.
            var typeface = _textBox.FontFamily.GetTypefaces().FirstOrDefault();
            if (typeface == null) return;
            var size = AdornedElement.RenderSize;
            // The hint sits 5 pixels in from each side and is cut at a word with an ellipsis;
            // Math.Max keeps the width at least 1 when the box is narrower than 10.
            var text = new FormattedText(_textBox.DefaultText, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                typeface, _textBox.FontSize, Brushes.Gray, VisualTreeHelper.GetDpi(this).PixelsPerDip)
            {
                MaxTextWidth = Math.Max(1, size.Width - 10),
                Trimming = TextTrimming.WordEllipsis
            };
            // Centres the hint vertically: a box 30 high with text 16 high puts it at y = 7.
            drawingContext.DrawText(text, new Point(5, Math.Round((size.Height - text.Height) / 2)));
        }
    }

    /// <summary>
    /// A text box that shows DefaultText in grey while it is empty.
    /// </summary>
    public class DefaultValueTextBox : TextBox
    {
        public static readonly DependencyProperty DefaultTextProperty = DependencyProperty.Register(
            nameof(DefaultText), typeof(string), typeof(DefaultValueTextBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, (d, e) => ((DefaultValueTextBox)d)._adorner?.InvalidateVisual()));

        private DefaultTextAdorner _adorner;

        public DefaultValueTextBox()
        {
            Loaded += (s, e) =>
            {
                var layer = AdornerLayer.GetAdornerLayer(this);
                // There is no layer outside an adorner decorator, and Loaded can fire again after
                // the box is moved, so the null check keeps a second adorner from being added.
                if (layer == null || _adorner != null) return;
                _adorner = new DefaultTextAdorner(this);
                layer.Add(_adorner);
            };
            TextChanged += (s, e) => _adorner?.InvalidateVisual();
        }

        public string DefaultText
        {
            get => (string)GetValue(DefaultTextProperty);
            set => SetValue(DefaultTextProperty, value);
        }
    }
}
