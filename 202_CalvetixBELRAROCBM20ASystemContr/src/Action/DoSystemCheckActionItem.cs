/*
 * Offers the non-interactive system check command and enables it only when the device is idle,
 * error-free, ready, online and unlocked. Each status XML given to SetDeviceStatus replaces the
 * cached StatusData and calls NotifyChanged. OnValidate then applies the base checks, the
 * NonInteractiveSystemCheckActionEnabled option and the device-state tests in a fixed order. The
 * item ID is an underscore-prefixed string kept separate from the DoSystemCheck command name
 * passed to DeviceActionItemBase.
 */
using System.Globalization;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    using Resources = Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources;
    /// <summary>
    /// システムチェック（非対話用）
    /// </summary>
    public class DoSystemCheckActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>
        /// コンポーネントに付与される一意なID
        /// </summary>
        private static readonly string ACTION_ID = "_DoSystemCheck";

        /// <summary>
        /// デバイスコントロールコマンド
        /// </summary>
        private static readonly string COMMAND_ID = EnumActionCommand.DoSystemCheck.ToString();

        /// <summary>
        /// 表示名（日本語）
        /// </summary>
        private static readonly string NAME = Resources.Action_Name_DoSystemCheck;

        /// <summary>
        /// 表示名（英語）
        /// </summary>
        private static readonly string EN_NAME = Resources.ResourceManager.GetString("Action_Name_DoSystemCheck", CultureInfo.InvariantCulture);

        /// <summary>
        /// ツールチップ
        /// </summary>
        private static readonly string DESCRIPTION = Resources.Action_Desc_DoSystemCheck;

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
        public DoSystemCheckActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// Validate判定メソッド
        /// </summary>
        protected override bool OnValidate()
        {
            // The base class's own conditions are checked first, and any failure there disables
            // the item before the local tests run.
            if ( base.OnValidate() == false )
            {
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
                //　ステータス未取得
                return false;
            }

            if ( this._status.IsError )
            {
                // インターロック
                return false;
            }

            if ( this._status.IsBusy )
            {
                // ステータスビジー中
                return false;
            }

            // Any nonzero code blocks, whatever its value; for example, ErrorStatus 5 with every
            // flag clear still returns false.
            if ( this._status.ErrorStatus != 0 )
            {
                // エラー中
                return false;
            }

            if ( this._status.NotReadyStatus != 0 )
            {
                // 未レディ
                return false;
            }

            // Each test only returns false, so their order changes which check fails first but
            // never the result.
            if ( this._status.ConnectionState == EDeviceConnectionStates.eOffline )
            {
                // 未接続なら実行不可
                return false;
            }

             if ( this._status.KeyLock )
            {
                // キーロック中は実行不可
                return false;
            }

            // These device-state tests match the gates of AutoPurgeUIItem.IsReadyForAutoPurge plus
            // a connection check, without the method check.
            return true;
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
                    // On a root mismatch the exception keeps the earlier status and skips
                    // NotifyChanged, so the enabled state is unchanged.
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
