/*
 * Builds the property values for a CBM20A method step. It starts from the stage values and, when
 * asked, fills the remaining properties from the unit's default initial step. Before filling, it
 * removes defaults that should not appear: extra UV or fluorescence channels beyond the channel
 * count in the stage's Mode value, and an EmWavelength or temperature default that is 0 and has no
 * stage value. Values coming from UC resources are passed straight to a separate factory.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator;

namespace Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor
{
    /// <summary>
    /// Serves two paths: stage-based creation through IPropertyValueFactory, and resource-based
    /// creation through IPropertyValueFactoryUC.
    /// </summary>
    class PropertyValueFactory : IPropertyValueFactory, Calvetix.ChromeleonLCDriver.DataConverter.IPropertyValueFactoryUC
    {
        /// <summary>
        /// Both the stage values and the default initial step values come from this factory, so
        /// both pass through the same PropertyFilter.
        /// </summary>
        private DefaultPropertyValueFactory _default = new DefaultPropertyValueFactory(
            new PropertyFilter());
        private PropertyValueFactoryUC _ucFactory = new PropertyValueFactoryUC();

        /// <summary>
        /// Each DDK value is converted to its internal form one to one, in the same order.
        /// </summary>
        public List<IPropertyValueInternal> CreateByStages(DeviceInformation deviceInformation, 
            IStageCollection stages, bool needFillByDefault)
        {
            List<DDKPropertyValueInternal> inputs = this.CreateDDKValueByStages(deviceInformation, stages, needFillByDefault);
            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
            inputs.ForEach(one => results.Add(one.GetProeprtyValueInternal()));

            return results;

        }

        public List<DDKPropertyValueInternal> CreateDDKValueByStages(DeviceInformation deviceInformation, IStageCollection stages, bool needFillByDefault)
        {
            // False is passed so that no defaults are filled in yet. Filling happens at the end,
            // after the unwanted defaults have been removed.
            List<DDKPropertyValueInternal> results = _default.CreateDDKValueByStages(deviceInformation, stages, false);

            if (needFillByDefault == false ) { return results; }

            //最大数入力されており、stage入力値と重複するものは削除
            List<DDKPropertyValueInternal> defaultInitialCollection = _default.CreateDefaultInitialStepValue(deviceInformation);
            // The enum is used for branching, and the raw string for building IDs. An unknown unit
            // becomes Unknown, which matches none of the branches below.
            UnitID unitID = deviceInformation.GetUnitID().ToEnum(UnitID.Unknown);
            // Built from the raw unit ID string and the device order, so the IDs it produces match
            // GetID() on values for this device.
            PropertyIDCreator iDCreator = new PropertyIDCreator(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder());
            //UVUnitのコンボのデフォルト入力値の削除
            if (unitID == UnitID.UVD && GetNumberOfChs(results, iDCreator) == 1) {
                // With a single channel, the Signal2 wavelength default is removed so filling does
                // not add a value for a channel that is not in use. A missing Mode also counts as
                // one channel.
                defaultInitialCollection.RemoveAll(one => one.GetID() == iDCreator.CreateDDKIDWithSignal("Signal2", "Wavelength", false));
            }
            //Fluorimeterのデフォルト入力値の削除
            if (unitID == UnitID.FLD)
            {
                // The channel count is taken from the stage values, not from the defaults.
                int chs = GetNumberOfChs(results, iDCreator);
                // Example: with chs = 2 the loop runs for i = 4 and i = 3 and removes the Signal4
                // and Signal3 values. With chs = 4 or more it removes nothing. RemoveAll runs at
                // once, so each lambda sees the current i.
                for (int i = 4; i > chs; i--)
                {
                    defaultInitialCollection.RemoveAll(one => one.GetID() == iDCreator.CreateDDKIDWithSignal("Signal" + i.ToString(), "ExWavelength", false));
                    defaultInitialCollection.RemoveAll(one => one.GetID() == iDCreator.CreateDDKIDWithSignal("Signal" + i.ToString(), "EmWavelength", false));
                }
            }
            //Em1Wavelengthが0でUcsに存在しない場合は、Default Initial Stepの入力を削除する
            if (CheckEm1Wavelength(deviceInformation, results, defaultInitialCollection))
            {
                // This removal is not limited to the fluorescence unit; it applies to any unit
                // whose defaults contain a Signal1 EmWavelength value.
                defaultInitialCollection.RemoveAll(one => one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal1", "EmWavelength", false));
            }
            if (SetDefaultTempature(deviceInformation, results, defaultInitialCollection)) {
                // Indexing TemperaturePropertyList is safe here because SetDefaultTempature
                // returns true only when the table has this unit.
                defaultInitialCollection.RemoveAll(one => one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), string.Empty, TemperaturePropertyList[unitID], false));
            }
            // FillByDefault receives the stage values together with the defaults that are left
            // after all the removals above.
            return _default.FillByDefault(results, defaultInitialCollection);
        }

        /// <summary>
        /// Returns true only when the default initial step has a Signal1 EmWavelength that reads as
        /// the integer 0 and the stage values have no such property.
        /// </summary>
        private bool CheckEm1Wavelength(DeviceInformation deviceInformation, List<DDKPropertyValueInternal> stepValueCollection, List<DDKPropertyValueInternal> defaultInitialCollection)
        {
            //Unitから取得したもの、DefaultInitialにあるEm1Wavelengthを取得
            DDKPropertyValueInternal unitPropertyValue = defaultInitialCollection.FirstOrDefault(one => one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal1", "EmWavelength", false));
            DDKPropertyValueInternal stepValueCollectionPropertyValue = stepValueCollection.FirstOrDefault(one => one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal1", "EmWavelength", false));
            int unitGetEmWavelength;
            // A missing default, or one that does not read as an int, is kept.
            if (unitPropertyValue == null || unitPropertyValue.GetProeprtyValueInternal().TryGetValue<int>(out unitGetEmWavelength) == false) { return false; }
            //Ucs上にある値がなく、 0だった場合はDefalut Valueを削除する
            if (unitGetEmWavelength == 0 && stepValueCollectionPropertyValue == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Works the same way as CheckEm1Wavelength, but for the temperature property. The property
        /// name for each unit comes from TemperaturePropertyList.
        /// </summary>
        private static bool SetDefaultTempature(DeviceInformation deviceInformation, List<DDKPropertyValueInternal> stepValueCollection, List<DDKPropertyValueInternal> defaultInitialCollection)
        {
            UnitID unitID = deviceInformation.GetUnitID().ToEnum(UnitID.Unknown);
            // Units missing from the table, including Unknown, keep their defaults.
            if (TemperaturePropertyList.ContainsKey(unitID) == false) { return false; }
            //Unitから取得したもの、DefaultInitialにある項目を取得
            DDKPropertyValueInternal stepValueCollectionPropertyValue = stepValueCollection.FirstOrDefault(one => one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), string.Empty, TemperaturePropertyList[unitID], false));
            DDKPropertyValueInternal unitPropertyValue = defaultInitialCollection.FirstOrDefault(one => one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), string.Empty, TemperaturePropertyList[unitID], false));
            int tempature;
            if (unitPropertyValue == null || unitPropertyValue.GetProeprtyValueInternal().TryGetValue<int>(out tempature) == false) { return false; }
            //Ucs上にある値がなく、 0だった場合はDefalut Valueを削除する
            if (tempature == 0 && stepValueCollectionPropertyValue == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the channel count from the integer "Mode" property in the stage values. If that
        /// property is absent or not an int, it returns 1.
        /// </summary>
        private int GetNumberOfChs(List<DDKPropertyValueInternal> stepValueCollection, PropertyIDCreator creator)
        {
            DDKPropertyValueInternal modeProperty = stepValueCollection.FirstOrDefault(one => one.GetID() == creator.CreateDDKID("Mode", false));
            int chs;
            if (modeProperty == null || modeProperty.GetProeprtyValueInternal().TryGetValue<int>(out chs) == false) { return 1; }
            return chs;
        }

        /// <summary>
        /// Passes the arguments through unchanged to the UC factory; no defaults are removed on
        /// this path.
        /// </summary>
        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection)
        {
            return this._ucFactory.CreateByResources( uID, processIF, methodXML, ucIDCollection);

        }

        /// <summary>
        /// Property name of the temperature setting for each unit, built into IDs with an empty
        /// signal name. OVEN, PDA, RID and FLD share "Temperature.Nominal", while UVD and SAMPLER
        /// have their own names.
        /// </summary>
        private static readonly Dictionary<UnitID, string> TemperaturePropertyList = new Dictionary<UnitID, string>()
            {
                {UnitID.SAMPLER, "CoolerTemperature"}
                ,{UnitID.OVEN, "Temperature.Nominal"}
                ,{UnitID.UVD, "CellTemp.Nominal"}
                ,{UnitID.PDA, "Temperature.Nominal"}
                ,{UnitID.RID, "Temperature.Nominal"}
                ,{UnitID.FLD, "Temperature.Nominal"}
             };
    }
}
