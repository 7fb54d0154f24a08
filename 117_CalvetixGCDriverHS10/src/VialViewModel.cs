/*
 * Presents vial statuses as a list of rows plus a root summary. VialViewModel builds one
 * ViewModelVialRow per vial status at construction. On each Update, it routes every incoming
 * status to the row with the same summary ID, then refreshes the root metadata and the vial-number
 * text. ViewModelVialBase supplies change notification and the metadata-backed ID and name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvetix.GCDriver.HS10Status;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// バイアル状態コレクションのビューモデル。行はコレクションの各バイアル状態から作られ、更新はサマリIDで対応付ける
    /// </summary>
    public class VialViewModel : ViewModelVialBase, HS20.IVialViewModel
    {
        /// <summary>
        /// Update never adds or removes rows, so a vial absent at construction is never shown.
        /// </summary>
        private List<HS20.IViewModelVialRow> _rows = new List<HS20.IViewModelVialRow>();
        private string _vialNoDisplay = string.Empty;

        public VialViewModel(IIDDataCollection collection)
        {
            foreach (IHS10VialStatus one in collection.OfType<IHS10VialStatus>())
            {
                _rows.Add(new ViewModelVialRow(one));
            }
            UpdateRoot(collection);
        }

        public string VialNoDisplay
        {
            get { return _vialNoDisplay; }
            private set { _vialNoDisplay = value; Notify("VialNoDisplay"); }
        }

        public List<HS20.IViewModelVialRow> GetMembers()
        {
            return new List<HS20.IViewModelVialRow>(_rows);
        }

        public void SetConnected(bool isConnected)
        {
            _rows.ForEach(one => one.Connected = isConnected);
        }

        /// <summary>
        /// コレクション以外は無視する。サマリIDの合う行が無いバイアル状態は捨てる
        /// </summary>
        public override void Update(IIDData srcData)
        {
            IIDDataCollection collection = srcData as IIDDataCollection;
            if (collection == null)
            {
                return;
            }
            foreach (IHS10VialStatus one in collection.OfType<IHS10VialStatus>())
            {
                // A row's ID is its summary ID. If two rows share one, only the first is updated.
                HS20.IViewModelVialRow row = _rows.FirstOrDefault(r => r.ID == one.GetSummaryID());
                if (row != null)
                {
                    row.Update((IIDData)one);
                }
            }
            UpdateRoot(collection);
        }

        private void UpdateRoot(IIDDataCollection collection)
        {
            // The collection itself becomes the root metadata, so the root ID and DisplayName
            // follow the last collection passed in. In the next step, Count covers every item, but
            // numbers come only from concrete HS10VialStatus entries. For example, vial numbers 3,
            // 0 and 7 give "3 ,7", and a non-empty collection with no positive number gives an
            // empty string rather than "---".
            SetMetaData(collection);
            // 空のコレクションは "---"、それ以外は 1 以上のバイアル番号を " ," で連結する
            VialNoDisplay = (collection.Count() <= 0) ? "---" :
                string.Join(" ,", collection.OfType<HS10VialStatus>().Select(one => one.VialNo.GetIntValue()).Where(no => 0 < no));
        }
    }

    /// <summary>
    /// バイアル1本分の行。表示名・状態文字列・注入中はバイアル状態のサマリから、表示可否はバイアルの有無から取る
    /// </summary>
    public class ViewModelVialRow : ViewModelVialBase, HS20.IViewModelVialRow
    {
        private string _status = string.Empty;
        private bool _isInjecting;
        private bool _connected = true;

        public ViewModelVialRow(IHS10VialStatus vialStatus)
        {
            // The row has no metadata of its own. ID and DisplayName are overridden to read fields
            // filled by this first Update.
            Update((IIDData)vialStatus);
        }

        public override string ID { get { return _summaryID; } }
        public override string DisplayName { get { return _title; } }

        public string Status { get { return _status; } set { _status = value; Notify("Status"); } }
        public bool IsInjecting { get { return _isInjecting; } set { _isInjecting = value; Notify("IsInjecting"); } }
        public bool Connected { get { return _connected; } set { _connected = value; Notify("Connected"); } }

        private string _summaryID = string.Empty;
        private string _title = string.Empty;

        public override void Update(IIDData srcData)
        {
            IHS10VialStatus vialStatus = srcData as IHS10VialStatus;
            if (vialStatus == null)
            {
                return;
            }
            // Each update builds a fresh summary and takes the ID, title and flags from it. If the
            // summary ID changes, the row's ID changes too, and the parent's lookup matches by the
            // new ID.
            HS10VialStatusSummary summary = vialStatus.CreateSummary();
            _summaryID = summary.GetSummaryID();
            _title = summary.GetTitle();
            // DisplayName has no setter, so its change is announced by hand once _title is set.
            Notify("DisplayName");
            Status = summary.GetSummary();
            IsInjecting = summary.IsInjecting();
            Enabled = summary.IsEnabled();
        }
    }

    /// <summary>
    /// バイアル表示用ビューモデルの共通部分（ID・表示名はメタデータから、変更通知、エラー無し）
    /// </summary>
    public abstract class ViewModelVialBase : INotifyPropertyChanged, IDataErrorInfo
    {
        private IIDMetaData _metaData;
        private bool _enabled = true;

        /// <summary>
        /// Throws NullReferenceException if SetMetaData was never called; ViewModelVialRow
        /// overrides both members.
        /// </summary>
        public virtual string ID { get { return _metaData.GetID(); } }
        public virtual string DisplayName { get { return _metaData.GetDisplayName(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Notify("Enabled"); } }
        public bool Visible { get; set; }

        public abstract void Update(IIDData srcData);

        protected void SetMetaData(IIDMetaData metaData)
        {
            _metaData = metaData;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void Notify(string propertyName)
        {
            // Copying the handler first keeps an unsubscribe between the check and the call from
            // invoking null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Both IDataErrorInfo members return null, so bound controls never show a validation
        /// error.
        /// </summary>
        public string Error { get { return null; } }
        public string this[string columnName] { get { return null; } }
    }
}
