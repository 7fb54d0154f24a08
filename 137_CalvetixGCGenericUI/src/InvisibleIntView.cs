/*
 * Gives a hidden integer item the same ID, display text, value and read-only access as a shown
 * one. It reads and writes straight through to a view model that is either passed in or found by
 * ID under a root view model. When that view model is not an integer model, reads return a
 * configured default and writes are dropped. When it is not writable, the item reports read-only
 * and ignores changes.
 */
using System.Windows.Forms;

namespace Calvetix.GCGenericUI
{
    // 非表示項目のためのデータビュー
    public class InvisibleIntView : IIDDataUI
    {
        private IViewModel _viewModel;
        private int _defaultValue;

        public InvisibleIntView(IViewModel viewModel)
        {
            _viewModel = viewModel;
            _defaultValue = 0;
        }

        /// <summary>
        /// Chains to the one-argument constructor first, so the 0 set there is then overwritten
        /// with the given default.
        /// </summary>
        public InvisibleIntView(IViewModel viewModel, int defaultValue):this(viewModel)
        {
            _defaultValue = defaultValue;
        }

        public InvisibleIntView(IViewModelStruct rootViewModel, string viewModelID)
        {
            ViewModelFindService finder = new ViewModelFindService();
            // The view model is resolved once here and kept; later changes under the root are not
            // looked up again.
            _viewModel = finder.Find(viewModelID, rootViewModel);
            _defaultValue = 0;
        }

        public InvisibleIntView(IViewModelStruct rootViewModel, string viewModelID, int defaultValue): this(rootViewModel, viewModelID)
        {
            _defaultValue = defaultValue;
        }

        public int Value
        {
            get
            {
                IViewModelInt ivm = _viewModel as IViewModelInt;
                if (ivm == null)
                    return _defaultValue;
                return ivm.Value;
            }
            set
            {
                IViewModelInt ivm = _viewModel as IViewModelInt;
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
