/*
 * Offers the non-interactive stop command for a system check and enables it only while the device
 * reports the check as running. SetDeviceStatus caches each status XML as StatusData and calls
 * NotifyChanged, which re-runs OnValidate. OnValidate chains the base checks, the
 * NonInteractiveSystemCheckActionEnabled option, a received status, an online connection and
 * finally SystemCheckRunState. The command name passed to DeviceActionItemBase is
 * CancelSystemCheck, while the item ID is a separate underscore-prefixed string.
 */
using System.Globalization;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    using Resources = Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources;
    /// <summary>
    /// システムチェック（向け液加圧）の強制停止
    /// </summary>
    public class CancelSystemCheckActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>
        /// コンポーネントに付与される一意なID
        /// </summary>
        private static readonly string ACTION_ID = "_CancelSystemCheck";

        /// <summary>
        /// デバイスコントロールコマンド
        /// </summary>
        private static readonly string COMMAND_ID = EnumActionCommand.CancelSystemCheck.ToString();

        /// <summary>
        /// 表示名（日本語）
        /// </summary>
        private static readonly string NAME = Resources.Action_Name_CancelSystemCheck;

        /// <summary>
        /// 表示名（英語）
        /// </summary>
        private static readonly string EN_NAME = Resources.ResourceManager.GetString("Action_Name_CancelSystemCheck", CultureInfo.InvariantCulture);

        /// <summary>
        /// ツールチップ
        /// </summary>
        private static readonly string DESCRIPTION = Resources.Action_Desc_CancelSystemCheck;

        /// <summary>
        /// チェックマーク表示の有無
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;
        
        /// <summary>
        /// Null until the first status arrives; OnValidate returns false while it is null.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CancelSystemCheckActionItem()
            : 
            base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// 実行可否を判定して、IsEnabledを更新
        /// </summary>
        protected override bool OnValidate()
        {
            //　継承元の条件を判定
            if ( base.OnValidate() == false )
            {
                //　条件を満たさない
                return false;
            }

            //非対話で実行可能なアクションのみ表示
            if(!OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
            {
                // 非対話のアクション非実行設定なら実行不可
                return false;
            }

            if ( this._status == null )
            {
                //　まだステータスを受け取っていないので無効
                return false;
            }

            // Offline is tested before run state, so a status that still shows Running while
            // offline keeps the item disabled.
            if ( this._status.ConnectionState == Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline )
            {
                //　未接続なら実行不可
                return false;
            }

            // Only Running enables the item; any other run state returns false.
            return ( this._status.SystemCheckRunState == EnumSystemCheckState.Running );
        }

        #region Controller <=> SystemController 用のIFオペレーション

        /// <summary>
        /// 本体 ⇒ SimulatorController用
        /// status.xmlを受け取る
        /// </summary>
        /// <param name="xmlStatus">装置のstatus.xml</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            using (TextReader textReader = new StringReader(xmlStatus))
            {
                using (XmlReader reader = XmlReader.Create(textReader))
                {
                    // A status whose root does not fit StatusData throws here, which leaves the
                    // earlier status in place and skips NotifyChanged.
                    if (!serializer.CanDeserialize(reader))
                    {
                        throw ExceptionHelper.CreateArgumentException( Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true );
                    }
                    this._status = (StatusData)serializer.Deserialize(reader);
                }
            }

            this.NotifyChanged();     // OnValidate()を呼び出す
        }

        #endregion
    }
}
