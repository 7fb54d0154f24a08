/*
 * Presents a group of vial status entries as one bindable view model: each entry becomes a
 * ViewModelVialRow, and the group itself supplies the ID, display name and a combined vial number
 * string. The constructor builds the rows once. Later Update calls route each incoming status to
 * the row with the matching ID, then refresh the group-level data from the new collection. ID and
 * DisplayName read whichever collection was stored last, so they follow each Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.GCGenericUI;
using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.HS20Status;

namespace Calvetix.GCDriver.HS20
{
    public class VialViewModel : IVialViewModel
    {
        private string _vialNoDisplay = string.Empty;

        #region IViewModel メンバ
        private bool _enabled = true;
        private IIDMetaDataCollection _metaData;
        private IValueAbstruct _currentValue;
        private List<IViewModelVialRow> _memberViewModelCollection = new List<IViewModelVialRow>();

        public VialViewModel(IIDDataCollection idDataCollection)
        {
            // Rows are created only here, and entries whose row reports IsValid false are dropped,
            // so later updates for those entries find no row and are ignored.
            foreach (IIDData _memberData in idDataCollection)
            {
                ViewModelVialRow row = new ViewModelVialRow(_memberData);
                if (row.IsValid())
                {
                    _memberViewModelCollection.Add(row);
                }
            }
            // Stores the collection that ID and DisplayName read and computes the vial number
            // text; until this runs, those properties have no source.
            UpdateRootViewModel(idDataCollection);
        }

       
        public string ID
        {
            get { return _metaData.GetID(); }

        }

        public string DisplayName
        {
            get { return _metaData.GetDisplayName(); }
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                _enabled = value;

                // Raised on every set, even when the value does not change.
                NotifyPropertyChanged("Enabled");
            }
        }

        public void SetConnected(bool isConnected)
        {
             // Pushes the same connection flag to every row; the group itself keeps no connection
             // state.
             this._memberViewModelCollection.ForEach(one => { one.Connected = isConnected; });
        }

        private void UpdateRootViewModel(IIDDataCollection idDataCollection)
        {
            _metaData=idDataCollection;
            _currentValue = idDataCollection.GetValue();

            this.VialNoDisplay = CreateVialNoDisplay(idDataCollection);
        }


        public void Update(IIDData srcData)
        {
            IIDDataCollection srcDataCollection = srcData as IIDDataCollection;
            // Input that is not a collection is ignored entirely, leaving the rows and the group
            // data unchanged.
            if (srcDataCollection == null) return;

            
            foreach (IIDData one in srcDataCollection) 
            {
                // Only HS20 vial status entries are matched. Each is paired with the row whose ID
                // equals its summary ID, and the first such row wins.
                IHS20VilaStatus hs20VialStatus = one as IHS20VilaStatus;
                if (hs20VialStatus == null) continue;

                // 各行に対し、更新指定
                IViewModelVialRow memberViewModel = this._memberViewModelCollection.FirstOrDefault(ote => ote.ID == hs20VialStatus.GetSummaryID() );
                if (memberViewModel != null) 
                {
                    memberViewModel.Update(one);
                }
            }
            // Runs after the rows are updated, so the group switches to the new collection and
            // re-raises VialNoDisplay on every update.
            UpdateRootViewModel(srcDataCollection);
        }

        public bool Visible
        {
            get;
            set;
        }
        #endregion

        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        #region IDataErrorInfo メンバ
        public string Error
        {
            get 
            {
                // No validation errors are ever reported for this model.
                return null;
            }
        }

        public string this[string columnName]
        {
            get 
            {
                return null;
            }
        }

        #endregion

        public string VialNoDisplay
        {
            get { return _vialNoDisplay; }
            set
            {
                _vialNoDisplay = value;
                NotifyPropertyChanged("VialNoDisplay");
            }
        }

        public List<IViewModelVialRow> GetMembers()
        {
            List<IViewModelVialRow> result = new List<IViewModelVialRow>();
            // Returns a new list so callers cannot change the internal set of rows, though the row
            // objects themselves are shared.
            this._memberViewModelCollection.ForEach(one => { result.Add(one); });
            return result;
        }

        private string CreateVialNoDisplay(IIDDataCollection idDataCollection)
        {
            // An empty collection shows "---", but a non-empty one with no positive vial numbers
            // yields an empty string instead.
            if (idDataCollection.Count() <= 0) return "---";

            DataSearchService serchService = new DataSearchService();
            StringBuilder builder = new StringBuilder();

            foreach (IIDData item in idDataCollection) 
            {
                // Each entry is searched for its vial number child, and only integer values above
                // zero are used, joined by " ,", so vial numbers 3 and 5 give "3 ,5".
                string id = HS20StatusData.VIAL_STATUS_ID + HS20VialStatus.VIAL_NO_APPEND_ID;
                IIDData data = serchService.Find(item, id) as IIDData;
                if (data != null)
                {
                    IValueInt vialNoVal = data.GetValue() as IValueInt;
                    if (vialNoVal != null && vialNoVal.GetValue() > 0) 
                    {
                        if (0 < builder.Length) builder.Append(" ,");
                        builder.Append(vialNoVal.GetValue().ToString());
                    }
                }
            }

            return builder.ToString();
        }
    }
}
