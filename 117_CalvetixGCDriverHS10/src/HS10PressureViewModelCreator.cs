/*
 * Builds view models for pressure values. IsCorresponding accepts only PressureData, and
 * GetRelatedIDs asks the caller for the pressure-unit config entry. Create wraps the value with
 * that unit whenever the entry is among the related data.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// 圧力値（PressureData）のビューモデルを、コンフィグの圧力単位に従う表示で作る
    /// </summary>
    public class HS10PressureViewModelCreator : IViewModelCreator
    {
        public bool IsCorresponding(IIDData data)
        {
            return data is PressureData;
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string>() { HS10ConfigData.PRESSURE_UNIT };
        }

        /// <summary>
        /// 圧力単位が関連データに無い場合は通常の値ビューモデルにする
        /// </summary>
        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            // Null entries in relatedData are skipped. The first entry with the pressure-unit ID
            // wins, so any later duplicate is ignored.
            IIDData pressureUnit = relatedData.FirstOrDefault(one => one != null && one.GetID() == HS10ConfigData.PRESSURE_UNIT);
            if (pressureUnit == null)
            {
                return new ViewModelCreatorValue().Create(data);
            }
            return new ViewModelDouble(data, new DependentActionUnitDouble(data, pressureUnit.GetValue()));
        }
    }
}
