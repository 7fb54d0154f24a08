/*
 * Extends the base work area for OEM#2 mode, whose units come from
 * Oem2VirtualAutoConfigDataCreator, with handling for the integrated LC unit. IsIntegratedLC picks
 * out type 5. SetIntegratedLCData appends four CbmConfigData records to the caller's list, all
 * stamped with the same ROM version, serial number and integrated LC names. CreateIntegratedLC
 * turns the class's collected configuration list into an AutoConfigData with fixed settings.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// OEM#2のワークエリア
    /// </summary>
    public class Oem2VirtualAutoConfigurationIF : VirtualAutoConfigurationIFBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public Oem2VirtualAutoConfigurationIF()
            : base(new Oem2VirtualAutoConfigDataCreator())
        {
            // なし
        }
        /// <summary>
        /// Integrated-LCのデータを設定します。
        /// </summary>
        /// <param name="romVersion">ROMバージョン</param>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="moduleData">モジュールデータリスト</param>
        protected override void SetIntegratedLCData(
            string romVersion, string serialNumber, ref List<CbmConfigData> moduleData)
        {
            // The helpers run in this order, so records land as system controller, pump, sampler,
            // oven. Their IDs are 247, 93, 139 and 186, with CH 0, 10, 9 and 12.
            this.SetIntegratedSysconSettings(romVersion, serialNumber, ref moduleData);
            this.SetIntegratedPumpSettings(romVersion, serialNumber, ref moduleData);
            this.SetIntegratedSamplerSettings(romVersion, serialNumber, ref moduleData);
            this.SetIntegratedOvenSettings(romVersion, serialNumber, ref moduleData);
        }
        /// <summary>
        /// Integrated-LCのオーブンの設定を行います。
        /// </summary>
        /// <param name="romVersion">ROMバージョン</param>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="moduleData">モジュールデータリスト</param>
        private void SetIntegratedOvenSettings(
            string romVersion, string serialNumber, ref List<CbmConfigData> moduleData)
        {
            var data = new CbmConfigData();
            data.ID = 186;
            data.Name = Resources.VirtualConfigModelName_Exion100;
            data.ShortName = Resources.VirtualConfigShortName_Exion100;
            // romVersion and serialNumber are stored exactly as passed, with no check for null or
            // empty.
            data.RomVersion = romVersion;
            data.SerialNo = serialNumber;
            // CbmData is zero for the oven, sampler and pump records. Only the system controller
            // record differs.
            data.CbmData = 0x00000000;
            data.CH = 12;
            data.ShortName = Resources.VirtualConfigShortName_Exion100;

            // The record goes to the end of the caller's list. Nothing looks for an existing ID
            // 186, so calling SetIntegratedLCData twice adds a second set of four records.
            moduleData.Add(data);
        }
        /// <summary>
        /// Integrated-LCのオートサンプラの設定を行います。
        /// </summary>
        /// <param name="romVersion">ROMバージョン</param>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="moduleData">モジュールデータリスト</param>
        private void SetIntegratedSamplerSettings(
            string romVersion, string serialNumber, ref List<CbmConfigData> moduleData)
        {
            var data = new CbmConfigData();
            data.ID = 139;
            data.Name = Resources.VirtualConfigModelName_Exion100;
            data.ShortName = Resources.VirtualConfigShortName_Exion100;
            data.RomVersion = romVersion;
            data.SerialNo = serialNumber;
            data.CbmData = 0x00000000;
            // The sampler uses CH 9, the pump 10 and the oven 12. The three helpers otherwise
            // differ only in ID.
            data.CH = 9;
            data.ShortName = Resources.VirtualConfigShortName_Exion100;

            moduleData.Add(data);
        }
        /// <summary>
        /// Integrated-LCの送液ポンプの設定を行います。
        /// </summary>
        /// <param name="romVersion">ROMバージョン</param>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="moduleData">モジュールデータリスト</param>
        private void SetIntegratedPumpSettings(
            string romVersion, string serialNumber, ref List<CbmConfigData> moduleData)
        {
            var data = new CbmConfigData();
            data.ID = 93;
            data.Name = Resources.VirtualConfigModelName_Exion100;
            data.ShortName = Resources.VirtualConfigShortName_Exion100;
            data.RomVersion = romVersion;
            data.SerialNo = serialNumber;
            data.CbmData = 0x00000000;
            data.CH = 10;
            data.ShortName = Resources.VirtualConfigShortName_Exion100;

            moduleData.Add(data);
        }
        /// <summary>
        /// Integrated-LCのシステムコントローラの設定を行います。
        /// </summary>
        /// <param name="romVersion">ROMバージョン</param>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="moduleData">モジュールデータリスト</param>
        private void SetIntegratedSysconSettings(
            string romVersion, string serialNumber, ref List<CbmConfigData> moduleData)
        {
            var data = new CbmConfigData();
            data.ID = 247;
            data.Name = Resources.VirtualConfigModelName_Exion100;
            data.ShortName = Resources.VirtualConfigShortName_Exion100;
            data.RomVersion = romVersion;
            data.SerialNo = serialNumber;
            // The system controller record alone sets every bit of CbmData and uses CH 0. Its ID
            // 247 is the same number Oem2VirtualAutoConfigDataCreator gives IntegratedLCData.
            data.CbmData = 0xFFFFFFFF;
            data.CH = 0;
            data.ShortName = Resources.VirtualConfigShortName_Exion100;

            moduleData.Add(data);
        }
        /// <summary>
        /// Integrated-LCコンポーネントかどうか判定します。
        /// </summary>
        /// <param name="typeID">種別ID</param>
        /// <returns>Integrated-LCの場合、Trueを返します。</returns>
        protected override bool IsIntegratedLC(int typeID)
        {
            // Only 5, the number given to IntegratedLCData in Oem2VirtualAutoConfigDataCreator,
            // counts as integrated LC. Every other type ID, including zero or negative ones,
            // returns false.
            if (typeID == 5)
            {
                // Integrated-LC
                return true;
            }
            return false;
        }
        /// <summary>
        /// Integrated-LCのAutoConfigDataを作成します。
        /// </summary>
        /// <param name="id">システムコントローラのIDを返却します。</param>
        /// <param name="autoConfigData">AutoConfigデータ</param>
        protected override void CreateIntegratedLC(out string id, out AutoConfigData autoConfigData)
        {
            // The id is a fixed string and does not depend on the collected data.
            id = "1F7";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.IntegratedLC);
            // Configurations takes whatever _cbmConfigDataList holds at the moment of the call.
            // Anything added to that list afterwards is not in the array.
            autoConfigData.Configurations = this._cbmConfigDataList.ToArray();
            // Direct injection, installed oven and pump, and LPGE delivery mode are set here for
            // the integrated LC unit, whatever the collected records contain.
            autoConfigData.InjectionType = (int)EnumInjectionType.Direct;
            autoConfigData.IsInstalledOven = true;
            autoConfigData.IsInstalledPump = true;
            autoConfigData.Mode = EnumSolventDeliveryMode.LPGE;
        }
    }
}
