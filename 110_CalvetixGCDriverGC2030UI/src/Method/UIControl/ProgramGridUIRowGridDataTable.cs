/*
 * Maps between a data column ID, a grid ID and a grid column number for one program grid. Each Add
 * call appends one entry to a list without checking for duplicates. Every lookup scans that list
 * in insertion order and uses the first entry that matches. When a data column ID or a column
 * number is registered twice, the earlier entry wins and the later one is never returned. A failed
 * lookup returns string.Empty for a text result and -1 for a column number.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    /// <summary>
    /// プログラムグリッドの列とデータIDの対応テーブル
    /// </summary>
    /// <remarks>
    /// 任意ユニット対応のため、インスタンスを生成して、Genericsでパラメータを取得する
    /// UltraGridのColumnとDataIDの対応付け
    /// </remarks>
    class ProgramGridUIRowGridDataTable
    {
        /// <summary>
        /// Entries are kept in the order Add was called, and that order decides which duplicate a
        /// lookup finds.
        /// </summary>
        private List<ProgramGridUIRowGridDataTableElement> _table;

        /// <summary>
        /// GridDataTableElementクラス
        /// </summary>
        private class ProgramGridUIRowGridDataTableElement
        {
            private int _columnNo = 0;
            private string _dataColumnID = string.Empty;
            private string _gridID = string.Empty;

            public ProgramGridUIRowGridDataTableElement(string dataColumnID, string gridID, int columnNo)
            {
                this._dataColumnID = dataColumnID;
                this._gridID = gridID;
                this._columnNo = columnNo;
            }

            /// <summary>
            /// The C# string == operator compares ordinally and is case-sensitive, so "a" does not
            /// match "A". A null argument matches only an entry stored with a null ID.
            /// </summary>
            public bool IsThis(string dataColumnID)
            {
                return this._dataColumnID == dataColumnID;
            }

            public bool IsThis(int columnNo)
            {
                return this._columnNo == columnNo;
            }

            public string GetGridID()
            {
                return this._gridID;
            }

            public int GetColumnNo()
            {
                return this._columnNo;
            }

            public string GetDataID()
            {
                return this._dataColumnID;
            }
        }

        public ProgramGridUIRowGridDataTable()
        {
            // The table starts empty, so any lookup made before Add returns its not-found value.
            this._table = new List<ProgramGridUIRowGridDataTableElement>();
        }

        /// <summary>
        /// テーブルに_dataColumnID, _gridID, _columnNoを登録
        /// </summary>
        public void Add(string dataColumnID, string gridID, int columnNo)
        {
            this._table.Add(new ProgramGridUIRowGridDataTableElement(dataColumnID, gridID, columnNo));
        }

        /// <summary>
        /// dataColumnIDに対応するgridIDを返す
        /// </summary>
        public string GetGridID(string dataColumnID)
        {
            // For example, after Add("A", "g1", 0) and Add("A", "g2", 1), GetGridID("A") returns
            // "g1".
            ProgramGridUIRowGridDataTableElement element = this._table.FirstOrDefault((one => one.IsThis(dataColumnID)));
            if (element == null)
            {
                return string.Empty;
            }
            return element.GetGridID();
        }

        /// <summary>
        /// dataColumnIDに対応するgridColumnNoを返す
        /// </summary>
        public int GetColumNo(string dataColumnID)
        {
            ProgramGridUIRowGridDataTableElement element = this._table.FirstOrDefault((one => one.IsThis(dataColumnID)));
            if (element == null)
            {
                // -1 means no entry holds this data column ID.
                return -1;
            }
            return element.GetColumnNo();
        }

        /// <summary>
        /// columnNoに対応するdataColumnIDを返す
        /// </summary>
        /// <remarks>
        /// 列の表示/非表示切替え用に設けた
        /// </remarks>
        public string GetDataID(int columnNo)
        {
            // This reverse lookup runs from column number to data column ID. For example, after
            // Add("A", "g1", 3), GetDataID(3) returns "A" and GetDataID(4) returns string.Empty.
            ProgramGridUIRowGridDataTableElement element = this._table.FirstOrDefault((one => one.IsThis(columnNo)));
            if (element == null)
            {
                return string.Empty;
            }
            return element.GetDataID();
        }
    }
}
