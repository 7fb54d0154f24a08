/*
 * Shows a read-only text ratio of restrictor flows, scaled so that restrictor 1 counts as 1. The
 * constructor subscribes to change notifications from up to three flow view models. Whenever any
 * of them reports a change, the handler recomputes the ratio and stores it in Value, whose setter
 * raises PropertyChanged for bindings. The ratio is not computed at construction, so Value stays
 * empty until the first flow notification arrives. Apart from Value, ID, DisplayName and change
 * notification, every interface member is forwarded to the read-only display base class.
 */
using System;
using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;


namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// リストリクタ流量分配比
    /// </summary>
    public class ViewModelAFTDivideRate : ViewModelRaedOnlyDisplay, IViewModelString
    {
        private string _id;
        private string _value = string.Empty;
        /// <summary>
        /// Flow sources for restrictors 1 to 3. Any of them may be null, and the handler checks
        /// them in order, so the first null one ends the ratio at that point.
        /// </summary>
        private IViewModelDouble _r1FlowViewModel;
        private IViewModelDouble _r2FlowViewModel;
        private IViewModelDouble _r3FlowViewModel;


        /// <summary>
        /// Null flow view models are accepted and are not subscribed, and the handler then treats
        /// that restrictor as absent.
        /// </summary>
        public ViewModelAFTDivideRate(string id, IViewModelDouble r1FlowViewModel, IViewModelDouble r2FlowViewModel, IViewModelDouble r3FlowViewModel)
        {
            _r1FlowViewModel = r1FlowViewModel;
            _r2FlowViewModel = r2FlowViewModel;
            _r3FlowViewModel = r3FlowViewModel;

            if (_r1FlowViewModel != null)
            {
                _r1FlowViewModel.PropertyChanged += new PropertyChangedEventHandler(FlowViewModel_PropertyChanged);
            }

            if (_r2FlowViewModel != null)
            {
                _r2FlowViewModel.PropertyChanged += new PropertyChangedEventHandler(FlowViewModel_PropertyChanged);
            }

            if (_r3FlowViewModel != null)
            {
                _r3FlowViewModel.PropertyChanged += new PropertyChangedEventHandler(FlowViewModel_PropertyChanged);
            }

            _id = id;
        }

        /// <summary>
        /// Runs on any property change of any flow, not only Value. With no restrictor 1 the result
        /// is an empty string. With no restrictor 2, or a restrictor 1 flow within DOUBLE_EPSILON
        /// of zero, it is "1". With no restrictor 3 the two-part format is used, otherwise the
        /// three-part format. Convert.ToDecimal throws OverflowException if a flow is NaN, infinite
        /// or outside the decimal range.
        /// </summary>
        private void FlowViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //リストリクタ流量が有効でない場合は空文字を設定する
            if(_r1FlowViewModel == null)
            {
                Value = string.Empty;
                return;
            }
            
            //この時点ではリストリクタ1流量は必ず入力されていることを保証する
            decimal r1Value = Convert.ToDecimal(_r1FlowViewModel.Value);

            //リストリクタ2流量が有効でないか、リストリクタ1流量が0の場合は1に設定する
            if (_r2FlowViewModel == null || Math.Abs(_r1FlowViewModel.Value) < DecimalPlacesService.DOUBLE_EPSILON)
            {
                Value = "1";
                return;
            }

            //この時点ではリストリクタ1流量は0ではないので以下の式はDIV0エラーを起こさない
            decimal r2Value = Convert.ToDecimal(_r2FlowViewModel.Value);
            // Example: with flows of 2.0 and 3.0, this gives 3.0 / 2.0 = 1.5, which is formatted
            // as the part after 1.
            decimal r2r1devide = (r2Value / r1Value);

            //リストリクタ3流量が有効でない場合は1：＊の形式で記述する
            if (_r3FlowViewModel == null)
            {
                Value = string.Format(MethodUIResources.AFTDivideRateFormat2, 1 , r2r1devide);
                return;
            }

            decimal r3Value = Convert.ToDecimal(_r3FlowViewModel.Value);
            // Continuing the example with a restrictor 3 flow of 5.0: 5.0 / 2.0 = 2.5, so the
            // three-part format receives 1, 1.5 and 2.5.
            decimal r3r1devide = (r3Value / r1Value);

            //リストリクタ3流量が有効な場合は1：＊：＊の形式で記述する
            Value = string.Format(MethodUIResources.AFTDivideRateFormat3, 1, r2r1devide , r3r1devide);
        }

        #region IViewModelString メンバ

        /// <summary>
        /// Holds the computed ratio text. The setter raises PropertyChanged for Value on every
        /// assignment, even when the text is unchanged, so each flow notification reaches bindings.
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                NotifyPropertyChanged("Value");
            }
        }

        #endregion

        #region IViewModel メンバ

        public string ID
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// The label comes from the resource table, not from the id given to the constructor.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return MethodUIResources.AFTRestrictorFlowDivideRate;
            }
        }



        /// <summary>
        /// This and the explicit IViewModelWritable and IViewModel members below each forward to
        /// the base class member of the same name and add no logic of their own.
        /// </summary>
        EUpdateResult IViewModelWritable.SetDataTo(IIDData e)
        {
            return base.SetDataTo(e);
        }

        EUpdateResult IViewModelWritable.RestoreTo(IIDData e)
        {
            return base.RestoreTo(e);
        }

        string IViewModelWritable.GetRangeDisplayInfo()
        {
            return base.GetRangeDisplayInfo();
        }

        void IViewModelWritable.SetDirtyFlagReciever(IUIDirtyFlagReceiver e)
        {
            base.SetDirtyFlagReciever(e);
        }

        void IViewModelWritable.ReleaseDirtyFlagReciever()
        {
            base.ReleaseDirtyFlagReciever();
        }

        void IViewModelWritable.TakeSnapShot()
        {
            base.TakeSnapShot();
        }

        void IViewModelWritable.ResetToSnapShot()
        {
            base.ResetToSnapShot();
        }

        bool IViewModelWritable.Readonly
        {
            get
            {
                return base.Readonly;
            }
            set
            {
                base.Readonly = value;
            }
        }

        bool IViewModelWritable.IsDirty
        {
            get { return base.IsDirty; }
        }

        bool IViewModelWritable.InErrorState
        {
            get
            {
                return base.InErrorState;
            }
            set
            {
                base.InErrorState = value;
            }
        }


        void IViewModel.Update(IIDData e)
        {
            base.Update(e);
        }

        bool IViewModel.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        bool IViewModel.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        /// <summary>
        /// Declared here and raised by NotifyPropertyChanged, and changes to Value are announced
        /// through it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IDataErrorInfo メンバ

        /// <summary>
        /// Validation text for the named property is taken from the base class indexer.
        /// </summary>
        string IDataErrorInfo.this[string e]
        {
            get
            {
                return base[e];
            }
        }

        string IDataErrorInfo.Error
        {
            get
            {
                return base.Error;
            }
        }

        #endregion
    }
}
