using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Threading;

namespace System.ComponentModel
{
	public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentException("PropertyName cannot be empty or null.");

            // The handler is copied first, so the delegate run later stays fixed even if
            // subscribers change in the meantime.
            var temp = this.PropertyChanged;

            if (temp != null)
            {
                PropertyChangedEventArgs args;
                // The args are cached per property name in a static dictionary, so all instances
                // share one args object for each name; the dictionary is locked, as any thread
                // may raise a change.
                lock (_argumentInstances)
                {
                    if (!_argumentInstances.TryGetValue(propertyName, out args))
                    {
                        args = new PropertyChangedEventArgs(propertyName);
                        _argumentInstances[propertyName] = args;
                    }
                }

                // Handlers run through the dispatcher and may run after this method returns.
                SmartDispatcher.BeginInvoke(new Action(() => temp(this, args)));
            }
        }

        static Dictionary<string, PropertyChangedEventArgs> _argumentInstances =
        new Dictionary<string, PropertyChangedEventArgs>();
    }
}
