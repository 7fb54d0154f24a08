
/*
 * Registers the PDA module's generic items each time the configuration changes. After the base
 * handling, the do and cancel system check action items are added only while the non-interactive
 * system check option is enabled, and the system check UI item is added on every call.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.Action;

namespace Calvetix.BELRARO.CBM20A.PDA
{
  /// <summary>
  /// Generic IF for PDA module.
  /// </summary>
  public class CalvetixPDAGenericIF : GenericIF
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public CalvetixPDAGenericIF() : base() { }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="isInternalUse"></param>
    public CalvetixPDAGenericIF(bool isInternalUse) : base(isInternalUse) { }
    #endregion

    private DoSystemCheckActionItem _actionItem_DoSystemCheck;
    private CancelSystemCheckActionItem _actionItem_CancelSystemCheck;

    private SystemCheckUIItem _systemCheckItem;

    #region OnConfigDataChanged
    /// <summary>
    /// On configures the data changed.
    /// </summary>
    protected override void OnConfigDataChanged()
    {
      base.OnConfigDataChanged();

      if (OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
      {
        // Each item is created once and then reused. Assignment by ID replaces any existing entry,
        // so repeated calls leave one entry per ID.
        if (_actionItem_DoSystemCheck == null)
        {
          _actionItem_DoSystemCheck = new DoSystemCheckActionItem();
        }

        if (_actionItem_CancelSystemCheck == null)
        {
          _actionItem_CancelSystemCheck = new CancelSystemCheckActionItem();
        }
        _genericItemDict[_actionItem_DoSystemCheck.ID] = _actionItem_DoSystemCheck;
        _genericItemDict[_actionItem_CancelSystemCheck.ID] = _actionItem_CancelSystemCheck;
      }

      // UI Data
      if (_systemCheckItem == null)
      {
        // Built on the first call from the configuration current at that time, then reused on
        // later calls.
        _systemCheckItem = new SystemCheckUIItem(_configData);
      }

      _genericItemDict[_systemCheckItem.ID] = _systemCheckItem;
    }
    #endregion
  }
}
