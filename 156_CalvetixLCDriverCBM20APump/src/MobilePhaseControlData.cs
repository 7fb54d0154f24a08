/*
 * Groups four bottle models, indexed 0 to 3 for solvents A to D, together with a component ID and
 * a blending flag, for data binding. The SolventX_RemainingPercent properties forward straight to
 * the matching bottle. Change notification for those values therefore comes from the bottle
 * objects, not from this class, and a binding to SolventA_RemainingPercent itself receives no
 * notification. ComponentID and UseBlending raise PropertyChanged only when their value actually
 * changes.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// モジュール移動相制御機能データを管理するクラスです。
    /// </summary>
    public class MobilePhaseControlData : ViewModelBase  
    {
        /// <summary>
        /// 各移動相容器管理クラスのリストです。
        /// </summary>
        private MobilePhaseBottleData[] _mobilePhaseBottleDataList = new MobilePhaseBottleData[4] 
        {
            new MobilePhaseBottleData()
            , new MobilePhaseBottleData()
            , new MobilePhaseBottleData()
            , new MobilePhaseBottleData()
        };

        /// <summary>
        /// 各移動相容器管理クラスのリストを取得します。
        /// </summary>
        public MobilePhaseBottleData[] GetMobilePhaseBottleData
        {
            get
            {
                // Returns the live array rather than a copy, so a caller that replaces an element
                // changes the bottle that the SolventX properties read and write.
                return _mobilePhaseBottleDataList;
            }
        }


        /// <summary>
        /// コンポーネントIDです。
        /// </summary>
        private EnumComponentID _componentID;

        /// <summary>
        /// コンポーネントIDを取得／設定します。
        /// </summary>
        public EnumComponentID ComponentID
        {
            get
            {
                return _componentID;
            }

            set
            {
                // Skipping equal values avoids redundant PropertyChanged events.
                if (_componentID == value)
                {
                    return;
                }

                _componentID = value;
                NotifyPropertyChanged("ComponentID");
            }
        }

        /// <summary>
        /// ブレンド利用状態です。
        /// </summary>
        private bool _useBlending;

        /// <summary>
        /// ブレンド利用状態を取得／設定します。
        /// </summary>
        public bool UseBlending
        {
            get
            {
                return _useBlending;
            }

            set
            {
                if (_useBlending == value)
                {
                    return;
                }

                _useBlending = value;
                NotifyPropertyChanged("UseBlending");
            }
        }       

        /// <summary>
        /// ソルベントA 残量割合を取得／設定します。
        /// </summary>
        public int SolventA_RemainingPercent
        {
            get
            {
                // Index 0 is solvent A; solvents B, C and D use indexes 1, 2 and 3.
                return _mobilePhaseBottleDataList[0].RemainingPercent;
            }

            set
            {
                // On a forwarded set, the bottle updates its own level and tooltip; this class
                // raises no event of its own.
                _mobilePhaseBottleDataList[0].RemainingPercent = value;
            }
        }

        /// <summary>
        /// ソルベントB 残量割合を取得／設定します。
        /// </summary>
        public int SolventB_RemainingPercent
        {
            get
            {
                return _mobilePhaseBottleDataList[1].RemainingPercent;
            }

            set
            {
                _mobilePhaseBottleDataList[1].RemainingPercent = value;
            }
        }

        /// <summary>
        /// ソルベントC 残量割合を取得／設定します。
        /// </summary>
        public int SolventC_RemainingPercent
        {
            get
            {
                return _mobilePhaseBottleDataList[2].RemainingPercent;
            }

            set
            {
                _mobilePhaseBottleDataList[2].RemainingPercent = value;
            }
        }

        /// <summary>
        /// ソルベントD 残量割合を取得／設定します。
        /// </summary>
        public int SolventD_RemainingPercent
        {
            get
            {
                return _mobilePhaseBottleDataList[3].RemainingPercent;
            }

            set
            {
                // Solvent D is index 3, the last slot of the fixed four-element array.
                _mobilePhaseBottleDataList[3].RemainingPercent = value;
            }
        }
    }
}
