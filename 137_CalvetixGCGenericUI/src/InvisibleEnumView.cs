/*
 * Presents a view model that stores its value as a string as a typed enum value, with no visible
 * control. Value parses the stored string into T on read and writes T's ToString back on write.
 * The view model is either passed in or looked up by ID under a root with ViewModelFindService.
 * When T is not an enum or the view model is not a string view model, reads return the stored
 * default and writes are ignored.
 */
using Calvetix.GCKeyValueMetaData;
using System;

namespace Calvetix.GCGenericUI
{
    public class InvisibleEnumView<T> : IIDDataUI
        where T : struct
    {
        public InvisibleEnumView(IViewModel viewModel)
        {
            _viewModel = viewModel;
            _defaultValue = default(T);
        }

        public InvisibleEnumView(IViewModel viewModel, T defaultValue)
            : this(viewModel)
        {
            _defaultValue = defaultValue;
        }

        public InvisibleEnumView(IViewModelStruct rootViewModel, string viewModelID)
        {
            ViewModelFindService findService = new ViewModelFindService();
            // If the lookup yields null, ID and DisplayString return empty and ReadOnly returns
            // true.
            _viewModel = findService.Find(viewModelID, rootViewModel);
            _defaultValue = default(T);
        }

        public InvisibleEnumView(IViewModelStruct rootViewModel, string viewModelID, T defaultValue)
            : this(rootViewModel, viewModelID)
        {
            _defaultValue = defaultValue;
        }

        public T Value
        {
            get
            {
                // The struct constraint still admits non-enum types such as int, which always get
                // the default.
                if (!typeof(T).IsEnum) return _defaultValue;
                var vmString = _viewModel as IViewModelString;
                // The as-cast also yields null when _viewModel itself is null.
                if (vmString == null) return _defaultValue;
                var strData = vmString.Value;

                // Parses a member name or number, so "Red" gives the Red member. An empty, unknown
                // or null string throws instead of falling back to the default.
                T val = (T)Enum.Parse(typeof(T), strData);
                return val;
            }
            set
            {
                var vmString = _viewModel as IViewModelString;
                if (vmString == null) return;
                // Writes the member name, or the number for an undefined value, so Enum.Parse can
                // read it back.
                vmString.Value = value.ToString();
            }
        }

        public string ID
        {
            get
            {
                if (_viewModel == null) return string.Empty;
                return _viewModel.ID;
            }
        }

        public string DisplayString
        {
            get
            {
                if (_viewModel == null) return string.Empty;
                return _viewModel.DisplayName;
            }
        }

        public bool ReadOnly
        {
            get
            {
                var vmWritable = _viewModel as IViewModelWritable;
                // A view model that cannot be written to reports read-only, and the setter ignores
                // it.
                if (vmWritable == null) return true;
                return vmWritable.Readonly;
            }
            set
            {
                var vmWritable = _viewModel as IViewModelWritable;
                if (vmWritable == null) return;
                vmWritable.Readonly = value;
            }
        }

        private IViewModel _viewModel;
        private T _defaultValue;
    }
}
