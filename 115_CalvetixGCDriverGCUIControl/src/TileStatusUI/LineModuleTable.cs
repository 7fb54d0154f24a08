/*
 * Keeps, for each of two lines, a list of module IDs and answers whether a given ID belongs to a
 * given line. The two-argument Add both stores the ID and marks its line as valid, while the
 * single-argument Add appends the ID to every line's list without marking any line valid.
 * IsContained consults the valid-line list first, so a line counts as containing an ID only after
 * at least one two-argument Add for that line.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    ///------------------------------------------------------------------------
    /// <summary>
    /// ライン-モジュールテーブル
    /// </summary>
    ///------------------------------------------------------------------------
    public class LineModuleTable
    {
        #region 公開クラス・公開列挙型

        #region Lineクラス
        //------------------------------------------------------------
        /// <summary>
        /// ラインウィンドウを定義する列挙型
        /// </summary>
        //------------------------------------------------------------
        public enum Line
        {
            /// <summary>No_1のラインにてキーの値で使用する</summary>
            No1 = 0,
            /// <summary>No_2のラインにてキーの値で使用する</summary>
            No2 = 1,
        }
        #endregion

        #endregion

        #region フィールド
        /// <summary>
        /// Lines that have received at least one ID through Add(lineNo, moduleID), in first-added
        /// order; IsContained answers false for any line not listed here.
        /// </summary>
        private List<Line> _validLineNoList = new List<Line>();
        /// <summary>
        /// Pre-seeded with an empty list per enum member, so the indexers below never meet a
        /// missing key for No1 or No2.
        /// </summary>
        private Dictionary<Line, List<string>> _lineModuleIDs = new Dictionary<Line, List<string>>()
                                                                {
                                                                    {Line.No1, new List<string>()},
                                                                    {Line.No2, new List<string>()}
                                                                };
        #endregion

        #region 公開メソッド
        //=============================================================================
        // SUMMARY      : テーブルに要素を追加する
        // RETURNS      : なし
        // PARAMETERS   : lineNo    ライン番号
        //                moduleID  モジュールID
        //=============================================================================
        public void Add(Line lineNo, string moduleID)
        {
            // Rejects enum values cast from other integers, which have no key, and repeated IDs,
            // so adding "A" to No1 twice leaves one entry.
            if (!_lineModuleIDs.ContainsKey(lineNo) || _lineModuleIDs[lineNo].Contains(moduleID)) return;
            if (!_validLineNoList.Contains(lineNo)) _validLineNoList.Add(lineNo);
            _lineModuleIDs[lineNo].Add(moduleID);
        }

        //=============================================================================
        // SUMMARY      : テーブルに要素を追加する
        // RETURNS      : なし
        // PARAMETERS   : moduleID  モジュールID
        //=============================================================================
        public void Add(string moduleID)
        {
            // No duplicate check here, so calling this twice with "A" stores "A" twice in each
            // list.
            foreach (KeyValuePair<Line, List<string>> item in _lineModuleIDs)
            {
                item.Value.Add(moduleID);
            }
        }

        //=============================================================================
        // SUMMARY      : テーブルに要素が存在するかどうか
        // RETURNS      : true    存在する
        //                false   存在しない
        // PARAMETERS   : lineNo   ライン番号
        //                moduleID モジュールID
        //=============================================================================
        public bool IsContained(Line lineNo, string moduleID)
        {
            // Checked before the indexer, which also keeps undefined enum values from throwing
            // KeyNotFoundException.
            if (!_validLineNoList.Contains(lineNo)) return false;
            return _lineModuleIDs[lineNo].Contains(moduleID);
        }
        #endregion
    }
}
