/*
 * Produces the list of UC property IDs for a device, starting from the default resolver's list and
 * adjusting it by unit. For a sampler, the single needle stroke table IDs are replaced by indexed
 * entries. For a UVD or FLD, wavelength IDs that the current wavelength mode does not use are
 * removed, with the mode read from the method resources. Finally, every ID that starts with the
 * time program or flow program collection name is rebuilt as a time step UC ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class IDResolver : IIDResolverKeyValue
    {
        /// <summary>
        /// Highest channel counts; a wavelength mode equal to one of these keeps every wavelength
        /// ID.
        /// </summary>
        static readonly int _maxChNumberUVD = 2;
        static readonly int _maxChNumberFLD = 4;

        static readonly string _originalRackTypeID = "NeedleStrokeTable.NeedleStrokeData.RackCode";
        static readonly string _originalNeedleStrokeID = "NeedleStrokeTable.NeedleStrokeData.NeedleStroke";
        static readonly string _needleStrokeIDFormat = "NeedleStrokeTable.NeedleStrokeData.[{0}].NeedleStroke";

        static readonly string _originalChangerRackTypeIDFormat = "Stack{0}_NeedleStrokeTable.NeedleStrokeData.RackCode";
        static readonly string _originalChangerNeedleStrokeIDFormat = "Stack{0}_NeedleStrokeTable.NeedleStrokeData.NeedleStroke";
        static readonly string _changerNeedleStrokeIDFormat = "Stack{0}_NeedleStrokeTable.NeedleStrokeData.[{1}].NeedleStroke";

        static readonly string _timeProgramCollectionID = "TimeProgram";
        static readonly string _flowProgramCollectionID = "FlowProgram";

        /// <summary>
        /// Key passed to RackLayoutHelper to find the sampler's rack layout.
        /// </summary>
        string _packageKey;
        DefaultIDResolverForKeyValue _default = new DefaultIDResolverForKeyValue();

        public IDResolver(string packageKey)
        {
            _packageKey = packageKey;
        }

        public List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF)
        {
            List<string> ids = _default.CreatePropertyValueIDs(deviceSettings, processIF);

            // A unit string that is not recognised maps to UnitID.Unknown and keeps only the
            // default IDs.
            UnitID unitID = deviceSettings.UnitID.ToEnum<UnitID>(UnitID.Unknown);
            switch (unitID)
            {
                case UnitID.SAMPLER:
                    ResolveNeedleStrokeSettings(deviceSettings, processIF, ids);
                    break;

                case UnitID.UVD:
                    ResolveWavelengthmodeUVD(deviceSettings, processIF, ids);
                    break;

                case UnitID.FLD:
                    ResolveWavelengthmodeFLD(deviceSettings, processIF, ids);
                    break;
            }

            // Marking runs after the unit-specific changes and covers every ID left in the list.
            return ids.Select(x => { return AddTimeProgramMark(x); }).ToList();            
        }
                
        private void ResolveWavelengthmodeUVD(IDeviceSettings deviceSettings, IUCProcessIFBase processIF, List<string> ids)
        {
            if (GetWavelengthModeValue(processIF) == _maxChNumberUVD)
            {
                return;
            }

            // Any mode other than 2, including the 0 returned when the mode cannot be read,
            // removes every ID that contains "Wavelength2" as a substring.
            ids.RemoveAll(x => { return x.Contains("Wavelength2"); });
        }

        private void ResolveWavelengthmodeFLD(IDeviceSettings deviceSettings, IUCProcessIFBase processIF, List<string> ids)
        {
            int wavelengthMode = GetWavelengthModeValue(processIF);
            if (wavelengthMode == _maxChNumberFLD)
            {
                //4chモードなら削除する必要はないはず。
                return;
            }

            // Removes the channels above the mode: mode 2 drops channels 3 and 4, and mode 0 drops
            // all four. Matching is by substring.
            for (var i = wavelengthMode + 1; i <= _maxChNumberFLD; i++)
            {
                ids.RemoveAll(x => { return x.Contains(string.Format("ExcitationWavelength{0}", i)); });
                ids.RemoveAll(x => { return x.Contains(string.Format("EmissionWavelength{0}", i)); });
            }
        }

        /// <summary>
        /// Reads the "WavelengthMode" int from the "method" resources. It returns 0 when the
        /// process interface is not a resource provider, or when the resources or the property are
        /// missing.
        /// </summary>
        private int GetWavelengthModeValue(IUCProcessIFBase processIF)
        {
            IUCResourcesProvider provider = processIF as IUCResourcesProvider;
            if (provider == null)
            {               
                return 0;
            }
            
            IUCResources resources;
            provider.GetResourceInterface("method", out resources);
            
            if (resources == null)
            {
                return 0;
            }

            IUCKeyValue key;
            resources.GetResourceProperty("WavelengthMode", out key);
            
            if (key == null)
            {
                return 0;
            }

            // The property must be an int key value; any other key type makes this cast throw.
            return ((IUCKeyValueInt)key).Value;
        }

        private void ResolveNeedleStrokeSettings(IDeviceSettings deviceSettings, IUCProcessIFBase processIF, List<string> ids)
        {
            // The needle stroke IDs depend on the rack layout, which is looked up by package key,
            // module ID and CBM configuration.
            RackLayout rackLayout = RackLayoutHelper.GetRackLayout(_packageKey, deviceSettings.ModuleID, deviceSettings.CBMConfiguration);

            // MP and unset layouts keep the default single-table IDs.
            if (rackLayout == RackLayout.MP || rackLayout == RackLayout.None)
            {
                return;
            }

            // List.Remove drops only the first occurrence and does nothing if the ID is absent.
            ids.Remove(_originalRackTypeID);
            ids.Remove(_originalNeedleStrokeID);

            // The base table always uses the normal tray count, even for the changer.
            int maxNumber = RackLayoutHelper.GetTotalTrayTypes(RackLayout.Normal);
            for (int i = 0; i < maxNumber; i++)
            {
                // If the normal layout has, say, 3 tray types, this adds entries [0], [1] and [2].
                ids.Add(string.Format(_needleStrokeIDFormat, i));
            }

            // The changer adds a table per stack A to D, sized by the changer tray count.
            if (rackLayout == RackLayout.Changer)
            {
                foreach (string stack in new string[] { "A", "B", "C", "D" })
                {
                    ids.Remove(string.Format(_originalChangerRackTypeIDFormat, stack));
                    ids.Remove(string.Format(_originalChangerNeedleStrokeIDFormat, stack));

                    // The changer count is the same on every pass, so each of the four stacks gets
                    // the same number of entries.
                    maxNumber = RackLayoutHelper.GetTotalTrayTypes(rackLayout);

                    for (int i = 0; i < maxNumber; i++)
                    {
                        ids.Add(string.Format(_changerNeedleStrokeIDFormat, stack, i));
                    }
                }
            }
        }

        private string AddTimeProgramMark(string id)
        {
            if (id.StartsWith(_timeProgramCollectionID) || id.StartsWith(_flowProgramCollectionID))
            {
                // Matching is by prefix only, so any ID that begins with either collection name is
                // rebuilt as a time step UC ID.
                return PropertyIDCreator.CreateUCID(id, isTimeStep: true);
            }

            return id;
        }
    }
}
