namespace Calvetix.LCDriver.CBM20A.PDA
{
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using System;
    using System.Linq;
    using System.Reflection.Emit;
    using System.Resources;
    using System.Xml.Serialization;

    /// <summary>
    /// Registers the driver's UI actions with the base class for each new configuration.
    /// </summary>
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        /// <summary>UIアクション Clear error</summary>
        private Action.ClearErrorActionItem _actionItem_ClearError;
        /// <summary>UIアクション 接続</summary>
        private Action.ConnectActionItem _actionItem_Connect;
        /// <summary>UIアクション 切断</summary>
        private Action.DisconnectActionItem _actionItem_Disconnect;
        /// <summary>UIアイテム このドライバについて</summary>
        private Action.AboutUIUItem _aboutItem;

        /// <summary>Constructor</summary>
        public GenericIF()
        {
        }
        /// <summary>Constructor</summary>
        /// <param name="isInternalUse">This flag is to distinguish whether this instance is used internally from LC, or used for utility purpose from outside of LC.</param>
        public GenericIF(bool isInternalUse) : base(isInternalUse)
        {
        }

        /// <summary>This method is called when the property ConfigData is changed</summary>
        protected override void OnConfigDataChanged()
        {
            // 一旦クリア
            this._genericItemDict.Clear();

            // Action instances are created once and reused on later configuration changes, so
            // callers holding one keep the same object.
            if (this._actionItem_ClearError == null)
                this._actionItem_ClearError = new Action.ClearErrorActionItem();
            this._genericItemDict[this._actionItem_ClearError.ID] = this._actionItem_ClearError;

            // The about item captures the configuration and the internal-use flag only when it is
            // first created. Later configuration changes re-register that same instance without
            // rebuilding it.
            if (this._aboutItem == null)
            {
                this._aboutItem = new Action.AboutUIUItem(this._configData, this._isInternalUse);
            }
            this._genericItemDict[this._aboutItem.ID] = this._aboutItem;

            // Connect and disconnect are registered as a pair and only when the optional setting
            // enables them. Otherwise neither appears in the item set.
            if (OptionalSettings.Settings.ConnectActionEnabled)
            {
                if (this._actionItem_Connect == null)
                    this._actionItem_Connect = new Action.ConnectActionItem();
                if (this._actionItem_Disconnect == null)
                    this._actionItem_Disconnect = new Action.DisconnectActionItem();
                this._genericItemDict[this._actionItem_Connect.ID] = this._actionItem_Connect;
                this._genericItemDict[this._actionItem_Disconnect.ID] = this._actionItem_Disconnect;
            }
        }

        /// <summary>Get the XmlSerializer for ConfigurationXml.</summary>
        /// <returns>XmlSerializer.</returns>
        protected override XmlSerializer GetConfigDataSerializer() => 
            ConfigData.Serializer;
    }
}
