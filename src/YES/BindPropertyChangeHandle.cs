/*
 * A single value that Windows Forms bindings can follow: setting Value raises PropertyChanged for
 * "Value", and ToBinding ties a control property to it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace YES
{
    /// <summary>A value that controls bind to: each change reaches the bound properties.</summary>
    public class BindPropertyChangeHandle<T> : INotifyPropertyChanged
    {
        T value;

        public event PropertyChangedEventHandler PropertyChanged;

        public BindPropertyChangeHandle(T value) => this.value = value;

        public T Value
        {
            get => value;
            // Raises the event even when the new value equals the old one, so bound controls
            // refresh on every set.
            set { this.value = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Formatting is off, so the bound property and Value must have compatible types.
        /// </summary>
        public Binding ToBinding(string propertyName, DataSourceUpdateMode mode) => new Binding(propertyName, this, nameof(Value), false, mode);

        public void RaisePropertyChanged() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
    }
}
