using System.ComponentModel;
using Calvetix.GCDriver.HS20Status;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// One vial row: its ID is the vial status's summary ID; title, status text and injecting flag
    /// come from the status summary, and the row is enabled (shown) while the summary is.
    /// </summary>
    public class ViewModelVialRow : IViewModelVialRow
    {
        private string _id = string.Empty;
        private string _displayName = string.Empty;
        private string _status = string.Empty;
        private bool _isInjecting;
        private bool _connected = true;
        private bool _enabled = true;
        private readonly bool _isValid;

        public ViewModelVialRow(IIDData vialStatus)
        {
            _isValid = vialStatus is IHS20VilaStatus;
            Update(vialStatus);
        }

        /// <summary>
        /// Only a vial status makes a row.
        /// </summary>
        public bool IsValid()
        {
            return _isValid;
        }

        public string ID { get { return _id; } }
        public string DisplayName { get { return _displayName; } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; NotifyPropertyChanged("Enabled"); } }
        public bool Visible { get; set; }
        public string Status { get { return _status; } set { _status = value; NotifyPropertyChanged("Status"); } }
        public bool IsInjecting { get { return _isInjecting; } set { _isInjecting = value; NotifyPropertyChanged("IsInjecting"); } }
        public bool Connected { get { return _connected; } set { _connected = value; NotifyPropertyChanged("Connected"); } }

        /// <summary>
        /// Data that is not a vial status is ignored.
        /// </summary>
        public void Update(IIDData srcData)
        {
            IHS20VilaStatus vialStatus = srcData as IHS20VilaStatus;
            if (vialStatus == null)
            {
                return;
            }
            HS20VialStatusSummary summary = vialStatus.CreateSummary();
            _id = summary.GetSummaryID();
            _displayName = summary.GetTitle();
            NotifyPropertyChanged("DisplayName");
            Status = summary.GetSummary();
            IsInjecting = summary.IsInjecting();
            Enabled = summary.IsEnabled();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public string Error { get { return null; } }

        public string this[string columnName] { get { return null; } }
    }
}
