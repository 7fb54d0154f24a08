/*
 * Turns the A-type sub-controller's controller readings into StatusData. The base class loads the
 * parameter map from SubconA_StatusParamMap, and UpdateComplexValues adds the solenoid valve
 * position. It reads monitor index 129 and stores the position both as the raw number and as text
 * from ValveValue.ToString. The text depends on SVModel at the time of each update; until SVModel
 * is set, the enum's default value is used.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Subcontroller.ValDat;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    #region [class StatusParams]
    /// <summary>
    /// ステータス情報パラメータマネージャ（A装置）
    /// </summary>
    public class StatusParams : CbmParamManager<StatusData>
    {
        #region [FieldDefine]
        /// <summary>ソレノイドバルブの現在の流路タイプ</summary>
        private EnumSubControllerSolenoidValveType _svModel;

        /// <summary>ソレノイドバルブの切り換え位置</summary>
        private const int IDX_SV = 129;
        #endregion

        #region [Properties]
        /// <summary>
        /// ソレノイドバルブの型番
        /// </summary>
        public EnumSubControllerSolenoidValveType SVModel
        {
            get { return _svModel; }
            set { _svModel = value; }
        }
        #endregion

        #region [Method Define]
        /// <summary>
        /// [Override] パラメータマップを設定する
        /// </summary>
        protected override void LoadParameterMap()
        {
            this.LoadParameterMap(SubconA_StatusParamMap.ResourceManager);
        }

        /// <summary>
        /// ステータス情報を更新する
        /// (ソレノイドバルブの切換位置を流路情報に変換する)
        /// </summary>
        /// <param name="dst">更新対象のステータス情報</param>
        /// <param name="cbm">CAN制御情報</param>
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            // The monitor reading is cast to int; if the reading is floating-point, a value such
            // as 2.7 becomes 2, because the cast truncates toward zero.
            int value = (int)cbm.Mon.GetR4(IDX_SV);
            
            // ソレノイドバルブ位置
            dst.SolenoidValve_Position = ValveValue.ToString(SVModel, value);
            // The raw number is kept as well as the text, because TileData compares SV_Position
            // between updates to decide when to notify the UI.
            dst.SV_Position = value;
        }
        #endregion
    }
    #endregion
}
