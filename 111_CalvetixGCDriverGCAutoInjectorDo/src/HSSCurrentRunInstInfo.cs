/*
 * Holds the type, ROM version and serial number of one HSS unit and turns them into a
 * run-instrument record. ToRuninstInfo returns an empty record when no type is set, as after the
 * parameterless constructor. Otherwise it returns a record with a single element.
 */
using Calvetix.GCDriver.ApplicationIF;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
    /// <summary>
    /// HSS装置構成情報クラス
    /// </summary>
    public class HSSCurrentRunInstInfo
    {
        /// <summary>
        /// ハードウェアID
        /// </summary>
        private string _hssType = string.Empty;

        /// <summary>
        /// ROMバージョン
        /// </summary>
        private string _romVer = string.Empty;

        /// <summary>
        /// シリアル番号
        /// </summary>
        private string _serialNo = string.Empty;

        /// <summary>
        /// 装置構成情報クラスのデフォルトコンストラクタ
        /// </summary>
        public HSSCurrentRunInstInfo()
        {
        }

        /// <summary>
        /// 装置構成情報クラスの初期化コンストラクタ
        /// </summary>
        public HSSCurrentRunInstInfo(
            string hssType,
            string romVer,
            string serialNo)
        {
            this._hssType = hssType;
            this._romVer = romVer;
            this._serialNo = serialNo;
        }

        /// <summary>
        /// Runinst情報の要素に変換します
        /// </summary>
        /// <returns>Runinst情報の要素</returns>
        public RunInstInfo ToRuninstInfo()
        {
            // A null or empty type means there is no unit to report, so romVer and serialNo are
            // dropped as well.
            if (string.IsNullOrEmpty(this._hssType))
            {
                return new RunInstInfo();
            }

            // The type string fills both the first and the second element argument.
            var  item = new RunInstInfoElement(this._hssType, this._hssType, this._romVer, this._serialNo);
            return new RunInstInfo(new List<RunInstInfoElement>() { item });
        }
    }
}
