/*
 * Holds the virtual auto-configuration UI settings for one module kind and turns them into detail
 * entries for the UI. CreateDetailData builds one string-typed ROM version detail per
 * VirtualRomVersionInformation entry, using that entry's version list and type IDs. It then
 * appends a serial number detail tied to the type IDs given at construction. Module name, maximum
 * count and default type ID are only stored and exposed.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;

using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// 仮想機のAutoConfiguration用UIデータを保持する。Detail情報を生成するのに必要な
    /// 項目を保持する
    /// </summary>
    public class VirtualAutoConfigUIDataBase : IVirtualAutoConfigUIData
    {
        #region メンバ
        /// <summary>
        /// Each entry yields one ROM version detail, in list order.
        /// </summary>
        readonly List<VirtualRomVersionInformation> _romVersions;
        /// <summary>
        /// Type IDs attached only to the serial number detail; ROM version details use each entry's
        /// TypeList instead.
        /// </summary>
        readonly List<int> _possibleTypes;
        readonly string _moduleName;
        readonly int _moduleMaxCount;
        readonly int _defaultTypeID;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VirtualAutoConfigUIDataBase(List<VirtualRomVersionInformation> romVersions, List<int> possibleTypes,
            string moduleName, int maxCount,int defaultTypeID)
        {
            // The lists are kept by reference, so later changes made through the caller's lists
            // appear in CreateDetailData. Nothing is checked here, and a null romVersions makes
            // CreateDetailData throw when it enumerates it.
            _romVersions = romVersions;
            _possibleTypes = possibleTypes;
            _moduleName = moduleName;
            _moduleMaxCount = maxCount;
            _defaultTypeID = defaultTypeID;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 仮想機AutoConfigurationの構成情報を生成し返す
        /// </summary>
        /// <returns>仮想機AutoConfigurationの構成情報</returns>
        public  virtual List<DetailDataBase> CreateDetailData()
        {
            // The serial number detail always comes last; with an empty _romVersions the result
            // holds only that one entry.
            List<DetailDataBase> detailDatas = new List<DetailDataBase>();
            // Romバージョンの設定を行う
            foreach (VirtualRomVersionInformation romVersionInfo in _romVersions)
            {
                detailDatas.Add(CreateRomVersion(romVersionInfo.PossibleRomVersionList,romVersionInfo.TypeList));
            }
            // シリアル番号の設定を行う
            detailDatas.Add(CreateSerialNumber());
            return detailDatas;
        }

        /// <summary>
        /// Serial番号の設定情報を生成し返す
        /// </summary>
        /// <returns>シリアル番号の設定情報</returns>
        private DetailDataBase CreateSerialNumber()
        {
            // The serial number detail gets empty initial, current and maximum values and empty
            // value lists.
            string ids = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties.Resources.VirtualConfigDetailID_SerialNumber;
            string displayName = Resources.VirtualConfigDetail_SerialNumber;

            // 番号のやり取りは文字列情報で行うので、文字列のDetailDataBaseを生成する
            return DetailDataBase.Create<string>(ids, displayName, string.Empty, string.Empty, string.Empty,
                new List<string>(), new List<string>(),"", _possibleTypes);
        }

        /// <summary>
        /// ROMバージョン設定ビューのデータを生成し返す
        /// </summary>
        /// <param name="romVersionList">ROMバージョン文字列一覧</param>
        /// <param name="possibleModuleTypes">モジュールタイプIDリスト</param>
        /// <returns>仮想機ROMバージョン情報</returns>
        private DetailDataBase CreateRomVersion(List<string> romVersionList,
            List<int> possibleModuleTypes)
        {
            // romVersionList must hold at least one item, or indexing it throws
            // ArgumentOutOfRangeException. The first item becomes both the initial and the current
            // value, and the last item becomes the maximum. For example, versions 1.00, 1.10, 2.00
            // give initial and current 1.00 and maximum 2.00.
            string ids = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties.Resources.VirtualConfigDetailID_ROMVersion;
            string displayName = Resources.VirtualConfigDetail_RomVersion;
            //Romバージョンに関しては文字列情報のやり取りをするので、type情報も文字列で入れる
            // string型で保持しないのは、romVersionListがList<string>となっているから。
            string initValue = romVersionList[0];
            string curValue = romVersionList[0];
            string maxValue = romVersionList[romVersionList.Count - 1];
            // 選択可能一覧
            List<string> selectableValueList = new List<string>();
            // selectableValueList is a separate list with the same items in the same order, so the
            // two lists passed to Create have identical contents.
            foreach (string romVersion in romVersionList)
            {
                selectableValueList.Add(romVersion);
            }

            //ジェネリックで文字列データを作るためにRomバージョンを作るのは文字列のみ。
            return DetailDataBase.Create<string>(ids, displayName, initValue, curValue, maxValue,
                romVersionList, selectableValueList, "",possibleModuleTypes);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// モジュール名
        /// <remarks>
        /// Autoconfgiurationのモジュール名と一致する名称にする</br>
        /// 例：SystemController, Pump, Sampler, Oven, UVD, FLD, SubController</br>
        /// 大文字小文字を含めて、この表記と一致したものにすること、します。
        /// </remarks>
        /// </summary>
        public string ModuleName { get { return _moduleName; } }

        /// <summary>
        /// 最大接続可能デバイス数
        /// </summary>
        public int ModuleMaxCount { get { return _moduleMaxCount; } }

        public int DefaultTypeID { get { return _defaultTypeID; } }
        #endregion
    }
}
