/*
 * Keeps a per-channel acquisition flag and turns those flags into AcqOn/AcqOff program steps in an
 * edited method. Initialize finds the system controller, records each auxiliary-signal channel as
 * checked and keeps its symbol. ChangeFlag updates the flag of a known channel, and Store rewrites
 * the method's steps from the flags. Store relies on Initialize having set the editor component
 * and filled both dictionaries.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using IEditorComponent = Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditorComponent;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
  public class ChannelFlags
  {
    /// <summary>
    /// Replaced by the constructor argument, then passed to DevicePropertyRepository to locate the
    /// system controller.
    /// </summary>
    private string _sysconUnitID = "SCL";
    private readonly bool DefaultCannelCheck = true;

    private IEditorComponent _editorComponent = null;
    /// <summary>
    /// Channel name to acquisition flag. Its keys match those of _symbolList because Initialize
    /// fills both together, and Store depends on that when it looks up symbols.
    /// </summary>
    private Dictionary<string, bool> _channelFlagList = new Dictionary<string, bool>();
    private Dictionary<string, ISymbol> _symbolList = new Dictionary<string, ISymbol>();

    public ChannelFlags(string systemControllerUnitID)
    {
      _sysconUnitID = systemControllerUnitID;
    }

    public Dictionary<string, bool> GetFlags()
    {
      return _channelFlagList;
    }

    /// <summary>
    /// Returns early, leaving the flags from any earlier call, when no system controller symbol is
    /// found. Only RALoop and RALoopCh2 channels are tracked, each starting as checked. Flags and
    /// symbols are reset on each call.
    /// </summary>
    public void Initialize(IEditorComponent editorComponent, ISymbol deviceSymbol)
    {
      _editorComponent = editorComponent;

      DevicePropertyRepository repo = new DevicePropertyRepository(_sysconUnitID);
      ISymbol sysconSymbol = repo.GetSysconSymbol(deviceSymbol);
      if (sysconSymbol == null)
        return;

      List<ISymbol> allCh = repo.GetAllChannelDevice(sysconSymbol);

      _channelFlagList.Clear();
      _symbolList.Clear();

      foreach (ISymbol oneCh in allCh)
      {
        SignalType typ = repo.GetChannnelDeviceSignalType(oneCh);
        if (typ == SignalType.Aux)
        {
          // Dictionary.Add throws if two auxiliary channels share a name.
          _channelFlagList.Add(oneCh.Name, DefaultCannelCheck);
          _symbolList.Add(oneCh.Name, oneCh);
        }
      }
    }

    /// <summary>
    /// Names not recorded by the last Initialize are ignored, so this never adds a channel.
    /// </summary>
    public void ChangeFlag(ISymbol channelSymbol, bool isAcquired)
    {
      if (_channelFlagList.ContainsKey(channelSymbol.Name))
        _channelFlagList[channelSymbol.Name] = isAcquired;
      else
      {
        if (_channelFlagList.ContainsKey(channelSymbol.Name))
          _channelFlagList[channelSymbol.Name] = isAcquired;
      }
    }

    /// <summary>
    /// For each recorded channel, an unchecked flag removes all its AcqOn and AcqOff steps. A
    /// checked flag makes sure there is an AcqOn at 0 min and, unless this is a manual run,
    /// replaces every AcqOff with one at the acquisition end time. Example: with steps AcqOn 0 and
    /// AcqOff 5 and an end time of 12, the channel ends with AcqOn 0 and AcqOff 12.
    /// </summary>
    public void Store(SymbolToIDConverter idConverter, IEditMethod distMethod, bool isManualRun)
    {
      PGMStepCollection allPgm = new PGMStepCollection(idConverter, distMethod);
      PGMStepFactory factory = new PGMStepFactory(_editorComponent, distMethod, idConverter);

      foreach (string oneChName in _channelFlagList.Keys)
      {
        List<PGMStep> allAcqOnStep = allPgm.FindAllAcqOn(oneChName);
        List<PGMStep> allAcqOffStep = allPgm.FindAllAcqOff(oneChName);

        if (_channelFlagList[oneChName] == false)
        {
          // 全削除してー
          allAcqOnStep.ForEach(one => one.SetDeleted());
          allAcqOffStep.ForEach(one => one.SetDeleted());
          continue;
        }

        // AcqON挿入
        if (allAcqOnStep.Count <= 0)
        {
          PGMStep newOnStep = factory.Create(_symbolList[oneChName].Child("AcqOn"), Dionex.Chromeleon.DDK.V2.Symbols.MethodTime.FromMinutes(0));
          allPgm.AddStep(newOnStep);
        }

        // Manual runs keep any existing AcqOff steps and get no new one.
        if (isManualRun == true)
        {
          continue;
        }

        // AcqOFF除去
        allAcqOffStep.ForEach(one => one.SetDeleted());

        // Read after the old AcqOff steps are marked deleted; the value is taken as minutes for
        // the new AcqOff step.
        double lastTime = allPgm.GetAcqEndTime();
        PGMStep newOffStep = factory.Create(_symbolList[oneChName].Child("AcqOff"), Dionex.Chromeleon.DDK.V2.Symbols.MethodTime.FromMinutes(lastTime));
        allPgm.AddStep(newOffStep);
      }
    }
  }
}
