using Calvetix.DriverDeployment.Interfaces;
using Calvetix.DriverDeployment.Resources;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// View model of the package pages (select package, verify ready). Its keys and next text
    /// follow the mode; a page that does the action starts it once, then Next goes on.
    /// </summary>
    public class SelectPackagePageViewModel : DefaultPageViewModel
    {
        private string _addNextKey;

        private string _removeNextKey;

        private string _addPreviousKey;

        private string _removePreviousKey;

        /// <summary>
        /// Next text in remove mode; null keeps the text of Initialize.
        /// </summary>
        private string _removeNextText;

        private string _addNextText;

        /// <summary>
        /// Set when the action has started; it runs only once.
        /// </summary>
        private bool _isStarted = false;

        public SelectPackagePageViewModel(string addNextKey, string removeNextKey, string addPreviousKey, string removePreviousKey, string removeNextText)
        {
            _addNextKey = addNextKey;
            _removeNextKey = removeNextKey;
            _addPreviousKey = addPreviousKey;
            _removePreviousKey = removePreviousKey;
            _removeNextText = removeNextText;
        }

        protected override void OnInitialize()
        {
            _addNextText = _nextText;
        }

        /// <summary>
        /// Keys and next text for the current mode; Next is enabled when a package is checked.
        /// </summary>
        public override void OnUpdate()
        {
            if (_isStarted)
            {
                return;
            }
            bool isRemove = (_viewModel.Mode == EnumMode.Remove);
            _nextKey = isRemove ? _removeNextKey : _addNextKey;
            _previousKey = isRemove ? _removePreviousKey : _addPreviousKey;
            _nextText = (isRemove && !string.IsNullOrEmpty(_removeNextText)) ? _removeNextText : _addNextText;
            _nextEnabled = (_viewModel.PackageTableSet.Tables[0].Select("Action = true").Length != 0);
        }

        protected override bool OnDoAction()
        {
            if (_isStarted || !base.OnDoAction())
            {
                return false;
            }
            _isStarted = true;
            _nextEnabled = false;
            _previousEnabled = false;
            return true;
        }

        /// <summary>
        /// When the action has ended, Next goes to the next page.
        /// </summary>
        public override void OnTickTimer()
        {
            if (_isStarted && !_viewModel.TimerEnabled)
            {
                _nextText = Messages.Button_Next;
                _nextEnabled = true;
            }
        }
    }
}
