/*
 * Holds one bindable Value as a dependency property and turns each change to it into a
 * PropertyChanged event. Code listening through INotifyPropertyChanged can then follow a value set
 * by a binding.
 */
using System.Windows;
using System.ComponentModel;

namespace SLMultiBinding
{
    public class BindingSlave : FrameworkElement, INotifyPropertyChanged
    {
        // Value

        public static readonly DependencyProperty ValueProperty =
                DependencyProperty.Register("Value", typeof(object), typeof(BindingSlave),
                    new PropertyMetadata(null, new PropertyChangedCallback(OnValueChanged)));

        public object Value
        {
            get { return this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The dependency property system calls this when Value changes, and it forwards the change
        /// under the name "Value".
        /// </summary>
        private static void OnValueChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            var bindingSlave = depObj as BindingSlave;
            bindingSlave.OnPropertyChanged("Value");
        }

        //Notify Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
