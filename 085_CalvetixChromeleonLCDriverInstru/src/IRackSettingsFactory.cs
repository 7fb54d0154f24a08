namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// トレイ設定ファクトリのインターフェース
    /// </summary>
    public interface IRackSettingsFactory
    {
        /// <summary>
        /// RackInterfaceModuke.XMLから生成したRackSettingsオブジェクトを生成する。
        /// </summary>
        /// <param name="moduleID">AutosamplerモジュールのApparatus ID</param>
        /// <param name="unitID">ChromeleonにRegisterされているデバイスのConfigセクションに書かれているRackUnitIDタグの記載</param>
        /// <param name="packageKey">Driver Packageで定義しているPackageKey</param>
        /// <param name="configXML">Config XML</param>
        /// <returns>RackSettings</returns>
        RackSetting Create( string moduleID, string unitID, string packageKey,  string configXML );
    }
}
