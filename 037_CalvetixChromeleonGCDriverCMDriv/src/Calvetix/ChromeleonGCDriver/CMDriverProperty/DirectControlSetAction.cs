/*
 * Lets a generated UC command be run directly from a Chromeleon property set or command. The
 * constructor subscribes to the command's RequestResponse event when the command implements
 * IUCGenericIFCommonControl. Initialize must run before that event fires or any Execute is called,
 * because the handler and the run checks use _controlIFList and _controlState. Each Execute path
 * runs the command only in a manual, DDK-idle run context, and only outside preview unless the
 * retention time is the initial one.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
  /// <summary>
  /// 生成したUCのコマンドを直接実行する場合に扱えるもの。
  /// </summary>
  public class DirectControlSetAction : ISetPropertyDirectAction, ICommandAction
  {
    UCIFUniqueID _ifID;
    LoggingAndSystemAudit _loggingAudit;
    IUCGenericItemAction _command;
    ControlIFCollection _controlIFList;
    UnifiedControlState _controlState;
    public DirectControlSetAction(UCIFUniqueID ifID, IUCGenericItemAction command, LoggingAndSystemAudit loggingAudit)
    {
      _ifID = ifID;
      _command = command;
      _loggingAudit = loggingAudit;
      IUCGenericIFCommonControl cmdRequest = _command as IUCGenericIFCommonControl;
      if (cmdRequest != null)
      {
        cmdRequest.RequestResponse += new Calvetix.UniversalControl.Types.RequestResponseEventHandler(commonControl_RequestResponse);
      }
    }

    /// <summary>
    /// Sends the command's XML request through the interface collection for _ifID and passes the
    /// reply back to the same command, so it needs Initialize to have set _controlIFList.
    /// </summary>
    private void commonControl_RequestResponse(string xmlData)
    {
      string result = _controlIFList.ExecuteRequestResponse(_ifID, xmlData);
      IUCGenericIFCommonControl cmdRequest = _command as IUCGenericIFCommonControl;
      if (cmdRequest != null)
      {
        cmdRequest.ReturnedRequestResponse(result);
      }
    }

    public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
    {
      _controlIFList = controlIFList;
      _controlState = controlState;
    }

    public void Execute(SetPropertyEventArgs args)
    {
      // If the context is not manual, the DDK is not idle, or it is a preview past the initial
      // retention time, only the property value is stored through PropertyOnlyUpdater and the
      // command is not run.
      if (!args.RunContext.IsManual || !_controlState.IsInDDKIdle() || (_controlState.IsPreview() && !args.RetentionTime.Initial))
      {
        PropertyOnlyUpdater updater = new PropertyOnlyUpdater(args);
        updater.Update();
        return;
      }
      // The set-property args are handed to the command as its single argument before it executes.
      GenericItemWithOneArg order = new GenericItemWithOneArg(_command);
      order.SetArg(args);
      _command.Execute();
    }
    public void ExecuteCommand(SetPropertyEventArgs args)
    {
      if (!args.RunContext.IsManual || !_controlState.IsInDDKIdle() || (_controlState.IsPreview() && !args.RetentionTime.Initial))
      {
        PropertyOnlyUpdater updater = new PropertyOnlyUpdater(args);
        updater.Update();
        return;
      }
      // Unlike Execute, no argument is set on the command before it runs here.
      _command.Execute();
    }
    public void ExecuteCommand(CommandEventArgs args)
    {
      // Same check as the set-property paths, but a rejected command updates nothing and just
      // returns.
      if (!args.RunContext.IsManual || !_controlState.IsInDDKIdle() || (_controlState.IsPreview() && !args.RetentionTime.Initial))
      {
        return;
      }
      _command.Execute();
    }

  }
}
