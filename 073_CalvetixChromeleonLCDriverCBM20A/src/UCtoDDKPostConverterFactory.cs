using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;

namespace Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor
{
    /// <summary>
    /// When the page that holds the stop time (pump or system controller) is stored, the other
    /// detectors' acquisition settings are stored again, so their acquisition stop time follows
    /// the new stop time (see RelatedValueFactoryCreator).
    /// </summary>
    public class UCtoDDKPostConverterFactory : IUCtoDDKPostConverterFactory
    {
        public List<IUCtoDDKPostConverter> CreatePostConverter(DeviceInformation targetInfo, List<DeviceInformation> candidateInfos, List<MethodUIValueGetter> candidateGetters, List<IRelatedValueFactory> candidateFactories)
        {
            List<IUCtoDDKPostConverter> results = new List<IUCtoDDKPostConverter>();
            UnitID targetUnitID = targetInfo.GetUnitID().ToEnum(UnitID.Unknown);
            if (!targetUnitID.IsPump() && !targetUnitID.IsSystemController())
                return results;

            MethodOperatorFactory methodOperatorFactory = new MethodOperatorFactory();
            foreach (DeviceInformation oneInfo in candidateInfos)
            {
                // Only detectors with a page (value getter and related value factory) are stored again.
                string uid = oneInfo.GetDeviceUID().GetUniqueIDString();
                MethodUIValueGetter getter = candidateGetters.FirstOrDefault(one => one.GetModuleUniqueID().GetUniqueIDString() == uid);
                IRelatedValueFactory related = candidateFactories.FirstOrDefault(one => one.GetModuleUniqueID().GetUniqueIDString() == uid);
                IPropertyConverter acquisition = CreateAcquisitionConverter(oneInfo);
                if (getter == null || related == null || acquisition == null)
                    continue;

                results.Add(new UCToDDKPostConverter(oneInfo, getter.GetProcessIF(), getter.GetMethodUI(),
                    methodOperatorFactory, related, acquisition.GetTargetPropertyIDs()));
            }
            return results;
        }

        /// <summary>
        /// The detector's acquisition converter as the method operator's ConverterFactory makes it
        /// (signal counts UV 2, FLD 4, RID 1, A/D 1); null for units that are no such detector.
        /// </summary>
        private static IPropertyConverter CreateAcquisitionConverter(DeviceInformation info)
        {
            switch (info.GetUnitID().ToEnum(UnitID.Unknown))
            {
                case UnitID.PDA:
                    return new UCtoDDK_PDAAcquisition(info.GetDeviecSettings(), false);
                case UnitID.UVD:
                    return new UCtoDDK_DetAcquisition(info.GetDeviecSettings(), 2, "Signal{0}");
                case UnitID.FLD:
                    return new UCtoDDK_DetAcquisition(info.GetDeviecSettings(), 4, "Signal{0}");
                case UnitID.RID:
                    return new UCtoDDK_DetAcquisition(info.GetDeviecSettings(), 1, "Signal{0}");
                case UnitID.AD:
                    return new UCtoDDK_DetAcquisition(info.GetDeviecSettings(), 1, "Signal");
                default:
                    return null;
            }
        }
    }
}
