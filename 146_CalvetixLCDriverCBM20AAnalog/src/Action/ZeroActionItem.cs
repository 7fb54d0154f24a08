/*
 * Represents the zero-adjust action of the device. It hands the base class fixed IDs, a localized
 * name, an invariant-culture name, a description and a non-checked style. Device status arrives as
 * XML through SetDeviceStatus, which deserializes it into a cached StatusData before signalling a
 * change. OnValidate reads that cached status, so the action reports itself unavailable until a
 * status has been set, and after that only while the device is online and not key-locked.
 */
using System;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Analog.Properties;

namespace Calvetix.LCDriver.CBM20A.Analog.Action
{
    /// <summary>
    /// ZERO ADJ Actionクラスです。
    /// </summary>
    public class ZeroActionItem : DeviceActionItemBase
    {
        #region 定数定義

        /// <summary>ActionのIDです。</summary>
        private static readonly string ACTION_ID = EnumActionCommand.Zero.ToString();

        /// <summary>Actionに対応するコマンドIDです。</summary>
        private static readonly string COMMAND_ID = EnumActionCommand.Zero.ToString();

        /// <summary>Actionの名称です。</summary>
        private static readonly string NAME = Properties.Resources.Action_Name_Zero;

        /// <summary>Actionの名称です。（英語版Windows OS用）</summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Zero", System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Actionの説明です。</summary>
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Zero;

        /// <summary>ActionのcheckedStyleです。</summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        #endregion

        #region フィールド
        /// <summary>
        /// Latest deserialized device status; it stays null until SetDeviceStatus stores one.
        /// </summary>
        private StatusData _status;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ZeroActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// このActionが実行可能な状態かの判定をします。
        /// </summary>
        /// <returns> 実行可能状態：true、実行不可能状態：false</returns>
        protected override bool OnValidate()
        {
            // Base checks run first, so a refusal from the base class wins before any status field
            // is read.
            if (!base.OnValidate())
            {
                return false;
            }

            // With no status received yet, there is nothing to judge readiness by, so the action
            // is refused.
            if (_status == null)
            {
                return false;
            }
            //未接続中は実行不可能とする
            if (_status.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline) { return false; }
            if (_status.KeyLock) { return false; }

            return true;
        }

        /// <summary>
        /// デバイス状態情報をセットする
        /// </summary>
        /// <param name="xmlStatus">デバイス状態情報</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            //XMLからオブジェクトに変換
            System.Xml.Serialization.XmlSerializer serStat = StatusData.Serializer;

            // CanDeserialize and Deserialize share this single reader over the XML string.
            System.Xml.XmlReader xmlR = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlStatus));
            if (!serStat.CanDeserialize(xmlR))
            {
                // Unrecognized XML throws here, before assignment, leaving the previously cached
                // status unchanged.
                throw Calvetix.LCDriver.DataHelper.ExceptionHelper.CreateArgumentException
                    (
                    Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true
                    );
            }

            // The as-cast yields null for a result that is not StatusData, which OnValidate then
            // treats as no status.
            _status = serStat.Deserialize(xmlR) as StatusData;

            // Raised only after the new status has been stored.
            this.NotifyChanged();
        }

        #endregion
    }
}
