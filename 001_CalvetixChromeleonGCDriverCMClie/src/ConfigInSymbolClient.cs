using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;


namespace Calvetix.ChromeleonGCDriver.CMClientInfrastructure
{
    /**
     * 装置マネージャ上のシンボルから設定情報を取り出すクラス。
     * インスタンスの生成にはコンストラクタにシンボルのインスタンスを渡す。
     * GetDeviceSettings メソッドには
     * InstrumentFactory\DeviceConfigRepository クラスの CreateConfiguration() メソッドで返した
     * 装置設定情報を特定するための Factory クラスのインスタンスを渡す。
     * 使用例は以下の通り。
     * 
	 * var c2c = new ConfigInSymbolClient(_deviceSymbol);
	 * return c2c.GetDeviceSettings(new DeviceSettingsRepository());
     * 
     * */
    public class ConfigInSymbolClient {

        private SymbolAdditionalInfo _additionalInfo;

        /**
         * コンストラクタ
         * @param deviceSymbol 設定情報を取り出したいシンボルのインスタンス
         * */
        public ConfigInSymbolClient(ISymbol deviceSymbol)
        {
			// The additional information is read once at construction, so later changes to the
			// symbol are not seen by this instance.
			string additionalInfo = deviceSymbol.GetAdditionalInformation();
			_additionalInfo = new SymbolAdditionalInfo(additionalInfo);

        }

        /**
         * シンボルから取り出した設定情報から装置設定情報クラスを生成して返す。
         * Managed オブジェクトでしか使用しない。
         * 
         * @param factory 装置設定情報インスタンスを生成するのに使用する Factory クラスのインスタンス
         * @return 装置設定情報インスタンス
         * */
		public IDeviceSettings GetDeviceSettings(IDeviceSettingsFactory factory)
		{

			// シンボル追加情報に保存されている装置設定情報を取り出します。
			string deviceSettingXml = _additionalInfo.GetConfigXML();

            // The bare catch turns any exception, from parsing the XML or from factory.CreateOne
            // alike, into a null return, so callers must check for null and cannot tell a
            // malformed string from a factory failure.
            try {
             	// XElement.Parse needs exactly one root element; an empty string or a null value
             	// throws here and therefore ends up as null.
             	XElement para = XElement.Parse( deviceSettingXml );
             	return factory.CreateOne(para);

            }catch{
            	return null;
            }
		}
        
        /**
         * シンボルから取り出した追加情報から装置種別を特定するキー情報を返します。
         * @return 装置種別
         * */
        public string GetPackageKey() {
            return _additionalInfo.GetPackageKey();
        }
        
        
    }
}
