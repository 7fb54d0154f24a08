/*
 * Holds one rack's numeric code, its needle stroke and a free-text comment, and maps rack codes to
 * default strokes and display names. The one-argument constructor takes the stroke from a static
 * table keyed by rack code and falls back to 45 for unknown codes. The two-argument constructor
 * stores the stroke exactly as given, which is how MPRackInfo.Parse restores saved values.
 * RackCode is fixed after construction, while NeedleStroke and Comment can be changed.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// MPRackNeedleStrokeクラス
    /// </summary>
    public class MPRackNeedleStroke
    {
        /// <summary>
        /// ラック種類列挙体
        /// </summary>
        private enum MPRackType
        {
            ControlVialRack = 0,

            Rack_MTP96 = 1,

            /// <summary>
            /// Has no explicit value, so it becomes 2, one past Rack_MTP96. Codes 5 and 6 have no
            /// member.
            /// </summary>
            Rack_MTP384,

            Rack_DWP384 = 3,

            Rack_DWP96 = 4,

            Rack_1p5ml = 7,
        }

        /// <summary>
        /// 初期値を設定するMap
        /// </summary>
        private static Dictionary<int, int> _initializeNeedleStrokeMap = new Dictionary<int, int>() {
            { (int)MPRackType.ControlVialRack, 52 },
            { (int)MPRackType.Rack_MTP96, 45 },
            { (int)MPRackType.Rack_MTP384, 45 },
            { (int)MPRackType.Rack_DWP96, 40 },
            { (int)MPRackType.Rack_DWP384, 40 },
            { (int)MPRackType.Rack_1p5ml, 47 }
        };

        #region privateメンバー

        /// <summary>
        /// ラックコード
        /// </summary>
        private int _rackCode = 1;

        /// <summary>
        /// 針ストローク初期値
        /// </summary>
        private int _needleStroke;

        /// <summary>
        /// 備考
        /// </summary>
        private string _comment;
        #endregion privateメンバー

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MPRackNeedleStroke()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rackCode">ラックコード</param>
        public MPRackNeedleStroke(int rackCode)
        {
            // Example: code 4 (Rack_DWP96) finds 40 in the map, while code 5 is absent and gets
            // 45.
            _rackCode = rackCode;
            if (_initializeNeedleStrokeMap.ContainsKey(_rackCode))
            {
                _needleStroke = _initializeNeedleStrokeMap[_rackCode];
            }
            else
            {
                _needleStroke = 45;
            }
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rackCode">ラックコード</param>
        /// <param name="needleStroke">針ストローク</param>
        public MPRackNeedleStroke(int rackCode, int needleStroke)
        {
            // No table lookup is done here, so any stroke value, including zero or a negative
            // number, is kept unchanged.
            _rackCode = rackCode;
            _needleStroke = needleStroke;
        }
        #endregion コンストラクタ

        #region publicプロパティ

        /// <summary>
        /// ラックコードプロパティ
        /// </summary>
        public int RackCode
        {
            get { return _rackCode; }
        }

        /// <summary>
        /// 針ストロークプロパティ
        /// </summary>
        public int NeedleStroke
        {
            get
            {
                return _needleStroke;
            }
            set
            {
                // The setter does no range check.
                _needleStroke = value;
            }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                // Null is allowed here. MPRackInfo.GetRackInfoXml then writes an empty Comment
                // element, which Parse reads back as an empty string.
                _comment = value;
            }
        }

        #endregion publicプロパティ

        /// <summary>
        /// 表示するラックタイプ名を返す
        /// </summary>
        /// <returns>displayRack</returns>
        public string GetDisplayType()
        {
            // Casting any int to the enum succeeds, even when no member has that value. Codes
            // without a member, such as 5, match no case below and return an empty string.
            MPRackType rackType = (MPRackType)RackCode;

            string displayRack = string.Empty;
            switch (rackType)
            {
                case MPRackType.ControlVialRack:
                    displayRack = "Control vial rack";
                    break;
                case MPRackType.Rack_MTP96:
                    displayRack = "MTP96";
                    break;
                case MPRackType.Rack_MTP384:
                    displayRack = "MTP384";
                    break;
                case MPRackType.Rack_1p5ml:
                    displayRack = "1.5ml";
                    break;
                case MPRackType.Rack_DWP96:
                    displayRack = "DWP96";
                    break;
                case MPRackType.Rack_DWP384:
                    displayRack = "DWP384";
                    break;
            }
            return displayRack;
        }
    }
}
