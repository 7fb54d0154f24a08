using System.ComponentModel;
using System.Linq.Expressions;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// View model base class.
    /// </summary>
    internal class ViewModelBase : INotifyPropertyChanged
    {
        #region # Event

        /// <summary>
        /// Event of PropertyChange.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region # UI process
        /// <summary>
        /// Notify event for the property.
        /// </summary>
        /// <param name="name">Property name</param>
        protected void NotifyPropertyChanged( string name)
        {
            // With no subscribers, such as before a binding attaches, nothing is raised.
            if (PropertyChanged == null) { return; }

            // The name must match the property name exactly, or bound controls will not refresh.
            this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
        }


        #endregion

    } // class  ViewModelBase
} // namespace
