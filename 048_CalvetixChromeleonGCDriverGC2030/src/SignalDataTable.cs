/*
 * Holds signals as DataTable rows for editing, with columns ID, an optional Enabled flag, Device,
 * Name, Unit and Factor. The constructor fixes _showEnableColumn before InitColumn runs, and that
 * flag decides both the column set and the value order AddRow passes to Rows.Add, so the two must
 * stay in step. Factor is stored as formatted text and parsed back by GetFactor. The getters fall
 * back to defaults when a cell cannot be cast, but an index outside the rows throws because
 * Rows[index] is read before each try.
 */
using System.Data;
using System.Runtime.Serialization;

using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.ConfigUI;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    internal class SignalDataTable : DataTable
    { 
        /// <summary>
        /// Assigned only in constructors, before InitColumn, so it matches the table's columns for
        /// the table's whole life.
        /// </summary>
        private bool _showEnableColumn = false;
        
        private readonly string COLUMN_ENABLED = "Enabled";
        private readonly string COLUMN_DEVICE = "Device";
        private readonly string COLUMN_NAME = "Name";
        private readonly string COLUMN_UNIT = "Unit";
        private readonly string COLUMN_FACTOR = "Factor";
        
        public SignalDataTable() 
            : base() 
        {
            _showEnableColumn = false;
            InitColumn();
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        public SignalDataTable(string tableName)
            : base(tableName)
        {
            _showEnableColumn = false;
            InitColumn();
        }

        public SignalDataTable(string tableName, bool showEnableColumn)
            : base(tableName)
        {
            // The only constructor that can turn the Enabled column on; every other one leaves it
            // off.
            _showEnableColumn = showEnableColumn;
            InitColumn();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="tableNamespace">名前空間</param>
        public SignalDataTable(string tableName, string tableNamespace)
            : base(tableName, tableNamespace)
        {
            _showEnableColumn = false;
            InitColumn();
        }

        /// <summary>
        /// <para>Methor name   : SignalDataTable</para>
        /// <para>Description   : コンストラクタ</para>
        /// </summary>
        /// <param name="info">ハンドラ</param>
        /// <param name="context">ハンドラ</param>
        public SignalDataTable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // _showEnableColumn keeps its false initializer here, so InitColumn adds no Enabled
            // column.
            InitColumn();
        }

        /// <summary>
        /// <para>Methor name   : InitColumn</para>
        /// <para>Description   : カラム初期化</para>
        /// </summary>
        protected void InitColumn()
        {
            // Column order matters: AddRow supplies values by position, so a column added, removed
            // or moved here needs the same change in both Rows.Add calls.
            Columns.Add("ID", typeof(string));
            
            if (_showEnableColumn)
            {
                Columns.Add(COLUMN_ENABLED, typeof(bool));
            }

            Columns.Add(COLUMN_DEVICE, typeof(string));
            Columns.Add(COLUMN_NAME, typeof(string));
            Columns.Add(COLUMN_UNIT, typeof(string));
            Columns.Add(COLUMN_FACTOR, typeof(string));
        }

        /// <summary>
        /// <para>Methor name   : AddData</para>
        /// <para>Description   : データテーブルにデータ追加用メソッド</para>
        /// </summary>
        /// <param name="signal">Signalクラス</param>
        /// <param name="deviceName">Device名</param>
        public void AddData(ISignalSettings signal, string deviceName)
        {
            AddRow(signal, deviceName);
        }



        /// <summary>
        /// <para>Methor name   : AddRow</para>
        /// <para>Description   : 行追加用メソッド</para>
        /// </summary>
        /// <param name="signal">Signalクラス</param>
        /// <param name="deviceName">Device名</param>
        /// <returns>DataRow</returns>
        private DataRow AddRow(ISignalSettings signal, string deviceName)
        {
            DataRow newRow;

            if (_showEnableColumn)
            {
                // Values follow the column order from InitColumn; the factor is cast to decimal
                // and formatted by ValidationTools into the string Factor column.
                newRow = Rows.Add(signal.SignalID, signal.Enabled, deviceName, signal.Name, signal.Unit, ValidationTools.GetSignalsFactorString((decimal)signal.Factor));
            }
            else
            {
                newRow = Rows.Add(signal.SignalID, deviceName, signal.Name, signal.Unit, ValidationTools.GetSignalsFactorString((decimal)signal.Factor));
            }
        
            return newRow;
        }


        /// <summary>
        /// Returns true when the table has no Enabled column or the cell is not a bool, such as
        /// DBNull, so rows default to enabled.
        /// </summary>
        public bool GetEnabled(int index)
        {
            DataRow row = Rows[index];
            try
            {
                if (_showEnableColumn == true)
                    return (bool)row[COLUMN_ENABLED];
                else
                    return true;
            }
            catch
            {
                return true;
            }
        }

        public string GetName(int index)
        {
            DataRow row = Rows[index];
            try
            {
                // A DBNull or non-string cell fails this cast and yields an empty string; GetUnit
                // below follows the same rule.
                return (string)row[COLUMN_NAME];
            }
            catch
            {
                return string.Empty;
            }
        }

        public string GetUnit(int index)
        {
            DataRow row = Rows[index];
            try
            {
                return (string)row[COLUMN_UNIT];
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parses the stored factor text with the current culture; text that does not parse, such
        /// as an empty string, or a non-string cell gives 1.0.
        /// </summary>
        public double GetFactor(int index)
        {
            DataRow row = Rows[index];
            try
            {
                string factorString = (string)row[COLUMN_FACTOR];
                double factor;
                if (double.TryParse(factorString, out factor))
                    return factor;
                else
                    return 1.0;
            }
            catch
            {
                return 1.0;
            }
        }
    }
}
