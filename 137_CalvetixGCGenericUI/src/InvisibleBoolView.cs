/*
 * Gives a hidden boolean item the same ID, display text, value and read-only access as a shown
 * one. It reads and writes straight through to a view model that is either passed in or found by
 * ID under a root view model. When that view model is not boolean, reads return a configured
 * default and writes are dropped. When it is not writable, the item reports read-only and ignores
 * changes.
 */
using System.Windows.Forms;

namespace Calvetix.GCGenericUI
{
    // 非表示項目のためのデータビュー
    public class InvisibleBoolView : IIDDataUI
    {
        private IViewModel _viewModel;
        private bool _defaultValue;

        public InvisibleBoolView(IViewModel viewModel)
        {
            _viewModel = viewModel;
            _defaultValue = false;
        }

        /// <summary>
        /// Chains to the one-argument constructor first, so the false set there is then overwritten
        /// with the given default.
        /// </summary>
        public InvisibleBoolView(IViewModel viewModel, bool defaultValue):this(viewModel)
        {
            _defaultValue = defaultValue;
        }

        public InvisibleBoolView(IViewModelStruct rootViewModel, string viewModelID)
        {
            ViewModelFindService finder = new ViewModelFindService();
            // The view model is resolved once here and kept; later changes under the root are not
            // looked up again.
            _viewModel = finder.Find(viewModelID, rootViewModel);
            _defaultValue = false;
        }

        public InvisibleBoolView(IViewModelStruct rootViewModel, string viewModelID, bool defaultValue): this(rootViewModel, viewModelID)
        {
            _defaultValue = defaultValue;
        }

        public bool Value
        {
            get
            {
                IViewModelBool ivm = _viewModel as IViewModelBool;
                if (ivm == null)
                    return _defaultValue;
                return ivm.Value;
            }
            set
            {
                IViewModelBool ivm = _viewModel as IViewModelBool;
                if (ivm == null)
                    return;
                ivm.Value = value;
            }
        }

        public string ID
        {
            get { return _viewModel.ID; }
        }
        public string DisplayString
        {
            get { return _viewModel.DisplayName; }
        }
        public bool ReadOnly {
            get
            {
                IViewModelWritable ivm = _viewModel as IViewModelWritable;
                if (ivm == null)
                    return true;
                return ivm.Readonly;
            }
            set
            {
                IViewModelWritable ivm = _viewModel as IViewModelWritable;
                if (ivm == null)
                    return;
                ivm.Readonly = value;
            }
        }
    }
}
