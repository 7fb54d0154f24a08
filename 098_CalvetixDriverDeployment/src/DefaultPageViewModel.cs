using Calvetix.DriverDeployment.Interfaces;
using Calvetix.DriverDeployment.Resources;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// Default page view model.
    /// </summary>
    public class DefaultPageViewModel : IPageViewModel
    {
        /// <summary>
        /// _viewModel
        /// </summary>
        protected ILauncherViewModel _viewModel;

        /// <summary>
        /// Set only through IsFinishPage; nothing shown clears it again.
        /// </summary>
        protected bool _isFinished = false;

        protected string _nextKey = "";

        protected string _previousKey = "";

        /// <summary>
        /// These defaults stay in place when Initialize gets a null or empty text.
        /// </summary>
        protected string _nextText = Messages.Button_Next;

        protected string _previousText = Messages.Button_Back;

        protected bool _nextEnabled = true;

        protected bool _previousEnabled = true;

        protected bool _cancelEnabled = true;

        protected bool _doAction = false;

        /// <summary>
        /// Starts false and is changed only through ShowPage.
        /// </summary>
        private bool _showPage = false;
        /// <summary>
        /// Initialize.
        /// </summary>
        public DefaultPageViewModel()
        {
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="previousKey">previous key.</param>
        /// <param name="nextKey">next key.</param>
        /// <param name="previousText">previous button text.</param>
        /// <param name="nextText">next button text.</param>
        /// <param name="previousEnebled">previous button enabled.</param>
        /// <param name="nextEnabled">next button enabled.</param>
        /// <param name="cancelEnabled">cancel button enabled.</param>
        /// <param name="doAction">does action this page.</param>
        public void Initialize(string previousKey, string nextKey, string previousText, string nextText
            , bool previousEnebled, bool nextEnabled, bool cancelEnabled, bool doAction)
        {
            // Keys are stored as passed, so an empty key is kept as it is.
            this._previousKey = previousKey;
            this._nextKey = nextKey;
            // Empty or null text falls back to the current value and never blanks the button
            // label.
            this._previousText = string.IsNullOrEmpty(previousText) ? this._previousText : previousText;
            this._nextText = string.IsNullOrEmpty(nextText) ? this._nextText : nextText;
            this._previousEnabled = previousEnebled;
            this._nextEnabled = nextEnabled;
            this._cancelEnabled = cancelEnabled;
            this._doAction = doAction;

            // Runs after all fields are set, so overrides see the final button state.
            this.OnInitialize();
        }

        protected virtual void OnInitialize()
        {
        }

        /// <summary>
        /// Marks this page as the finish page.
        /// </summary>
        public void IsFinishPage()
        {
            _isFinished = true;
        }

        /// <summary>
        /// ILauncherViewModel
        /// </summary>
        public ILauncherViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }

            set
            {
                _viewModel = value;
            }
        }

        /// <summary>
        /// Gets IsFinished
        /// </summary>
        public bool IsFinished
        {
            get
            {
                return _isFinished;
            }
        }

        /// <summary>
        /// next key
        /// </summary>
        public string NextKey
        {
            get
            {
                return _nextKey;
            }
        }

        /// <summary>
        /// Previous key.
        /// </summary>
        public string PreviousKey
        {
            get
            {
                return _previousKey;
            }
        }

        /// <summary>
        /// Gets NextText.
        /// </summary>
        public string NextText
        {
            get
            {
                return this._nextText;
            }
        }

        /// <summary>
        /// Gets Previous Text.
        /// </summary>
        public string PreviousText
        {
            get
            {
                return this._previousText;
            }
        }

        /// <summary>
        /// Gets or sets Next button enabled.
        /// </summary>
        public bool NextEnabled
        {
            get
            {
                return this._nextEnabled;
            }

            set
            {
                this._nextEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets Previous button enabled.
        /// </summary>
        public bool PreviousEnabled
        {
            get
            {
                return this._previousEnabled;
            }

            set
            {
                this._previousEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets  Cancel button enabled.
        /// </summary>
        public bool CancelEnabled
        {
            get
            {
                return this._cancelEnabled;
            }

            set
            {
                this._cancelEnabled = value;
            }
        }

        /// <summary>
        /// Update UI.
        /// </summary>
        public virtual void OnUpdate()
        {
        }

        public bool ShowPage
        {
            get
            {
                return this._showPage;
            }

            set
            {
                this._showPage = value;
            }
        }

        public bool DoAction()
        {
            return OnDoAction();
        }

        /// <summary>
        /// By default this returns the flag from Initialize; subclasses may override it to run real
        /// work.
        /// </summary>
        protected virtual bool OnDoAction()
        {
            return _doAction;
        }

        public virtual void OnTickTimer()
        {

        }
    }
}
