/*
 * Holds the setup of one gas chromatograph line as a plain settable data object: its number,
 * whether it exists, its column oven type, and its injection port, detector and AFT module
 * configurations. Both constructors leave it describing an absent, empty line, which callers then
 * fill in through the property setters.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// LineItemの定義
    /// </summary>
    public class GC2030LineItem
    {
        #region プロパティ
        /// <summary>
        /// ライン番号[1～3]
        /// </summary>
        public int LineNo
        {
            set;
            get;
        }

        /// <summary>
        /// ラインの存在(有：True、無：False)
        /// </summary>
        public bool LineExsit
        {
            set;
            get;
        }

        /// <summary>
        /// ラインのカラムオーブンタイプ
        /// </summary>
        public EAOCType AOCType
        {
            set;
            get;
        }

        /// <summary>
        /// インジェクションポートの構成情報
        /// </summary>
        public InjModuleConfig InjPortModule
        {
            set;
            get;
        }

        /// <summary>
        /// 検出器の構成情報
        /// </summary>
        public List<DetModuleConfig> DetModuleList
        {
            set;
            get;
        }

        /// <summary>
        /// ATFモジュールの構成情報
        /// </summary>
        public AFTModuleConfig AftModule
        {
            set;
            get;
        }
        #endregion

        #region 関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GC2030LineItem()
            : this(0)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lineNo">ライン番号</param>
        public GC2030LineItem(int lineNo)
        {
            // The parameterless constructor passes 0 here, so LineNo stays 0, outside the
            // documented range, until a caller sets it.
            this.LineNo = lineNo;
            this.LineExsit = false;
            this.AOCType = EAOCType.None;
            // Null means no injection port module is assigned, so readers must check before use;
            // AftModule below follows the same rule.
            this.InjPortModule = null;
            // Starts as an empty list rather than null, so detectors can be added directly unless
            // a caller replaces the list.
            this.DetModuleList = new List<DetModuleConfig>();
            this.AftModule = null;
        }
        #endregion
    }
}
