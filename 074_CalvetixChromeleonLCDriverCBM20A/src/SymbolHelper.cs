/*
 * Decides which DDK symbol should own a property: a channel device when the property ID carries a
 * signal ID, a struct when the property ID has a dotted prefix, and otherwise the device itself.
 * GetOwnerSymbol also rewrites the caller's ID to the part that remains under that owner. Structs
 * are cached in a list, so each struct name is created on the device at most once per helper, and
 * AddStructDevice can add structs created elsewhere to the same cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// DDKシンボル取得のためのヘルパークラス
    /// </summary>
    public class SymbolHelper
    {
        /// <summary>
        /// 管理するチャンネルリスト。
        /// </summary>
        private List<ICMChannel> _channels;

        /// <summary>
        /// コンフィグレーションリスト
        /// </summary>
        private IDeviceSettings _config;

        /// <summary>
        /// CmDDKDevice
        /// </summary>
        private IDevice _ddkDevice;

        /// <summary>
        /// ストラクトリスト
        /// </summary>
        private List<IStruct> _structList = new List<IStruct>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ddkDevice">CmDDKDevice</param>
        /// <param name="config">コンフィグレーション</param>
        /// <param name="channles">チャンネル</param>
        public SymbolHelper(IDevice ddkDevice, IDeviceSettings config, List<ICMChannel> channles)
        {
            // The device, settings and channel list are kept by reference, so later changes to the
            // channel list are seen by GetChannelDevice.
            _ddkDevice = ddkDevice;
            _config = config;
            _channels = channles;
            if (_structList.Count != 0)
            {
                _structList.Clear();
            }
            _structList = new List<IStruct>();
        }

        /// <summary>
        /// DDKIDよりシンボルの持っているオーナーシンボルを返します。
        /// DDKIDを適切な形で置換します。
        /// </summary>
        /// <param name="ddkID">DDKID</param>
        /// <returns>オーナーとなるシンボル。CmDDKDevice/CMDDKChannel/ISymbol</returns>
        public ISymbol GetOwnerSymbol(ref string ddkID)
        {
            var propertyName = string.Empty;
            var signalID = string.Empty;
            var propertyID = string.Empty;
            var uniqueID = new ModuleUniqueID(_config.UnitID, _config.DeviceOrder);
            // The DDK ID is prefixed with this module's unique ID string, built from the unit ID
            // and device order, before PropertyIDCreator splits it into a property name, signal ID
            // and property ID.
            PropertyIDCreator.CreatePropertyName(string.Format("{0}.{1}", uniqueID.GetUniqueIDString(), ddkID), out propertyName, out signalID, out propertyID);
            if (!string.IsNullOrEmpty(signalID))
            {
                // The owner can be null when no channel matches the signal, and ddkID is still
                // rewritten in that case.
                var owner = this.GetChannelDevice(signalID);
                ddkID = propertyID;
                return owner;
            }
            if (propertyID.Contains('.'))
            {
                // Only the first two dot-separated parts are used. Example: "Foo.Bar" gives struct
                // "Foo" and ddkID "Bar".
                var array = propertyID.Split('.');
                var structName = array[0];
                var struS = this.GetStructDevice(structName);
                ddkID = array[1];
                return struS;
            }
            // Reached when there is no signal ID and no dot. ddkID is left as the caller passed
            // it.
            return _ddkDevice;
        }

        /// <summary>
        ///    DDKのチャンネルデバイスを返します。
        ///    ドライバー内に存在するシグナルIDと一致するかを確認するために存在
        /// </summary>
        /// <param name="signalID">シグナルID</param>
        /// <returns>ChannelデバイスがDDKとして返します。</returns>
        public IDevice GetChannelDevice(string signalID)
        {
            var singnalSettingsList = _config.SignalSettingsList;
            if (singnalSettingsList == null)
            {
                return null;
            }

            // Returns null unless a signal setting with this ID exists and has a non-empty name.
            var signalSettings = singnalSettingsList.FirstOrDefault((one) => { return one.SignalID == signalID; });
            if (signalSettings == null || string.IsNullOrEmpty(signalSettings.Name))
            {
                return null;
            }

            if (_channels == null || _channels.Count == 0)
            {
                return null;
            }

            // Returns null when no channel carries the signal ID. Otherwise the first matching
            // channel is returned, viewed as an IDevice.
            if (_channels.All((channel) => { return channel.SignalID != signalID; }))
            {
                return null;
            }
            return _channels.First((channel) => { return channel.SignalID == signalID; }).AsIDevice();
        }

        /// <summary>
        /// 子供のDDKデバイスを返します。
        ///    ドライバー内に存在するDDKStructIDと一致するかを確認するために存在
        /// </summary>
        /// <param name="structName">Struct名</param>
        /// <returns>DDK固有クラス</returns>
        public IStruct GetStructDevice(string structName)
        {
            // Creates the struct on the device only when the name is not cached yet, so repeated
            // calls return the same instance.
            if (_structList.Count == 0 || _structList.All((m) => { return m.Name != structName; }))
            {
                var desc = CreateHelpText(structName);
                var stru = _ddkDevice.CreateStruct(structName, desc);
                _structList.Add(stru);
            }
            return _structList.First((m) => { return m.Name == structName; });
        }

        /// <summary>
        /// 特定のDDKプロパティに対応したHelpテキストを返す
        /// </summary>
        /// <param name="ddkID">DDKID</param>
        /// <returns>Helpテキスト</returns>
        private string CreateHelpText(string ddkID)
        {
            var ret = PropertyHelpFactory.CreateHelpText(_config.UnitID, ddkID);

            if (string.IsNullOrEmpty(ret))
            {
                // When no help text is found, the placeholder "Error::" followed by the name keeps
                // the description non-empty.
                ret = "Error::" + ddkID;
            }

            return ret;
        }

        /// <summary>
        /// DDKデバイスを追加する。
        /// </summary>
        /// <param name="symbol">追加するstructデバイス</param>
        public void AddStructDevice(IStruct symbol)
        {
            // A null argument is ignored.
            if (symbol == null)
            {
                return;
            }
            // When a struct with the same name is already cached, the existing one is kept and the
            // new one is dropped.
            if (_structList.Count == 0 || _structList.All((m) => { return m.Name != symbol.Name; }))
            {
                _structList.Add(symbol);
            }
        }
    }
}
