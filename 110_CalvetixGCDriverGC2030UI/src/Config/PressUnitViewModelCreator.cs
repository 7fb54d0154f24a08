using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// GCZConfigData.GCGeneral.PressUnitMax.PressUnitのビューモデルを
    /// 作成するビューモデルクリエータクラスです。
    /// </summary>
    public class PressUnitViewModelCreator : IViewModelCreator
    {
        private string _id = string.Empty;

        public PressUnitViewModelCreator()
        {
            // A throwaway config instance is built only to read the pressure-unit ID once, so
            // every later check is a string comparison.
            GCZConfigData config = new GCZConfigData();
            _id = config.GCGeneral.PressUnitMax.PressUnit.GetID();
        }

        /// <summary>
        /// 指定されたデータに対応するビューモデルの作成を
        /// サポートしているかを返します。
        /// </summary>
        /// <param name="data">チェックするデータ</param>
        /// <returns>ビューモデルの作成をサポートしているかどうか。</returns>
        public bool IsCorresponding(IIDData data)
        {
            // Matching is by ID only, so any data item carrying the same ID as the pressure-unit
            // setting is accepted here, whatever its concrete type.
            return _id == data.GetID();
        }

        /// <summary>
        /// 指定されたIIDデータと関連しているビューモデルを作成するために
        /// 関連情報が必要なIIDメタデータを返します。
        /// </summary>
        /// <returns>指定されたIIDデータと関連しているIIDメタデータ。</returns>
        public List<string> GetRelatedIDs()
        {
            // 関連データは必要ない
            return new List<string>();
        }

        /// <summary>
        /// 指定されたIIDデータをもとにビューモデルを作成します。
        /// </summary>
        /// <param name="data">ビューモデルを作成するための基本となるIIDデータ。</param>
        /// <param name="relatedData">指定されたIIDデータと関連しているビューモデルを
        ///                           作成するために必要なIIDデータ。</param>
        /// <returns>作成したビューモデル。</returns>
        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            // Data that passed the ID check but is not an IIDData yields null rather than an
            // exception, so callers must handle a null view model.
            var target = data as IIDData;
            if (target == null) { return null; }

            return new ViewModelEnumOnSetAction(target);
        }
    }
}
