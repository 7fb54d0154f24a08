/*
 * Supplies fixed sample values for the tile at design time through read-only properties: normal
 * state, model name "AD1", direct control enabled and signal text "12.3".
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Analog.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// StatusTileのデザインデータ
    /// </summary>
    internal class StatusTileUIData : Calvetix.LCDriver.CBM20A.Analog.StatusTileUIData
    {
        #region Properties

        /// <summary>
        /// タイルの状態
        /// </summary>
        new public EnumTileState TileState
        {
            get
            {
                return EnumTileState.Normal;
            }
        }

        /// <summary>
        /// 機種名
        /// </summary>
        new public string ModelName
        {
            get
            {
                return "AD1";
            }
        }

        /// <summary>
        /// ダイレクトコントロール可能か
        /// </summary>
        new public bool CanDirectControl
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// アナログ出力値
        /// </summary>
        new public string Signal
        {
            // Returns text that is already formatted, matching the string type the runtime view
            // model exposes for Signal.
            get
            {
                return "12.3";
            }
        }
        #endregion

        #region public methods
        #endregion

        #region private methods
        #endregion

    }
}
