using System.Globalization;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    using Resources = Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources;
    /// <summary>
    /// エラークリアアクションのクラス
    /// </summary>
    public class ClearErrorActionItem : DeviceActionItemBase
    {
        /// <summary>
        /// コンポーネントに付与される一意なID
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.ClearError.ToString();

        /// <summary>
        /// デバイスコントロールコマンド
        /// </summary>
        private static readonly string COMMAND_ID = EnumActionCommand.ClearError.ToString();

        /// <summary>
        /// 表示名（日本語）
        /// </summary>
        private static readonly string NAME = Resources.Action_Name_ClearError;

        /// <summary>
        /// 表示名（英語）
        /// </summary>
        private static readonly string EN_NAME = Resources.ResourceManager.GetString("Action_Name_ClearError", CultureInfo.InvariantCulture);

        /// <summary>
        /// ツールチップ
        /// </summary>
        private static readonly string DESCRIPTION = Resources.Action_Desc_ClearError;

        /// <summary>
        /// チェックマーク表示の有無
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClearErrorActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE,COMMAND_ID)
        {
        }
    }
}
