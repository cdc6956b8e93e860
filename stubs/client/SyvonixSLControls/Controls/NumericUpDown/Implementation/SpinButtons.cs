// Part of the stand-in for the NumericUpDown control of the Syvonix Silverlight controls library,
// which can't be had: the up and down buttons beside the value. Each click, held or not, raises
// Spin with +1 (up) or -1 (down).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SyvonixSLControls.Controls.NumericUpDown.Implementation
{
    public class SpinButtons : StackPanel
    {
        public event Action<int> Spin;

        public SpinButtons()
        {
            Children.Add(CreateButton("\u25B2", 1));
            Children.Add(CreateButton("\u25BC", -1));
        }

        private RepeatButton CreateButton(string glyph, int step)
        {
            RepeatButton button = new RepeatButton();
            button.Content = glyph;
            button.FontSize = 7;
            button.Padding = new Thickness(4, 0, 4, 0);
            button.IsTabStop = false;
            button.Click += delegate
            {
                if (null != Spin)
                {
                    Spin(step);
                }
            };
            return button;
        }
    }
}
