/*
 * Holds status-side state for a tile (model name and control, lock, editability and power flags)
 * and derives from it whether direct control and parameter editing are allowed, raising
 * PropertyChanged for bound views. It also looks up range descriptions kept in two id-keyed
 * dictionaries, one for double and one for int parameters, and returns them as integer limits with
 * a step and unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using System.ComponentModel;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.Resources;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    public class BindingStatusUIDataBase : TileDataBase, INotifyPropertyChanged
    {
        #region フィールド
        /// <summary>
        /// Int and double descriptions keyed by parameter id; GetResourceDescription searches the
        /// double dictionary first, so an id present in both yields the double entry.
        /// </summary>
        protected Dictionary<string, UIKeyDescription<int>> _descriptionIntDict = new Dictionary<string, UIKeyDescription<int>>();
        protected Dictionary<string, UIKeyDescription<double>> _descriptionDoubleDict = new Dictionary<string, UIKeyDescription<double>>();
        protected string _modelName = "";            // モデル名
        protected bool _hasControl = false;          // UtilityからDirectControlされる場合有効
        protected bool _valueAvailable = false;      // リモートコントロールモードとインジケータの表示有無が異なるためのクラス独自フラグ
        protected bool _keyLock = false;             // 一部のUtilityコマンドを抑制するモードのフラグ
        protected bool _parameterEditable = false;   // パラメータ入力可否のフラグ
        protected bool _isPowerDown = false;         // 電源オフ状態オン
        #endregion
        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Returns without raising the event when no handler is attached.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region 公開プロパティ

        public string ModelName
        {
            get { return _modelName; }
        }
        public bool ValueAvailable
        {
            get { return _valueAvailable; }
        }
        public bool KeyLock
        {
            get { return _keyLock; }
        }
        /// <summary>
        /// True only when all three hold: control is available, values are available, and the key
        /// lock is off.
        /// </summary>
        public virtual bool CanDirectControl
        {
            get
            {
                if (_hasControl && _valueAvailable && !_keyLock)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Reads the virtual CanDirectControl, so an override of that property also changes this
        /// result.
        /// </summary>
        public virtual bool CanDirectControlAndParameterEditable
        {
            get
            {
                if (CanDirectControl && _parameterEditable)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// Both overloads delegate to BindingUIDataBase.GetLimit; the compiler picks one by the
        /// type of the ref description.
        /// </summary>
        public static void GetLimit(IUCKeyIdentification value, ref UIKeyDescription<double> uikey)
        {
            BindingUIDataBase.GetLimit(value, ref uikey);
        }

        public static void GetLimit(IUCKeyIdentification value, ref UIKeyDescription<int> uikey)
        {
            BindingUIDataBase.GetLimit(value, ref uikey);
        }

        /// <summary>
        /// Same lookup as the six-argument overload, with the initial value discarded.
        /// </summary>
        public void GetResourceDescription(string id, out int min, out int max, out double step, out string unit)
        {
            int init;
            GetResourceDescription(id, out min, out max, out init, out step, out unit);
        }
        /// <summary>
        /// All outputs start at zero or empty, so an unknown id or a null entry returns min = max =
        /// init = 0, step 0 and an empty unit.
        /// </summary>
        public void GetResourceDescription(string id, out int min, out int max, out int init, out double step, out string unit)
        {
            min = 0;
            max = 0;
            init = 0;
            step = 0;
            unit = "";
            if(_descriptionDoubleDict.ContainsKey(id))
            {
                var item = _descriptionDoubleDict[id];
                if(item != null)
                {
                    // Convert.ToInt32 rounds to the nearest integer with ties to even, e.g. Min
                    // 0.5 becomes 0 and 1.5 becomes 2; the step keeps the fractional resolution,
                    // DecimalPoint 2 giving 10^-2 = 0.01.
                    min = Convert.ToInt32(item.Min);
                    max = Convert.ToInt32(item.Max);
                    init = Convert.ToInt32(item.Init);
                    step = Math.Pow(10, -1 * item.DecimalPoint);
                    unit = item.Unit;
                    return;
                }
            }
            if (_descriptionIntDict.ContainsKey(id))
            {
                var item = _descriptionIntDict[id];
                if (item != null)
                {
                    min = item.Min;
                    max = item.Max;
                    init = item.Init;
                    // Integer parameters always move in whole units.
                    step = 1;
                    unit = item.Unit;
                    return;
                }
            }
        }
        #endregion

        #region プロテクテッド メソッド
        /// <summary>
        /// Editable exactly when the status reports not busy.
        /// </summary>
        protected virtual bool GetParameterEditable(UCStatusDataBase statusData)
        {
            return !statusData.IsBusy;
        }
        #endregion
    }
}
