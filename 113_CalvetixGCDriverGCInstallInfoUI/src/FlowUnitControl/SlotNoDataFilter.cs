/*
 * Converts a slot-number value for display in an Infragistics editor. When the value flows from
 * the owner to the editor, a string holding a FlowIFSlotNoExternal member name is parsed and
 * replaced by its display name from NameProvider. Values flowing the other way are returned
 * unchanged.
 */
using System;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl {

  /// <summary>
  /// SlotNo用のFilterクラス
  /// </summary>
  class SlotNoDataFilter : Infragistics.Win.IEditorDataFilter {
    /// <summary>
    /// Infragistics.Win.IEditorDataFilterのConvert
    /// </summary>
    /// <param name="conversionArgs"></param>
    /// <returns></returns>
    public object Convert(Infragistics.Win.EditorDataFilterConvertArgs conversionArgs) {
      object convertvalue = conversionArgs.Value;
      if (conversionArgs.Direction == Infragistics.Win.ConversionDirection.OwnerToEditor) {
        try {
          string strenum = convertvalue as string;
          FlowIFSlotNoExternal slotNo = (FlowIFSlotNoExternal)Enum.Parse(typeof(FlowIFSlotNoExternal),strenum);
          string name = NameProvider.GetDisplayString(slotNo);
          convertvalue = name;
          conversionArgs.Handled = true;
        }
        catch(Exception ) {
          // Parse failures, such as a null, non-string or unknown value, are swallowed, so the
          // original value is returned and Handled stays unset.
          ;
        }
      }
      return convertvalue;
    }
  }
}
