/*
 * Draws gray placeholder text over a PasswordBox while its password is empty and the box is
 * visible. The drawing happens in OnRender, so the text shows or hides only when the adorner is
 * rendered again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CyleNo.Client.Integration.Login
{
    public class PasswordBoxDefaultTextAdorner : BaseDefaultTextAdorner
    {
        private readonly PasswordBox _passwordBox;
        private readonly string _defaultText;
        private readonly Brush _defaultForeground;
        private readonly FontFamily _fontFamily;

        public PasswordBoxDefaultTextAdorner(PasswordBox passwordBox, string defaultText, FontFamily fontFamily) : base(passwordBox)
        {
            _passwordBox = passwordBox;
            _defaultText = defaultText;
            _defaultForeground = new SolidColorBrush(Colors.Gray);
            _fontFamily = fontFamily;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            // Nothing is drawn while IsVisibleElement reports the box as not visible.
            if (!IsVisibleElement(_passwordBox))
            {
                return;
            }

            var size = AdornedElement.RenderSize;

            if (string.IsNullOrEmpty(_passwordBox.Password) && !string.IsNullOrEmpty(_defaultText))
            {
                // Uses the first typeface of the given family; a family with none draws nothing.
                var typeface = _fontFamily.GetTypefaces().FirstOrDefault();
                if (typeface != null)
                {
                    var dpiScale = VisualTreeHelper.GetDpi(this);

                    var text = new FormattedText(_defaultText,
                        System.Globalization.CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        typeface,
                        _passwordBox.FontSize,
                        _defaultForeground,
                        dpiScale.PixelsPerDip);

                    // A 5-unit margin on each side limits the width. Example: a 200-wide box
                    // allows 190 units before the text is trimmed at a word with an ellipsis. The
                    // text is then centered vertically, rounded to whole units.
                    var margin = 5d;
                    text.MaxTextWidth = size.Width - 2 * margin;

                    text.Trimming = TextTrimming.WordEllipsis;
                    text.TextAlignment = TextAlignment.Left;
                    text.SetFontWeight(FontWeights.Normal);

                    drawingContext.DrawText(text, new Point(margin, Math.Round((size.Height - text.Height) / 2)));
                }
            }
        }
    }
}
