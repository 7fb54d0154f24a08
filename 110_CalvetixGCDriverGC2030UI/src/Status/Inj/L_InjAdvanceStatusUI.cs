/*
 * Builds the advanced inlet status view. The constructor binds each indicator and the two device
 * buttons to the inlet's status and config entries, then fills the base display list from the two
 * column panels, left first. For unit type WBI that list is cut to three entries. UpdateUI lets
 * the base class refresh the controls, keeps those whose IsValid check passes, and rebuilds both
 * columns in display-list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericUI;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
  /// <summary>
  /// Provides implement of the Inj status UI object.
  /// </summary>
  public partial class L_InjAdvanceStatusUI : InjStatusUIBase
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="refStatusData">Top status data instance.</param>
    /// <param name="injRefData">Inj status data instance.</param>
    /// <param name="injRefConfig">Inj config data instance.</param>
    /// <param name="configViewModel"></param>
    /// <param name="deviceName">Device name.</param>
    public L_InjAdvanceStatusUI(GCZStatusData refStatusData, InjStatus injRefData, InjModuleConfig injRefConfig,
      IViewModelStruct configViewModel, String deviceName)
      : base(refStatusData, injRefData, injRefConfig, deviceName)
    {
      // InitializeComponent must run first because it creates every field configured below and
      // places the indicators into the two column panels read further down.
      InitializeComponent();
      // Carrier Gas On/Off Button
      this._buttonConsumableReset.SetFactory(new InjConsumablesFormFactory(injRefData, injRefConfig.InjPortNo.GetEnumValue().ToString("D")));

      // The inlet port number, formatted with "D", fills the shared carrier gas command template,
      // so each port gets its own command ID. The same port string also keys the consumables form
      // factory above.
      this._buttonCarrierGasOnOff.ID_CMD_Set = String.Format(GCZCommandProvider.ID_CARRIERGAS_ONOFF_INJ, injRefConfig.InjPortNo.GetEnumValue().ToString("D"));
      this._buttonCarrierGasOnOff.ID_Monitor = injRefData.IsCarGasOn.GetID();

      // Configuration of the IndicateControllerParameterUI.
      this._indicateTempParamCtrl.ID_Monitor = injRefData.Temp.GetID();
      this._indicatePressParamCtrl.ID_Monitor = ((DoubleData)injRefData.Pressure).GetID();
      this._indicateColumnFlowParamCtrl.ID_Monitor = injRefData.ColumnFlow.GetID();
      this._indicateLinerVerocityParamCtrl.ID_Monitor = ((DoubleData)injRefData.LinearVelocity).GetID();
      this._indicateSplitRatioParamCtrl.ID_Monitor = injRefData.SplitRatio.GetID();
      this._indicateTotalFlowParamCtrl.ID_Monitor = injRefData.TotalFlow.GetID();
      this._indicateRefGasParamCtrl.ID_Monitor = injRefData.RefGasFlow.GetID();
      this._indicatePrimaPressParamCtrl.ID_Monitor = ((DoubleData)injRefData.PrimaryPressure).GetID();
      this._indicatePurgeParamCtrl.ID_Monitor = injRefData.PurgeFlow.GetID();

      // Each of the nine indicators goes through the base SetupParamUI with the top status data. A
      // new indicator needs both an ID_Monitor line above and a call here.
      SetupParamUI(refStatusData, this._indicateTempParamCtrl);
      SetupParamUI(refStatusData, this._indicatePressParamCtrl);
      SetupParamUI(refStatusData, this._indicateColumnFlowParamCtrl);
      SetupParamUI(refStatusData, this._indicateLinerVerocityParamCtrl);
      SetupParamUI(refStatusData, this._indicateSplitRatioParamCtrl);
      SetupParamUI(refStatusData, this._indicateTotalFlowParamCtrl);
      SetupParamUI(refStatusData, this._indicateRefGasParamCtrl);
      SetupParamUI(refStatusData, this._indicatePrimaPressParamCtrl);
      SetupParamUI(refStatusData, this._indicatePurgeParamCtrl);

      // The display list follows panel collection order, so the left column's four controls come
      // before the right column's five.
      var leftControls = new List<Control>();
      foreach (var control in this._leftContentsPanel.ClientArea.Controls)
      {
        leftControls.Add((Control)control);
      }
      var rightControls = new List<Control>();
      foreach (var control in this._rightContentsPanel.ClientArea.Controls)
      {
        rightControls.Add((Control)control);
      }

      this._displayControlList.AddRange(leftControls);
      this._displayControlList.AddRange(rightControls);

      var inj_mode = new InvisibleEnumView<Inj_ID>(configViewModel, injRefConfig.UnitType.GetID());
      // For WBI the list is rebuilt with only three entries, so the other six indicators never
      // reach a panel in UpdateUI.
      if (inj_mode.Value == Inj_ID.WBI)
      {
        this._displayControlList.Clear();
        // PB-Injの場合、Total Flow, Split Ratio, Purgeは制限
        this._displayControlList.Add(this._indicateRefGasParamCtrl);
        this._displayControlList.Add(this._indicateColumnFlowParamCtrl);
        this._displayControlList.Add(this._indicateTempParamCtrl);
      }
      SetControlCommand();
    }
    /// <summary>
    /// Updates the UI.
    /// </summary>
    /// <param name="viewModel">UI view model.</param>
    /// <param name="commandViewModel">An enative view model to send command.</param>
    public override void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
    {
      // Controls that an earlier update took out of the columns go back first, so that the base
      // update and the search below reach them again.
      this._displayControlList.Where(n => n.Parent == null).ToList()
          .ForEach(n => this._leftContentsPanel.ClientArea.Controls.Add(n));
      base.UpdateUI(viewModel, commandViewModel);
      var validNameList = new List<string>();
      // Validity is read after the base update, so it reflects the view model just applied. Both
      // indicator types are matched by Name, so each control's Name must stay unique.
      this.FindControls<IndicateControlParameterUI>(this)
          .Where(n => n.IsValid()).ToList()
          .ForEach(n =>
          {
            validNameList.Add(n.Name);
          });
      this.FindControls<IndicateControlParameterWithBtn>(this)
      .Where(n => n.IsValid()).ToList()
      .ForEach(n =>
      {
        validNameList.Add(n.Name);
      });

      // Both columns are emptied and refilled. A control that is not valid is not re-added and has
      // no parent until the next update.
      this._leftContentsPanel.ClientArea.Controls.Clear();
      this._rightContentsPanel.ClientArea.Controls.Clear();
      var index = 0;

      foreach (var control in this._displayControlList)
      {
        if (validNameList.Contains(control.Name))
        {
          index++;
          // The first three valid controls in list order fill the left column and the rest go
          // right. With all nine valid, RefGas, TotalFlow and Press land left, and Temp joins the
          // five right-hand ones. With WBI and all three valid, the right column stays empty.
          if (index <= 3)
          {
            this._leftContentsPanel.ClientArea.Controls.Add(control);
          }
          else
          {
            this._rightContentsPanel.ClientArea.Controls.Add(control);
          }
        }
      }
    }
  }
}
