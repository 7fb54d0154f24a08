/*
 * Computes a method's end time as the largest of several time view models' values, optionally
 * including per-detector acquisition times, and exposes it as a read-only double view model. The
 * constructor subscribes to PropertyChanged on every view model supplied. A change in any of them
 * reruns UpdateValue, which sets Value and raises PropertyChanged("Value") for bound controls such
 * as EndTimeUI. The result is therefore recomputed eagerly on each source change rather than read
 * lazily.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// 終了時間のViewModel
    /// </summary>
    public class ViewModelEndTime : ViewModelRaedOnlyDisplay, IViewModelDouble    
    {
        #region ■メンバ変数

        /// <summary>
        /// These lists copy the lists passed in, so later changes to the caller's lists are not
        /// seen, although changes to the view models inside them are.
        /// </summary>
        private List<IViewModelDouble> _timeViewModels = new List<IViewModelDouble>();
        private List<IViewModelDouble> _detViewModels = new List<IViewModelDouble>();

        /// <summary>
        /// May be null, which is treated as unchecked, so detector times are included.
        /// </summary>
        private IViewModelBool _linkToAcqViewModel;

        private double _currentValue;

        #endregion

        #region ■メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewModelEndTime(List<IViewModelDouble> timeViewModels,IViewModelBool linkToAcqViewModel,List<IViewModelDouble> detViewModels)
        {
            this._timeViewModels.AddRange(timeViewModels);
            this._timeViewModels.ForEach((one) => { one.PropertyChanged += one_PropertyChanged; });

            this._detViewModels.AddRange(detViewModels);
            this._detViewModels.ForEach((one) => { one.PropertyChanged += one_PropertyChanged; });

            this._linkToAcqViewModel = linkToAcqViewModel;
            if(linkToAcqViewModel != null)
            {
                this._linkToAcqViewModel.PropertyChanged += one_PropertyChanged;
            }

            this.UpdateValue();
        }

        /// <summary>
        /// Ignores which property changed, so every notification triggers a full recompute.
        /// </summary>
        void one_PropertyChanged(object sender,System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.UpdateValue();
        }

        /// <summary>
        /// 現在値を再更新する
        /// </summary>
        private void UpdateValue()
        {
            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();

            List<double> currentValues = new List<double>();

            // Max needs at least one entry; if no time view models were given and detector times
            // are excluded, it throws InvalidOperationException.
            this._timeViewModels.ForEach((one)=>{currentValues.Add(one.Value);});

            //オプションの設定 検出器取り込み時間を全体で指定できる設定になっていたら計算に加えない
            if(!optionalSettings.ExternalSpecifyDetectorAcqTime)
            {
                //検出器取り込み時間をリンクするチェックがない場合、各検出器の取り込み時間も参照する
                if ((_linkToAcqViewModel == null) || ((_linkToAcqViewModel != null) && !_linkToAcqViewModel.Value))
                {
                    // Example: time values 10 and 25 with a detector time of 30 give 30 when the
                    // link is unchecked or null, and 25 when it is checked or the
                    // external-acquisition option is on.
                    this._detViewModels.ForEach((one) => { currentValues.Add(one.Value); });
                }
            }

            //一番値の大きい値を設定する
            this.Value = currentValues.Max();
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        #endregion

        #region ■イベント
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region ■パブリックプロパティ
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public double Value
        {
            get {return _currentValue;}
            set
            {
                _currentValue = value;
                NotifyPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Two decimals, matching the F2 format EndTimeUI uses for display.
        /// </summary>
        public int DecimalPlaces
        {
            get { return 2; }
        }

        public string ID
        {
            get { return "MethodEndTime"; }
        }

        public string DisplayName
        {
            get { return MethodUIResources.EndTime; }
        }

        /// <summary>
        /// Looked up from UnitStrings on each access rather than cached.
        /// </summary>
        public string Unit
        {
            get
            {
                UnitStrings unitStrings = new UnitStrings();
                return unitStrings.Get(UnitStrings.Eid.Unit_min);
            }
        }

        /// <summary>
        /// Same as Value; no separate conversion is applied for XML.
        /// </summary>
        public double InternalXMLValue
        {
            get { return Value; }
        }
        #endregion
    }
}
