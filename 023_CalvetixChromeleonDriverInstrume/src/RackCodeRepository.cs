/*
 * Keeps a per-instance dictionary from RackCode values to localized rack names, filled once in the
 * constructor, and looks names up in both directions. GetRackName does a keyed lookup, while
 * TryGetRackCode scans the values for an exact match. The names are read from the resources when
 * the repository is built. Each instance therefore keeps the names of the culture in effect at
 * that moment, even if the UI culture changes later.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// ラックコードとラック名の組みを扱うためのクラス
    /// </summary>
    public class RackCodeRepository
    {
        #region Field ==================================================================================
        /// <summary>
        /// Key:ラックコード Value:名前の辞書へのフィールド
        /// </summary>
        Dictionary<RackCode, string> _rackCodeName = new Dictionary<RackCode, string>();
        #endregion =====================================================================================
        #region Life Cycle =============================================================================
        /// <summary>
        /// .Ctor
        /// </summary>
        public RackCodeRepository()
        {
            // Thirteen codes are registered. Dictionary.Add throws ArgumentException on a
            // duplicate key, so each RackCode can appear only once. RackNone is not registered and
            // so has no name.
            _rackCodeName.Add(RackCode.Rack1p5ml_105, Properties.Resources.RACKTYPE_RACK_1P5ML_105);
            _rackCodeName.Add(RackCode.Rack1p5ml_70, Properties.Resources.RACKTYPE_RACK_1P5ML_70);
            _rackCodeName.Add(RackCode.Rack1ml_Cool, Properties.Resources.RACKTYPE_RACK_1ML_COOL);
            _rackCodeName.Add(RackCode.Rack4ml_Cool, Properties.Resources.RACKTYPE_RACK_4ML_COOL);
            _rackCodeName.Add(RackCode.RackMTP96_Cool, Properties.Resources.RACKTYPE_RACK_MTP96_COOL);
            _rackCodeName.Add(RackCode.RackMTP384_Cool, Properties.Resources.RACKTYPE_RACK_MTP384_COOL);
            _rackCodeName.Add(RackCode.RackDeepWell96_Cool, Properties.Resources.RACKTYPE_RACK_DEEPWELL96_COOL);
            _rackCodeName.Add(RackCode.RackDeepWell384_Cool, Properties.Resources.RACKTYPE_RACK_DEEPWELL384_COOL);
            _rackCodeName.Add(RackCode.ChangerMTP96, Properties.Resources.RACKTYPE_MTP96);
            _rackCodeName.Add(RackCode.ChangerDWP96, Properties.Resources.RACKTYPE_DWP96);
            _rackCodeName.Add(RackCode.Changer1p5ml, Properties.Resources.RACKTYPE_1P5ML);
            _rackCodeName.Add(RackCode.ChangerMTP384, Properties.Resources.RACKTYPE_MTP384);
            _rackCodeName.Add(RackCode.ChangerDWP384, Properties.Resources.RACKTYPE_DWP384);
        }
        #endregion =====================================================================================

        #region Method =================================================================================
        /// <summary>
        /// ラック名を取得する。
        /// </summary>
        /// <param name="rackCode">ラックコード</param>
        /// <returns>ラック名。ラックコードが未登録の場合は空文字</returns>
        public string GetRackName(RackCode rackCode)
        {
            // An unregistered code, RackNone included, gives an empty string instead of a
            // KeyNotFoundException.
            if (!this._rackCodeName.ContainsKey(rackCode))
            {
                return string.Empty;
            }
            return this._rackCodeName[rackCode];
        }

        /// <summary>
        /// ラックコードを取得する。
        /// </summary>
        /// <param name="rackName">ラック名</param>
        /// <param name="rackCode">ラックコード。ラック名が未登録の場合は RackCode.RackNone</param>
        /// <returns>ラックコードを取得できた場合は true、失敗した場合は false。</returns>
        public bool TryGetRackCode(string rackName, out RackCode rackCode)
        {
            // The out value is set to RackNone before any check, so it has a defined value even
            // when false is returned.
            rackCode = RackCode.RackNone;
            if (!this._rackCodeName.ContainsValue(rackName))
            {
                return false;
            }
            // Names are compared exactly and case-sensitively. If two codes shared one name, First
            // would return whichever entry the dictionary enumerates first, so the reverse mapping
            // holds only while all names differ.
            var found = this._rackCodeName.First(element => element.Value == rackName);
            rackCode = found.Key;
            return true;
        }
        #endregion =====================================================================================
    }
}
