/*
 * Represents the ActOn action as an item that is enabled or disabled from the last device status
 * it was given. SetDeviceStatus turns a status XML string into a StatusData object, keeps it in
 * _status and sends a change notification. OnValidate decides availability from that stored object
 * on each call. The checks run in order: base validation, presence of a status, a connection state
 * other than eOnline, and the key lock being off; the first failure returns false.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    // ==============================================
    // クラス名： ActOnActionItem
    // 説明： アクションコマンドActOnを扱うクラス
    // 作成日     2013/09/18
    // 
    // 更新履歴
    //  日付       担当者     部署            内容
    // -------------------------------------------- 
    // ==============================================
    public class ActOnActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        // コマンド名
        private static readonly string ACTION_ID         = EnumActionCommand.ActOn.ToString();
        // コマンドID
        private static readonly string COMMAND_ID        = EnumActionCommand.ActOn.ToString();
        // 名称
        private static readonly string NAME              = Properties.Resources.Action_Name_ActOn;
        // 名称（英語）
        private static readonly string EN_NAME           = Properties.Resources.ResourceManager.GetString("Action_Name_ActOn", System.Globalization.CultureInfo.InvariantCulture);
        // 説明
        private static readonly string DESCRIPTION       = Properties.Resources.Action_Desc_ActOn;
        // チェックボックスの形で表示しない
        private static readonly bool IS_CHECKED_STYLE   = false;

        /// <summary>
        /// 前回の実機の状態を保持するインスタンス
        /// </summary>
        private StatusData _status = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActOnActionItem():
            base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// IRCItemBaseインタフェースの実装部をオーバーライド
        /// </summary>
        /// <returns>活性判定</returns>
        protected override bool OnValidate()
        {
            // 基本のバリデーションをチェック
            if (base.OnValidate() == false)
            {
                // A failed base validation disables the item before any device state is looked at.
                return false;
            }

            // 機器状態のチェック
            if( _status == null)
            {
                // Either no status has been stored yet, or the last XML deserialized to something
                // that is not a StatusData.
                return false;
            }

            if (_status.ConnectionState == EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            // Keylockがオンになっている場合は、Disableにする
            if (_status.KeyLock == true)
            {
                // Example: a ConnectionState that is not eOnline with KeyLock true ends here with
                // false; the same state with KeyLock false reaches the final return true.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 装置の状態を設定する
        /// </summary>
        /// <param name="xmlStatus">未加工の状態文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            var serializer = StatusData.Serializer;

            // XmlReaderでラップしないensureValidXmlがXMLの妥当性チェックに失敗する
            var reader = XmlReader.Create(new StringReader(xmlStatus));
            // If the serializer does not accept the root element, an ArgumentException is thrown
            // before _status is touched, so the previous state stays in effect.
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }

            _status = serializer.Deserialize(reader) as StatusData;
            NotifyChanged();
        }
    }
}
