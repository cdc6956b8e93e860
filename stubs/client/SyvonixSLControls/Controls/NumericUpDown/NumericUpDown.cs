// Stand-in for the NumericUpDown control of the Syvonix Silverlight controls library, which
// can't be had: a text box holding a number between Minimum and Maximum, with up and down
// buttons that step it by one. ValueChanged is raised whenever Value changes, whether set by
// code, typed or stepped.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SyvonixSLControls.Controls.NumericUpDown.Implementation;

namespace SyvonixSLControls.Controls.NumericUpDown
{
    public class NumericUpDown : UserControl
    {
        private readonly TextBox _Text = new TextBox();
        private double _Value;
        private double _Minimum;
        private double _Maximum = 100;

        public event RoutedPropertyChangedEventHandler<double> ValueChanged;

        public NumericUpDown()
        {
            SpinButtons spinButtons = new SpinButtons();
            spinButtons.Spin += delegate(int step) { Value = _Value + step; };

            // A typed number is taken on Enter or when the box loses focus; anything that does not
            // parse puts the current value back.
            _Text.LostFocus += delegate { TakeText(); };
            _Text.KeyUp += delegate(object sender, KeyEventArgs e)
            {
                if (Key.Enter == e.Key)
                {
                    TakeText();
                }
            };

            Grid layout = new Grid();
            layout.ColumnDefinitions.Add(new ColumnDefinition());
            layout.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            Grid.SetColumn(spinButtons, 1);
            layout.Children.Add(_Text);
            layout.Children.Add(spinButtons);
            Content = layout;

            ShowValue();
        }

        /// <summary>Always between Minimum and Maximum: a value outside is moved to the nearer limit.</summary>
        public double Value
        {
            get { return _Value; }
            set
            {
                double oldValue = _Value;
                _Value = Math.Max(_Minimum, Math.Min(_Maximum, value));
                ShowValue();
                if (oldValue != _Value && null != ValueChanged)
                {
                    ValueChanged(this, new RoutedPropertyChangedEventArgs<double>(oldValue, _Value));
                }
            }
        }

        public double Minimum
        {
            get { return _Minimum; }
            set
            {
                _Minimum = value;
                Value = _Value;
            }
        }

        public double Maximum
        {
            get { return _Maximum; }
            set
            {
                _Maximum = value;
                Value = _Value;
            }
        }

        /// <summary>Focuses the text box, where the value is typed.</summary>
        public new bool Focus()
        {
            return _Text.Focus();
        }

        private void TakeText()
        {
            double typed;
            if (double.TryParse(_Text.Text, out typed))
            {
                Value = typed;
            }
            ShowValue();
        }

        private void ShowValue()
        {
            _Text.Text = _Value.ToString();
        }
    }
}
