/*
 * Base class for change notification: derived setters call SetPropertyValue, which stores a new
 * value and raises PropertyChanged only when it differs, while RaisePropertyChanged can be called
 * directly to notify about computed properties.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Shared.ComponentModel
{
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        #region Interface Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Protected Methods

        protected bool SetPropertyValue<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
        {
            // Returns false with no event when the value is unchanged, for example 5 set to 5 or
            // null set to null; the result tells callers whether anything changed.
            if (Equals(field, default(T)) && Equals(newValue, default(T)) || Equals(field, newValue))
            {
                return false;
            }

            field = newValue;
            // The field is assigned before the event so handlers reading the property see the new
            // value.
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
