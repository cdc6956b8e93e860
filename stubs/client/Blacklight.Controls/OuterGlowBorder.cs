// Stand-in for the OuterGlowBorder control of the Blacklight.Controls Silverlight library, which
// can't be had: a border round one element, with a soft glow outside it. Background,
// BorderBrush and BorderThickness set on it are those of the border.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Blacklight.Controls
{
    [ContentProperty("Child")]
    public class OuterGlowBorder : UserControl
    {
        private readonly Border _Border = new Border();

        public OuterGlowBorder()
        {
            DropShadowEffect glow = new DropShadowEffect();
            glow.ShadowDepth = 0;
            glow.BlurRadius = 12;
            glow.Color = Colors.Gray;
            _Border.Effect = glow;

            _Border.SetBinding(Border.BackgroundProperty, new Binding("Background") { Source = this });
            _Border.SetBinding(Border.BorderBrushProperty, new Binding("BorderBrush") { Source = this });
            _Border.SetBinding(Border.BorderThicknessProperty, new Binding("BorderThickness") { Source = this });
            Content = _Border;
        }

        /// <summary>The element inside the border (the XAML content).</summary>
        public UIElement Child
        {
            get { return _Border.Child; }
            set { _Border.Child = value; }
        }
    }
}
