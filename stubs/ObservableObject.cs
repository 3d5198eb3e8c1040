// Stand-in for the CAD host's ribbon framework (the host is not rebuilt):
// the base of its model objects, whose setters raise PropertyChanged.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EvnoTec.Windows
{
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected T Get<T>([CallerMemberName] string propertyName = null)
        {
            object value;
            return mValues.TryGetValue(propertyName, out value) ? (T)value : default(T);
        }

        protected void Set(object value, [CallerMemberName] string propertyName = null)
        {
            mValues[propertyName] = value;
            OnPropertyChanged(propertyName);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
