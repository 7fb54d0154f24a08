/*
 * A struct view model that owns a value provider and relays value changes between its members. At
 * construction it registers itself with each member receiver whose ID the provider relates to.
 * UpdateProvider asks the provider which IDs a change affects and pushes a recomputed value to
 * each matching receiver. Update rebinds the provider to the new data before the base update runs.
 */
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// 子要素にValueを持っている構造体のViewModel
    /// </summary>
    public class ViewModelStructValueProvider : ViewModelStruct, IViewModelValueProvider
    {
        private IValueProvider _valueProvider;
        private List<IViewModelValueReceiver> _receivers = new List<IViewModelValueReceiver>();

        public ViewModelStructValueProvider(IIDDataStruct structData, List<IViewModel> memberViewModels, IValueProvider valueProvider)
            : base(structData, memberViewModels)
        {
            _valueProvider = valueProvider;
            // Runs after the base constructor so the member view models are already there to be
            // searched.
            SetupDependency();
        }

        private void SetupDependency()
        {
            var IDs = _valueProvider.GetAllRelatedIDList();
            ViewModelFindService findService = new ViewModelFindService();
            foreach (var oneID in IDs)
            {
                // IDs with no matching receiver in this subtree are left out, so only found
                // receivers are ever notified.
                var oneMemberViewModel = findService.Find(oneID, this) as IViewModelValueReceiver;
                if (oneMemberViewModel != null)
                {
                    this._receivers.Add(oneMemberViewModel);
                    oneMemberViewModel.SetProviderViewModel(this);
                }
            }
        }

        public void UpdateProvider(IValueAbstruct value)
        {
            var targetIDs = _valueProvider.Update(value);

            foreach (var oneID in targetIDs)
            {
                var receiver = _receivers.FirstOrDefault(one => one.ID == oneID);
                if (receiver != null)
                {
                    var currentValue = receiver.GetCurrentValue();
                    var newValue = _valueProvider.CreateUpdated(currentValue);
                    // The receiver whose value triggered the change is sent NotifyUpdateNoExecute,
                    // while every other affected receiver is sent NotifyUpdate.
                    if (oneID == value.GetID())
                    {
                        receiver.NotifyUpdateNoExecute(newValue);
                    }
                    else
                    {
                        receiver.NotifyUpdate(newValue);
                    }
                }
            }
        }

        public override void Update(IIDData srcData)
        {
            // Only the provider is rebound here; the registered receivers list stays as it was
            // built in the constructor.
            this._valueProvider = this._valueProvider.CreateChanged(srcData);
            base.Update(srcData);
        }
    }
}
