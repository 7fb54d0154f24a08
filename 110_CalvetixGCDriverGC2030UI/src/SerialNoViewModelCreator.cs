/*
 * Builds the serial-number view model for one configured data ID. IsCorresponding matches incoming
 * data by comparing its metadata ID with the ID given to the constructor. GetRelatedIDs asks for
 * no other items. Create wraps the matched data together with the stored unit ID and a
 * DependentAction built from the same data.
 */
using System.Collections.Generic;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI
{
    /// <summary>
    /// シリアルナンバーのViewModel生成クラス。
    /// </summary>
    public class SerialNoViewModelCreator : IViewModelCreator
    {
        /// <summary>
        /// ユニットID
        /// </summary>
        private Unit_ID _unitID;

        /// <summary>
        /// シリアルNoのデータID
        /// </summary>
        private string _serialNoDataID = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="serialNoDataID">シリアルNoのデータID</param>
        /// <param name="unitID">ユニットID</param>
        public SerialNoViewModelCreator(string serialNoDataID, Unit_ID unitID)
        {
            this._serialNoDataID = serialNoDataID;
            this._unitID = unitID;
        }

        /// <summary>
        /// このアイテムに対応するか判断する
        /// </summary>
        /// <param name="data">判断対象データ</param>
        /// <returns>このアイテムに対応するとき true、そうでないとき false を返す。</returns>
        public bool IsCorresponding(IIDData data)
        {
            // The match is an exact, case-sensitive string comparison; data that does not
            // implement IIDMetaData makes the cast throw InvalidCastException.
            return ((IIDMetaData)data).GetID() == this._serialNoDataID;
        }

        /// <summary>
        /// 関連アイテムのデータを返す
        /// </summary>
        /// <returns>データの一覧</returns>
        public List<string> GetRelatedIDs()
        {
            // シリアルNoにはIDの指定は存在しない
            return new List<string>();
        }

        /// <summary>
        /// ビューモデルを生成する
        /// </summary>
        /// <param name="data">ビューモデルの親となるデータ</param>
        /// <param name="relatedData">ビューモデルが必要とする関連データ</param>
        /// <returns>ビューモデル</returns>
        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            IIDData iidValue = data as IIDData;

            // Because data is already typed IIDData, this branch is taken only when data is null;
            // relatedData is not read on either path.
            if (iidValue == null)
            {
                ViewModelCreatorValue viewModelCreator = new ViewModelCreatorValue();
                return viewModelCreator.Create(data, new IIDData[0]);
            }

            // The same data object is passed both as the value and, cast to IIDMetaData, as the
            // source of the DependentAction.
            return new SerialNoViewModel(this._unitID, iidValue, new DependentAction((IIDMetaData)data));
        }
    }
}
