// Stand-in for the library runtime's base of data-bound items: an item that may be backed by a
// data object of the application's, and notifies property changes.
using System.ComponentModel;

namespace Infragistics.Core
{
    public class DataBindableItemBase : INotifyPropertyChanged
    {
        private object _dataObject;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The application's object this item stands for (null when none).</summary>
        public object DataObject
        {
            get { return _dataObject; }
        }

        /// <summary>Binds the item to a data object (null unbinds it).</summary>
        public void SetDataObject(object dataObject, bool raisePropertyChanged)
        {
            if (_dataObject == dataObject)
                return;
            _dataObject = dataObject;
            if (raisePropertyChanged)
                this.OnPropertyChanged("DataObject");
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Copies the state kept here from another item.</summary>
        protected internal void InitializeFrom(DataBindableItemBase source)
        {
            _dataObject = source._dataObject;
        }

        /// <summary>Releases the item: it no longer stands for a data object.</summary>
        protected internal virtual void Destroy()
        {
            _dataObject = null;
        }
    }
}
