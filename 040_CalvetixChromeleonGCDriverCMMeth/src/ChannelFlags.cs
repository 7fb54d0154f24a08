/*
 * Keeps an acquire/skip flag for each Aux channel under the controller symbol found for a device,
 * and writes those flags into a method's program as AcqOn and AcqOff steps. Initialize must run
 * first. It fills the flag and symbol dictionaries under the same channel names, and it stores the
 * editor component that Store later hands to PGMStepFactory. Callers then change flags with
 * ChangeFlag and call Store, which adds steps or marks them deleted in a PGMStepCollection built
 * over the target method.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.CMClientInfrastructure;
using Calvetix.ChromeleonGCDriver.CMMethodUI;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class ChannelFlags
    {
        private IEditorComponent _editorComponent;
        private readonly bool DefaultCannelCheck = true;

        private string _sysconUnitID = "SCL";
        /// <summary>
        /// Keyed by channel name. Store looks up each key in _symbolList, so both dictionaries must
        /// hold the same names.
        /// </summary>
        private Dictionary<string, bool> _channelFlagList = new Dictionary<string, bool>();
        private Dictionary<string, ISymbol> _symbolList = new Dictionary<string, ISymbol>();

        public ChannelFlags(string systemControllerUnitID)
        {
            _sysconUnitID = systemControllerUnitID;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller's edits change what Store writes.
        /// </summary>
        public Dictionary<string, bool> GetFlags()
        {
            return _channelFlagList;
        }

        /// <summary>
        /// Flags and symbols are reset on each call. If no controller symbol is found, earlier flags
        /// stay.
        /// </summary>
        public void Initialize(IEditorComponent editorComponent , ISymbol deviceSymbol)
        {
            _editorComponent = editorComponent;
            
            DevicePropertyRepository repository = new DevicePropertyRepository(_sysconUnitID);
            ISymbol sysconSymbl = repository.GetSysconSymbol(deviceSymbol);
            if (sysconSymbl == null)
            {
                return;
            }
            List<ISymbol> chList = repository.GetAllChannelDevice(sysconSymbl);
            _channelFlagList.Clear();
            _symbolList.Clear();
            foreach (ISymbol onech in chList)
            {
                SignalType type = repository.GetChannnelDeviceSignalType(onech);
                // Only Aux channels get a flag, and each starts as acquired.
                if (type == SignalType.Aux)
                {
                    _channelFlagList.Add(onech.Name, DefaultCannelCheck);
                    _symbolList.Add(onech.Name, onech);
                }
            }
        }

        /// <summary>
        /// A name that Initialize did not gather is ignored without error.
        /// </summary>
        public void ChangeFlag(ISymbol channelSymbol, bool isAcquired)
        {
            if (_channelFlagList.ContainsKey(channelSymbol.Name))
            {
                _channelFlagList[channelSymbol.Name] = isAcquired;
                return;
            }
        }

        public void Store(SymbolToIDConverter idConverter, IEditMethod distMethod, bool isManualRun)
        {
            PGMStepCollection stepColleciton = new PGMStepCollection(idConverter, distMethod);

            PGMStepFactory factory = new PGMStepFactory(_editorComponent, distMethod, idConverter);
            foreach (string name in _channelFlagList.Keys)
            {
                List<PGMStep> acqOn = stepColleciton.FindAllAcqOn(name);
                List<PGMStep> acqOff = stepColleciton.FindAllAcqOff(name);
                // A channel switched off loses every AcqOn and AcqOff step, whatever the run mode.
                if (_channelFlagList[name] == false)
                {
                    acqOn.ForEach(one => one.SetDeleted());
                    acqOff.ForEach(one => one.SetDeleted());
                    continue;
                }
                // An AcqOn at minute 0 is added only when none exists, so calling Store again does
                // not stack them.
                if (acqOn.Count() <= 0)
                {
                    PGMStep step = factory.Create(_symbolList[name].Child("AcqOn"), Dionex.Chromeleon.DDK.V2.Symbols.MethodTime.FromMinutes(0));
                    stepColleciton.AddStep(step);
                }
                // Outside a manual run, existing AcqOff steps are replaced by a single one at
                // GetAcqEndTime; in a manual run they are left as they are. For example, with
                // A=true and B=false in an automatic run, all of B's steps are marked deleted,
                // while A keeps or gains one AcqOn at 0 and gets one new AcqOff.
                if (!isManualRun)
                {
                    acqOff.ForEach(one => one.SetDeleted());
                    double endTime = stepColleciton.GetAcqEndTime();
                    PGMStep endStep = factory.Create(_symbolList[name].Child("AcqOff"), Dionex.Chromeleon.DDK.V2.Symbols.MethodTime.FromMinutes(endTime));
                    stepColleciton.AddStep(endStep);
                }
            }
        }
    }
}
