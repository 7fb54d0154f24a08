/*
 * Windows Forms status panel for the system controller. One StatusUIData object is bound to the
 * control and to all six tiles (simple, normal and detail, each in two variants), so every tile
 * shows the same values. When configuration XML arrives, the control builds action items through
 * GenericIF and registers them on the parent tile. It also keeps the pump and oven actions so
 * their events can be forwarded through the control's own Fire methods. On each device status
 * update the control passes the computed system status to the parent tile, plus the error detail
 * only in the Error state.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.SystemController.Tiles;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.SystemController {
  public class StatusUI : StatusBaseUI
                        , ISystemControllerStatusUI {
    #region private field のシステムステータス表示用プロパティーの宣言を追加

    private IUCGenericItemAction _actionPumpOn;
    private IUCGenericItemAction _actionPumpOff;
    private IUCGenericItemAction _actionOvenOn;
    private IUCGenericItemAction _actionOvenOff;
    #endregion

    private System.ComponentModel.IContainer components;

    #region DirectControl用Keys

    /// <summary>
    /// Parameter IDs that the zero and free buttons send as direct control commands, each with an
    /// empty value.
    /// </summary>
    private static readonly string ParamID_Zero = "ADZero";
    private static readonly string ParamID_Free = "ADFree";

    #endregion

    /// <summary>
    /// The default system type passed to the generic interface when creating actions is "CalvetixLC".
    /// </summary>
    public StatusUI()
      : this("CalvetixLC") {
    }

    /// <summary>
    /// The single data object shared by this control and every tile. The field initializer creates
    /// it before the constructor body runs.
    /// </summary>
    private StatusUIData _data = new StatusUIData();
    /// <summary>
    /// _systemType is stored first because CreateAction later passes it to every GenericIF it
    /// builds.
    /// </summary>
    public StatusUI(string systemType) {
      _systemType = systemType;
      InitializeComponent();
      BindingSource = _data;
      InitializeTile();
    }

    private void InitializeTile() {
      OnTileDisposed();

      SysconNormalTile normalTile = new SysconNormalTile();
      SysconSimpleTile simpleTile = new SysconSimpleTile();
      SysconDetailTile detailTile = new SysconDetailTile();
      L_SysconNormalTile normalTileL = new L_SysconNormalTile();
      L_SysconSimpleTile simpleTileL = new L_SysconSimpleTile();
      L_SysconDetailTile detailTileL = new L_SysconDetailTile();

      normalTile.BindingSource.DataSource = _data;
      simpleTile.BindingSource.DataSource = _data;
      detailTile.BindingSource.DataSource = _data;
      normalTileL.BindingSource.DataSource = _data;
      simpleTileL.BindingSource.DataSource = _data;
      detailTileL.BindingSource.DataSource = _data;

      normalTile.SetStatusUI(this);
      simpleTile.SetStatusUI(this);
      detailTile.SetStatusUI(this);
      normalTileL.SetStatusUI(this);
      simpleTileL.SetStatusUI(this);
      detailTileL.SetStatusUI(this);

      _simple = simpleTile;
      _normal = normalTile;
      _detail = detailTile;
      _simpleL = simpleTileL;
      _normalL = normalTileL;
      _detailL = detailTileL;

      OnCurrentTileChanged();
    }

    #region Overrides of StatusBaseUI

    /// <summary>
    /// True only when a configuration has been parsed and it reports OptionalADInstalled; before
    /// any configuration it is false.
    /// </summary>
    public bool HasStatusUI {
      get { return _data.OptionalADInstalled; }
    }

    protected override void OnSetConfigSettings(string xmlConfigSettings) {
      base.OnSetConfigSettings(xmlConfigSettings);
      CreateAction(xmlConfigSettings);
    }

    protected override void OnSetDeviceStatus(string xmlStatus) {
      base.OnSetDeviceStatus(xmlStatus);
      // Without a parent tile there is nowhere to show the status, so the update stops after the
      // base handling.
      if (_parentTile == null) {
        return;
      }
      _parentTile.UpdateSystemStatus(_data.SystemStatusData);

      // Only the Error state passes ErrorDetail to the tile. Stopping, power down, not connected
      // and every other state pass null, so a stale error code is cleared as soon as the state
      // leaves Error.
      if (_data.SystemStatusData.SystemStatus == EnumSystemStatus.Stopping ||
          _data.SystemStatusData.SystemStatus == EnumSystemStatus.IntegratedLC_PowerDown ||
          _data.SystemStatusData.SystemStatus == EnumSystemStatus.NotConnected) {
        // リセット
        _parentTile.UpdateErrorCode(null);
      }
      else if (_data.SystemStatusData.SystemStatus == EnumSystemStatus.Error) {
        // エラー！！
        _parentTile.UpdateErrorCode(_data.ErrorDetail);
      }
      else {
        _parentTile.UpdateErrorCode(null);
      }

    }

    private void CreateAction(string xmlConfigSettings) {
      // A new GenericIF is built for every configuration. If it rejects the XML, no actions are
      // created and the pump and oven fields keep whatever they held before.
      GenericIF genericIF = new GenericIF(true, _systemType);
      try {
        genericIF.SetConfigSettings(xmlConfigSettings);
      }
      catch (Exception) {
        return;
      }
      CreateAction(genericIF, EnumActionType.ClearError);
      CreateAction(genericIF, EnumActionType.ActivateOff);
      CreateAction(genericIF, EnumActionType.ActivateOn);
      CreateAction(genericIF, EnumActionType.SystemCheck);
      CreateAction(genericIF, EnumActionType.Autopurge);
      CreateAction(genericIF, EnumActionType.LCStop);
      if (OptionalSettings.Settings.ConnectActionEnabled) {
        CreateAction(genericIF, EnumActionType.Connect);
        CreateAction(genericIF, EnumActionType.Disconnect);
      }
      CreateAction(genericIF, EnumActionType.InstrumentOff);
      CreateAction(genericIF, EnumActionType.InstrumentOn);
      // The pump and oven actions also come back through out so their events can be hooked below.
      // An action that could not be created leaves its field null, and AddActionEvent ignores
      // null.
      CreateAction(genericIF, EnumActionType.PumpOn, out _actionPumpOn);
      CreateAction(genericIF, EnumActionType.PumpOff, out _actionPumpOff);
      CreateAction(genericIF, EnumActionType.OvenOn, out _actionOvenOn);
      CreateAction(genericIF, EnumActionType.OvenOff, out _actionOvenOff);

      AddActionEvent(_actionPumpOn);
      AddActionEvent(_actionPumpOff);
      AddActionEvent(_actionOvenOn);
      AddActionEvent(_actionOvenOff);
    }

    private void CreateAction(GenericIF genericIF, EnumActionType action) {
      // A missing parent tile, an action type with no ID, or any exception from GetItem or
      // AddAction skips only this action, and the remaining actions are still tried.
      if (_parentTile == null || genericIF == null) {
        return;
      }
      string id = CreateActionID(action);
      if (string.IsNullOrEmpty(id)) {
        return;
      }
      IUCGenericItemBase item = null;
      try {
        genericIF.GetItem(id, out item);
        _parentTile.AddAction(action, item);
      }
      catch (Exception) {
      }
    }
    private void CreateAction(GenericIF genericIF, EnumActionType type, out IUCGenericItemAction action) {
      // action is set to null before any early return, so a failed lookup clears the caller's
      // field. It also stays null when the item is not an IUCGenericItemAction or when AddAction
      // throws.
      action = null;
      if (_parentTile == null || genericIF == null) {
        return;
      }
      string id = CreateActionID(type);
      if (string.IsNullOrEmpty(id)) {
        return;
      }
      IUCGenericItemBase item = null;
      try {
        genericIF.GetItem(id, out item);
        _parentTile.AddAction(type, item);
        action = item as IUCGenericItemAction;
      }
      catch (Exception) {
      }
    }

    private string CreateActionID(EnumActionType action) {
      // Types not listed in the switch keep the empty string, which both CreateAction overloads
      // treat as a reason to skip the action.
      string actionId = "";
      switch (action) {
        case EnumActionType.ClearError:
          actionId = EnumActionCommand.ClearError.ToString();
          break;
        case EnumActionType.ActivateOff:
          actionId = EnumActionCommand.ActOff.ToString();
          break;
        case EnumActionType.ActivateOn:
          actionId = EnumActionCommand.ActOn.ToString();
          break;
        case EnumActionType.SystemCheck:
          // SystemCheck and Autopurge map to fixed UI item IDs. The other types use the name of
          // the matching EnumActionCommand value; for example, ActivateOn gives "ActOn".
          actionId = "SystemCheckUI";
          break;
        case EnumActionType.Autopurge:
          actionId = "AutoPurgeUI";
          break;
        case EnumActionType.LCStop:
          actionId = EnumActionCommand.LCStop.ToString();
          break;
        case EnumActionType.Connect:
          actionId = EnumActionCommand.Connect.ToString();
          break;
        case EnumActionType.Disconnect:
          actionId = EnumActionCommand.Disconnect.ToString();
          break;
        case EnumActionType.PumpOff:
          actionId = EnumActionCommand.PumpOff.ToString();
          break;
        case EnumActionType.PumpOn:
          actionId = EnumActionCommand.PumpOn.ToString();
          break;
        case EnumActionType.OvenOff:
          actionId = EnumActionCommand.OvenOff.ToString();
          break;
        case EnumActionType.OvenOn:
          actionId = EnumActionCommand.OvenOn.ToString();
          break;
        case EnumActionType.InstrumentOff:
          actionId = EnumActionCommand.InstrumentOff.ToString();
          break;
        case EnumActionType.InstrumentOn:
          actionId = EnumActionCommand.InstrumentOn.ToString();
          break;
      }
      return actionId;
    }

    private void AddActionEvent(IUCGenericItemAction action) {
      // Each interface is checked separately, so an action that implements only one of them still
      // gets that interface's events, and a null action gets none.
      IUCGenericIFCommonEvents item = action as IUCGenericIFCommonEvents;
      if (item != null) {
        item.LogEntry += actionLogEntry;
      }
      IUCGenericIFCommonControlEvents itemC = action as IUCGenericIFCommonControlEvents;
      if (itemC != null) {
        itemC.DirectControl += actionDirectControl;
        itemC.RequestResponse += actionRequestResponse;
      }
    }

    /// <summary>
    /// These three handlers only pass the action's events on through the base class Fire methods,
    /// so listeners of this control receive them.
    /// </summary>
    private void actionLogEntry(string logMessage, string logEnMessage) {
      FireLogEntry(logMessage, logEnMessage);
    }

    private void actionRequestResponse(string xmlData) {
      FireRequestResponse(xmlData);
    }

    private void actionDirectControl(string xmlData) {
      FireDirectControl(xmlData);
    }

    internal void buttonZero_Click() {
      // Ignored unless the data object reports that direct control is currently allowed.
      if (_data.CanDirectControl) {
        DoZero();
      }
    }

    internal void buttonFree_Click() {
      if (_data.CanDirectControl) {
        DoFree();
      }
    }

    private void DoZero() {
      DoDirectControlCommand(ParamID_Zero, "");
    }

    private void DoFree() {
      DoDirectControlCommand(ParamID_Free, "");
    }

    #endregion

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.SuspendLayout();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Name = "StatusUI";
      this.Size = new System.Drawing.Size(0, 0);
      this.ResumeLayout(false);
    }
  }
}
