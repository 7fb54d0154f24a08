/*
 * Adapts one GCZAFTData for binding: AFTType and AUXAPCNo pass straight through to the wrapped
 * data, and two choice lists supply what the combo editors may show. The Type list is filled once
 * from every AFTType value. The APC list keeps a fixed first entry for 0 and rebuilds the rest
 * from the install info's flow numbers, announcing each rebuild as "ChoiceList". Data must be set
 * before any property is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.AFTControl
{
    internal class GCZAFTPropertyControlData : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until Data is set; every pass-through property dereferences it and throws if it is
        /// still null.
        /// </summary>
        private GCZAFTData _data;
        public GCZAFTData Data
        {
            set{ this._data = value; }
            get { return this._data; }
        }

        public string AFTNoName
        {
            get
            {
                return NameProvider.GetDisplayString(this._data.AFTID);
            }
        }

        public AFTType AFTType
        {
            get { return _data.AFTType; }
            set
            {
                _data.AFTType = value;
            }
        }

        public int AUXAPCNo
        {
            get { return _data.AUXAPCNo; }
            set { _data.AUXAPCNo = value; }
        }

        /// <summary>
        /// Both lists are handed out by reference, so callers see later in-place changes.
        /// </summary>
        List<ChoiceItemData<AFTType>> _choiceListAFTType = new List<ChoiceItemData<AFTType>>();
        List<ChoiceItemData<int>> _choiceListAUXAPCNo = new List<ChoiceItemData<int>>();
        GCZInstallInfoData _installInfo;

        bool _editable = true;

        public bool Editable
        {
            get 
            { 
                return _editable; 
            }
        }

        /// <summary>
        /// Inverse of Editable, for the ReadOnly bindings; false until SetEditable(false) is
        /// called.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return !_editable;
            }
        }

        /// <summary>
        /// Protected, so outside code must use the public constructor, which also supplies the
        /// install info the APC list needs.
        /// </summary>
        protected GCZAFTPropertyControlData()
        {
            var types = Enum.GetValues(typeof(AFTType));
            // One entry per enum value, in the order Enum.GetValues returns them.
            foreach( Calvetix.TalleDex.GC2Def.AFTType t in types)
            {
                _choiceListAFTType.Add(new ChoiceItemData<AFTType>(t, NameProvider.GetDisplayString(t)));
            }

            // Index 0 is the fixed APC entry with value 0; UpdateAUXAPCNoChoiceList keeps it and
            // replaces only the entries after it.
            _choiceListAUXAPCNo.Add(new ChoiceItemData<int>(0, NameProvider.GetDisplayString((Calvetix.TalleDex.GC2Def.FlowPort_General)Enum.ToObject(typeof(FlowPort_General), 0))));
        }

        public GCZAFTPropertyControlData(GCZInstallInfoData installInfo)
            : this()
        {
            this._installInfo = installInfo;
            // Fills the APC list at once; no handler can be attached yet, so the "ChoiceList"
            // notice raised here reaches nobody.
            UpdateAUXAPCNoChoiceList();
        }

        /// <summary>
        /// Typeの選択肢
        /// </summary>
        public List<ChoiceItemData<AFTType>> GetAFTTypeChoiceList()
        {
            return _choiceListAFTType;
        }

        /// <summary>
        /// APC配管番号の選択肢
        /// </summary>
        public List<ChoiceItemData<int>> GetAUXAPCNoChoiceList()
        {
            return _choiceListAUXAPCNo;
        }

        public void UpdateAUXAPCNoChoiceList()
        {
            // With 4 entries, RemoveRange(1, 3) leaves only the 0 entry; with 1 entry nothing is
            // removed. The same list object is refilled, not replaced.
            if(_choiceListAUXAPCNo.Count > 1)
            {
                _choiceListAUXAPCNo.RemoveRange(1, _choiceListAUXAPCNo.Count - 1);
            }

            var list = this._installInfo.GetAddFlowNoList();
            foreach (var item in list)
            {
                // Each flow number becomes the value, cast to int, and also the source of the
                // label.
                _choiceListAUXAPCNo.Add(new ChoiceItemData<int>((int)item, NameProvider.GetDisplayString(item)));
            }

            // "ChoiceList" is not a property here; it is a signal name that the control watches to
            // reload the APC items.
            NotifyPropertyChanged("ChoiceList");
        }

        public void InstallDataUpdated()
        {
            UpdateAUXAPCNoChoiceList();
            // Raised after the rebuild so the APC binding re-reads the stored number against the
            // new list.
            NotifyPropertyChanged("AUXAPCNo");
        }

        private void NotifyPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        #region INotifyPropertyChanged メンバー

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public void SetEditable(bool editable)
        {
            _editable = editable;
        }
    }
}
