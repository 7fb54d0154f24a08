/*
 * Builds the property values for a method editor from two sources: DDK stage collections, and a
 * method XML read through a process interface. For stages, it takes the default factory's values
 * and, on request, fills gaps from a default initial set. Before filling, it prunes defaults that
 * don't apply to the device: the UVD second wavelength, FLD channels beyond the configured count,
 * the FLD Signal1 emission wavelength, and temperature. For resources, it joins the default
 * factory's values, pump compress types read from the XML, and time-program and flow-program
 * entries. Reading the programs briefly swaps the process interface's method settings and restores
 * them afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    public class PropertyValueFactory : IPropertyValueFactory, IPropertyValueFactoryUC
    {
        /// <summary>
        /// Shared default factory that does the base work; the methods below only add to or
        /// post-process its results.
        /// </summary>
        private DefaultPropertyValueFactory _defaultfactory = new DefaultPropertyValueFactory(new PropertyFilter());
        /// <summary>
        /// The first entry whose CheckCommandType accepts a line's command type handles that line,
        /// so this order decides the handler whenever two entries accept the same type.
        /// </summary>
        private List<IPropertyValueFactoryPGM> _propertyFactories = new List<IPropertyValueFactoryPGM>()
        {
            new PropertyValueFactoryPGMTimeSyscon(),
            new PropertyValueFactoryPGMTimePump(),
            new PropertyValueFactoryPGMTimeOven(),
            new PropertyValueFactoryPGMTimeSampler(),
            new PropertyValueFactoryPGMTimeUVD(),
            new PropertyValueFactoryPGMTimeFLD(),
            new PropertyValueFactoryPGMTimeRID()
        };

        /// <summary>
        /// Converts each time-program line into one timed value through the matching factory.
        /// Converts each flow-program row into seven timed values (flow, %B, %C, %D, curve B, C and
        /// D), all stamped with the row's time. Returns an empty list when the process interface is
        /// not a resource provider or yields no descriptions.
        /// </summary>
        private List<IPropertyValueInternal> CreateUCTimeFlowProgramByXML(IUCProcessIFMethod processIF, string xmlString)
        {

            string xxx;
            // The current settings are saved so the finally block can put them back, leaving the
            // process interface as it was even on an early return or an exception.
            processIF.GetMethodSettings(out xxx);
            try
            {
                // The given XML is applied first, so the "method" resource descriptions fetched
                // below are read while these settings are in place.
                processIF.SetMethodSettings(xmlString);
                IUCResourcesProvider provider = processIF as IUCResourcesProvider;
                if (provider == null)
                {
                    return new List<IPropertyValueInternal>();
                }
                IUCResources resource;
                provider.GetResourceInterface("method", out resource);
                IUCResourceDescriptions descriptions = resource as IUCResourceDescriptions;
                // The `as` cast gives null when the resource lacks descriptions, so both checks
                // lead to the same empty result.
                if (resource == null || descriptions == null)
                {
                    return new List<IPropertyValueInternal>();
                }
                TimeProgramList timeProgramList = new TimeProgramList(xmlString);
                FlowProgram flowProgram = new FlowProgram(xmlString);
                List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
                foreach (var oneLine in timeProgramList.Lines)
                {
                    // A line that no factory accepts, or for which the factory returns null, adds
                    // nothing to the results.
                    IPropertyValueFactoryPGM factory = _propertyFactories.FirstOrDefault(
                                            one =>
                                            {
                                                return one.CheckCommandType(oneLine.CommandType.GetStringValue());
                                            });
                    if (factory != null)
                    {
                        IPropertyValueInternal msg = factory.Create(descriptions, oneLine);
                        if (msg != null)
                        {
                            results.Add(msg);
                        }
                    }
                }
                // OfType keeps only FlowProgramData rows; each column's GetID goes through
                // CreateUCID with true to form the property ID.
                foreach (var item in flowProgram.OfType<FlowProgramData>())
                {
                    results.Add(new PropertyValue<double>(PropertyIDCreator.CreateUCID(item.Flow.GetID(), true), item.Time.GetDoubleValue(), item.Flow.GetDoubleValue()));
                    results.Add(new PropertyValue<double>(PropertyIDCreator.CreateUCID(item.PercentB.GetID(), true), item.Time.GetDoubleValue(), item.PercentB.GetDoubleValue()));
                    results.Add(new PropertyValue<double>(PropertyIDCreator.CreateUCID(item.PercentC.GetID(), true), item.Time.GetDoubleValue(), item.PercentC.GetDoubleValue()));
                    results.Add(new PropertyValue<double>(PropertyIDCreator.CreateUCID(item.PercentD.GetID(), true), item.Time.GetDoubleValue(), item.PercentD.GetDoubleValue()));

                    // Curves are stored as int values, while flow and percentages above are
                    // doubles.
                    results.Add(new PropertyValue<int>(PropertyIDCreator.CreateUCID(item.CurveB.GetID(), true), item.Time.GetDoubleValue(), item.CurveB.GetIntValue()));
                    results.Add(new PropertyValue<int>(PropertyIDCreator.CreateUCID(item.CurveC.GetID(), true), item.Time.GetDoubleValue(), item.CurveC.GetIntValue()));
                    results.Add(new PropertyValue<int>(PropertyIDCreator.CreateUCID(item.CurveD.GetID(), true), item.Time.GetDoubleValue(), item.CurveD.GetIntValue()));
                }
                return results;
            }
            finally
            {
                // Restores the settings saved at the start, whichever path left the try block.
                processIF.SetMethodSettings(xxx);
            }
        }

        #region IPropertyValueFactory 値作成

        /// <summary>
        /// Finds the device's "Mode" step value (empty signal part) and reads it as an int channel
        /// count. It falls back to 1 when the value is absent or not an int, so a UVD with no Mode
        /// value is treated as single-channel.
        /// </summary>
        private int GetNumberOfChs(List<DDKPropertyValueInternal> stepValueCollection , DeviceInformation deviceInformation)
        {
            DDKPropertyValueInternal chs = stepValueCollection.FirstOrDefault(
                                    one =>
                                    {
                                        return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), string.Empty, "Mode", false);
                                    });
            int chsmode;
            if (chs == null || !chs.GetProeprtyValueInternal().TryGetValue(out chsmode))
            {
                return 1;
            }
            return chsmode;
        }

        #region インターフェイス

        /// <summary>
        /// Unwraps each DDK value from CreateDDKValueByStages into its inner property value,
        /// keeping the same order.
        /// </summary>
        public List<IPropertyValueInternal> CreateByStages(DeviceInformation deviceInformation, IStageCollection stages,bool needFillByDefault)
        {
            List<DDKPropertyValueInternal> allVales = CreateDDKValueByStages(deviceInformation, stages,needFillByDefault);
            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
            allVales.ForEach(
                                one =>
                                {
                                    results.Add(one.GetProeprtyValueInternal());
                                }
                                );
            return results;
        }
        /// <summary>
        /// Gets the stage values from the default factory without filling. When needFillByDefault
        /// is set, it prunes the default initial collection and then lets the default factory fill
        /// the gaps from it. Pruning must come first, or removed defaults would still be filled in.
        /// </summary>
        public List<DDKPropertyValueInternal> CreateDDKValueByStages(DeviceInformation deviceInformation, IStageCollection stages, bool needFillByDefault)
        {
            // False here because any filling is done at the end of this method, after pruning.
            List<DDKPropertyValueInternal> allVales = _defaultfactory.CreateDDKValueByStages(deviceInformation, stages, false);
            if (!needFillByDefault)
            {
                return allVales;
            }
            List<DDKPropertyValueInternal> defaultInitialCollection = _defaultfactory.CreateDefaultInitialStepValue(deviceInformation);
            //UVDは1chを選択した場合、2wavelengthを削除する必要がある。
            if (deviceInformation.GetUnitID() == "UVD" && GetNumberOfChs(allVales,deviceInformation) == 1)
            {
                defaultInitialCollection.RemoveAll(
                    one =>
                    {
                        return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal2", "Wavelength", false);
                    });
            }
            if (deviceInformation.GetUnitID() == "FLD")
            {
                int chs = GetNumberOfChs(allVales, deviceInformation);
                // Removes the Ex/Em wavelength defaults of each signal above the channel count.
                // For example, chs = 2 removes Signal4 and Signal3, chs = 1 removes Signal4 down
                // to Signal2, and chs of 4 or more removes none. Each RemoveAll runs at once, so
                // its lambda sees the current i.
                for (int i = 4; chs < i; i--)
                {
                    defaultInitialCollection.RemoveAll(
                        one =>
                        {
                            return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal"+i.ToString(), "ExWavelength", false);
                        });
                    defaultInitialCollection.RemoveAll(
                        one =>
                        {
                            return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal" + i.ToString(), "EmWavelength", false);
                        });
                }
                // Drops the Signal1 emission default when that default is 0 and the stages carry
                // no own value for it.
                if (CheckEm1Wavelength(deviceInformation, allVales, defaultInitialCollection))
                {
                    defaultInitialCollection.RemoveAll(
                        one =>
                        {
                            return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal1", "EmWavelength", false);
                        });

                }
            }
            // Only a true result reaches the lookup inside, and a true result needs the unit in
            // _temperaturePropertyList, so that indexer finds the key.
            if (SetDefaultTempature(deviceInformation, allVales, defaultInitialCollection))
            {
                defaultInitialCollection.RemoveAll(
                    one =>
                    {
                        return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), string.Empty, _temperaturePropertyList[deviceInformation.GetUnitID()], false);
                    });
            }
            // allVales is filled from the pruned defaults.
            return _defaultfactory.FillByDefault(allVales, defaultInitialCollection);
        }

        /// <summary>
        /// True only when a Signal1 EmWavelength default exists, reads as int, equals 0, and the
        /// stage values have no entry with that ID. A default that can't be read as int gives
        /// false, so it is kept.
        /// </summary>
        private bool CheckEm1Wavelength(DeviceInformation deviceInformation, List<DDKPropertyValueInternal> stepValueCollection, List<DDKPropertyValueInternal> defaultInitialCollection)
        {
            DDKPropertyValueInternal defaultWave = defaultInitialCollection.FirstOrDefault(
                                    one =>
                                    {
                                        return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal1", "EmWavelength", false);
                                    });
            DDKPropertyValueInternal wave = stepValueCollection.FirstOrDefault(
                                    one =>
                                    {
                                        return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), "Signal1", "EmWavelength", false);
                                    });
            int emWave;
            if (defaultWave == null || !defaultWave.GetProeprtyValueInternal().TryGetValue(out emWave))
            {
                return false;
            }
            return emWave == 0 && wave == null;
        }

        /// <summary>
        /// Despite its name it sets nothing; it only decides whether to drop the temperature
        /// default. It returns false for units missing from _temperaturePropertyList. Otherwise it
        /// is true when the default reads as int 0 and the stages have no temperature entry.
        /// </summary>
        private static bool SetDefaultTempature(DeviceInformation deviceInformation, List<DDKPropertyValueInternal> stepValueCollection, List<DDKPropertyValueInternal> defaultInitialCollection)
        {
            if (!_temperaturePropertyList.ContainsKey(deviceInformation.GetUnitID()))
            {
                return false;
            }
             DDKPropertyValueInternal temperatureFalse = stepValueCollection.FirstOrDefault(
                                    one =>
                                    {
                                        return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), string.Empty, _temperaturePropertyList[deviceInformation.GetUnitID()], false);
                                    });
            DDKPropertyValueInternal defaultTemperature = defaultInitialCollection.FirstOrDefault(
                                   one =>
                                   {
                                       return one.GetID() == PropertyIDCreator.CreateDDKID(deviceInformation.GetUnitID(), deviceInformation.GetDeviceOrder(), string.Empty, _temperaturePropertyList[deviceInformation.GetUnitID()], false);
                                   });
            int tempeatureEnable;
            if (defaultTemperature == null || !defaultTemperature.GetProeprtyValueInternal().TryGetValue(out tempeatureEnable))
            {
                return false;
            }
            return tempeatureEnable == 0 && temperatureFalse == null;
        }
        /// <summary>
        /// Maps a unit ID to its temperature property name; UVD uses a different name from the
        /// other units.
        /// </summary>
        static Dictionary<string, string> _temperaturePropertyList = new Dictionary<string, string>()
        {
            {"OVEN", "Temperature.Nominal"},
            {"UVD", "CellTemp.Nominal"},
            {"PDA", "Temperature.Nominal"},
            {"RID", "Temperature.Nominal"},
            {"FLD", "Temperature.Nominal"},
        };
        #endregion

        #region ProcessIFからロー登録した情報
        /// <summary>
        /// Results are ordered as default-factory values, then pump compress types, then time- and
        /// flow-program values.
        /// </summary>
        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucCommandIDCollection)
        {
            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
            List<IPropertyValueInternal> values = _defaultfactory.CreateByResources(uID, processIF, methodXML, ucCommandIDCollection);
            results.AddRange(values);
            if (UnitID.IsPump(uID.GetUnitID()))
            {
                List<IPropertyValueInternal> compress = CreateCompressType(methodXML, values);
                results.AddRange(compress);
            }
            List<IPropertyValueInternal> pgm=CreateUCTimeFlowProgramByXML(processIF, methodXML);
            results.AddRange(pgm);
            return results;
        }
        /// <summary>
        /// For each channel A1 to D2 whose "Compress&lt;ch&gt;_Value" appears in initials, reads
        /// the root's "Compress&lt;ch&gt;_Type" child from the XML and adds its text as an untimed
        /// string value. For example, CompressB1_Value present and a CompressB1_Type element with
        /// text x give CompressB1_Type = "x". A missing element adds nothing.
        /// </summary>
        private List<IPropertyValueInternal> CreateCompressType(string methodXML,List<IPropertyValueInternal> initials)
        {
            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
            List<string> channels = new List<string>() 
                    { 
                        "A1"
                        ,"A2"
                        ,"B1"
                        ,"B2"
                        ,"C1"
                        ,"C2"
                        ,"D1"
                        ,"D2"
                    };
            foreach (var oneID in channels)
            {
                if (initials.Exists(
                                    one =>
                                    {
                                        return one.ID == "Compress" + oneID + "_Value";
                                    }))
                {
                    // The XML is parsed only for channels that matched, so malformed XML throws
                    // here only then; Element looks at direct children of the root alone.
                    XElement methodElement = XElement.Parse(methodXML);
                    string xname = "Compress" + oneID + "_Type";
                    var typeElement = methodElement.Element(xname);
                    if (typeElement != null)
                    {
                        results.Add(new PropertyValue<string>(xname, typeElement.Value));
                    }
                }
            }
            return results;
        }
        #endregion

        #endregion
    }
}
