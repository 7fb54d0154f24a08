/*
 * Holds the options for a system check as a struct of boolean view models plus a separate details
 * flag. It converts them to and from ExtSysCheckSetting lists and stores three request flags.
 * GetSettings emits one setting per boolean entry of the struct, followed by the details flag.
 * SetSettings maps a list back by ID, treating a missing or unparsable value as false. SetDataTo
 * and SetReadonly forward to the struct only.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030UI
{
    public class GCZSystemCheckViewModel : INotifyPropertyChanged
    {
        private bool _isPerformRequested;
        private bool _isStopRequested;
        private bool _isResultRequested;
        private IViewModelStruct _argViewModel;
        /// <summary>
        /// Details flag kept outside the struct, so it is appended and restored separately.
        /// </summary>
        private IViewModelBool _detailesViewModel;

        public GCZSystemCheckViewModel(IViewModelStruct argViewModel, IViewModelBool detailesViewModel)
        {
            _argViewModel = argViewModel;
            _detailesViewModel = detailesViewModel;
        }

        public List<ExtSysCheckSetting> GetSettings()
        {
            List<ExtSysCheckSetting> ret = new List<ExtSysCheckSetting>();
            // OfType keeps only boolean entries. For example, a struct with two booleans and one
            // numeric entry yields two settings here, plus the details setting, for three in
            // total.
            foreach (IViewModelBool one in _argViewModel.OfType<IViewModelBool>())
            {
                ret.Add(new ExtSysCheckSetting(one.ID, one.Value));
            }
            ret.Add(new ExtSysCheckSetting(_detailesViewModel.ID, _detailesViewModel.Value));
            return ret;
        }

        /// <summary>
        /// Returns false when no setting has the ID or its string does not parse as a bool. For
        /// example, "True" parses, but "1" does not.
        /// </summary>
        private bool GetValue(List<ExtSysCheckSetting> settings, string id)
        {
            // With duplicate IDs, the first entry wins.
            ExtSysCheckSetting target = settings.FirstOrDefault(one => one.GetID() == id);
            if (target == null) { return false; }
            bool ret;
            if (!bool.TryParse(target.GetStringValue(), out ret)) { return false; }
            return ret;
        }

        public void SetSettings(List<ExtSysCheckSetting> settings)
        {
            ViewModelFindService service = new ViewModelFindService();
            foreach (ExtSysCheckSetting extSetting in settings)
            {
                // IDs that are not found in the struct, or that are not boolean, are skipped.
                IViewModelBool target = service.Find(extSetting.GetID(), _argViewModel) as IViewModelBool;
                if (target != null)
                {
                    // The value is looked up by ID again rather than taken from extSetting, so
                    // duplicate IDs all receive the first match's value.
                    target.Value = GetValue(settings, extSetting.GetID());
                }
            }
            // Runs even when the list lacks the details ID, in which case the flag becomes false.
            _detailesViewModel.Value = GetValue(settings, _detailesViewModel.ID);
        }

        /// <summary>
        /// Only the struct's values are written; the details flag is not part of this data.
        /// </summary>
        public void SetDataTo(IIDData targetData)
        {
            _argViewModel.SetDataTo(targetData);
        }

        public bool PerformRequested
        {
            set { _isPerformRequested = value; }
            get { return _isPerformRequested; }
        }

        public bool StopRequested
        {
            set { _isStopRequested = value; }
            get { return _isStopRequested; }
        }

        public bool ResultRequested
        {
            set { _isResultRequested = value; }
            get { return _isResultRequested; }
        }

        public void SetReadonly(bool isReadonly)
        {
            // Affects only the struct; the details view model's state is left unchanged.
            _argViewModel.Readonly = isReadonly;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            // The null check prevents invoking the event when it has no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
