/*
 * Binds a list of string key/value pairs to an Infragistics combo editor, so each pair's Key
 * becomes the stored value and its Value the shown text.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Config.UIControl
{
   /// <summary>
   /// コンボボックスへの反映をサポートします。
   /// or文字列型のみサポートしている。
   /// </summary>
   public class UltraComboRangeUpdater : IPossibleStringUIRangeUpdate
   {
      private UltraComboEditor _combo;

      public UltraComboRangeUpdater(UltraComboEditor combo)
      {
         this._combo = combo;
      }

      #region IPossibleStringUIRangeUpdate Members

      public void UpdateRange(List<KeyValuePair<string, string>> rangeTable)
      {
         this._combo.DataSource = null;
         this._combo.DataSource = rangeTable;
         // For example, the pair ("1", "Low") shows "Low" and stores "1".
         this._combo.ValueMember = "Key";
         this._combo.DisplayMember = "Value";
         // DropDown style lets the user type text as well as pick an entry from the list.
         this._combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      }

      #endregion
   }
}
