/*
 * Provides a zero action whose action id and command id are both the name of the Zero command.
 * Whether it is enabled depends on the latest status stored by SetDeviceStatus. The base checks
 * must pass, a status must have arrived, the connection must be online and the key lock must be
 * off. SetDeviceStatus parses the status XML and throws an ArgumentException when it does not
 * match StatusData. Otherwise it stores the status and raises NotifyChanged.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CBM20A.PDA.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
    /// <summary>
    /// 測光機構の原点調整アクションを提供します。
    /// </summary>
    public class ZeroActionItem : DeviceActionItemBase
    {
        private static readonly string ACTION_ID = EnumActionCommand.Zero.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Zero.ToString();
        /// <summary> アクション名 </summary>
        private static readonly string NAME = Properties.Resources.Action_Name_Zero;
        /// <summary> アクション名（英語） </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Zero", System.Globalization.CultureInfo.InvariantCulture);
        /// <summary> アクション説明 </summary>
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Zero;
        /// <summary> チェック状態スタイル </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        #region フィールド          
        // 装置状態
        private StatusData _status;
        #endregion

        /// <summary>
        /// ZeroActionItemクラスの新しいインスタンスを初期化します。
        /// </summary>
        public ZeroActionItem()
            : base(ACTION_ID,			//アクションID
                  NAME,		    //表示名
                  EN_NAME,      //英語表示名
                  DESCRIPTION,	//説明
                  IS_CHECKED_STYLE, // Check状態スタイル
                  COMMAND_ID)
        {
        }

        /// <summary>
        /// The base checks run first, so the status checks below can only narrow what the base
        /// allows.
        /// </summary>
        protected override bool OnValidate()
        {
            if (!base.OnValidate())
            {
                return false;
            }

            // The action stays disabled until the first status arrives.
            if (_status == null)
            {
                return false;
            }

            // 接続変更中は不可にする
            if (_status.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            // 操作ロック(同期ロック)中は不可にする
            if (_status.KeyLock)
            {
                return false;
            }

            return true;
        }


		/// <summary>
		/// 装置状態を設定する
		/// </summary>
		/// <param name="xmlStatus">装置状態のシリアライズ文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer xmlSerializer = StatusData.Serializer;
            // The reader checked by CanDeserialize is the same one that is then deserialized.
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            if (!xmlSerializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }

            // 装置状態を取得
            _status = xmlSerializer.Deserialize(reader) as StatusData;

            // 装置状態変更を通知
            this.NotifyChanged();
        }        
    }
}
