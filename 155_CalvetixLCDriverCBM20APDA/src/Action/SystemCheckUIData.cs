/*
 * Binding data for the system check window that adds nothing to its base except reading
 * configuration XML. It parses the XML as ConfigData and copies the model name into
 * InstrumentName.
 */
namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
    using System;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using Calvetix.LCDriver.CBM20A.CommonUI.UIData;
    using Calvetix.LCDriver.DataHelper;

    /// <summary>
	/// <para>システムチェックウィンドウで使用するバインディング対象のデータクラスです。</para>
	/// <para>詳細は UIData/SystemCheck/SystemCheckUI.xaml や SystemCheckUI.xaml.cs を参照してください。</para>
    /// <para>このクラスのプロパティは装置のシステムチェックへ必要なものを構成してください。</para>
	/// </summary>
    public partial class SystemCheckUIData : SystemCheckUIDataBase
    {
        // コンストラクタ
        public SystemCheckUIData()
            : base()
        {
        }

		protected override void OnSetConfigData(string configXml)
        {
            // シリアライズ処理。
            //   最上位の BasicSettingDatas ではなくて中位の ConfigData でシリアライズ・デシリアライズをすることにしている。
            object config;
            // On a parse failure it returns early, leaving InstrumentName unchanged.
            if (!XmlUtil.TryParse(configXml, ConfigData.Serializer, out config)) return;
            ConfigData configData = config as ConfigData;

            // Set through the base property so that the window's bindings refresh.
            base.InstrumentName = configData.ModelName;
        }
    }
}
