using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData.Serializers.AutoConfigData;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// AutoConfigパラメータを保持します。
    /// </summary>
    [Serializable()]
    public class AutoConfigData
    {
        /// <summary>
        /// インジェクション装置が未搭載です。
        /// </summary>
        public const int INJECTION_NONE = -1;

        /// <summary>
        /// 通常のインジェクション装置の設定を示します。
        /// </summary>
        public const int INJECTION_DIRECT   = 0;

        /// <summary>
        /// ループ方式のインジェクション装置の設定を示します。
        /// </summary>
        public const int INJECTION_LOOP     = 1;

        /// <summary>
        /// One serializer instance is shared by every AutoConfigData, built once in the static
        /// constructor, because building an XmlSerializer is costly.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// コンフィグ情報。
        /// </summary>
        public CbmConnectionInfo    ConnectionInfo          { get; set; }
        /// <summary>
        /// ユニットアプリケーションのモジュールID。
        /// </summary>
        public EnumComponentID      ComponentID             { get; set; }
        /// <summary>
        /// ユニットアプリケーションのモジュールID。
        /// </summary>
        public int                  ID                      { get; set; }
        /// <summary>
        /// ポンプのソルベントモード。
        /// </summary>
        public EnumSolventDeliveryMode Mode                 { get; set; } 
        /// <summary>
        /// 高速稼動モードの稼動状態。
        /// </summary>
        public bool                 FastLC                  { get; set; }
        /// <summary>
        /// システムの圧力のユニット。
        /// </summary>
        public EnumPressureUnit     PressureUnit            { get; set; }
        /// <summary>
        /// システムのモジュール接続情報配列。
        /// </summary>
        [XmlArrayItem("Configuration", IsNullable = false)]
        public CbmConfigData[]      Configurations          { get; set; }
        /// <summary>
        /// システムのオプション設定情報。
        /// </summary>
        [XmlElement( DataType = "hexBinary" )]
        public byte[]               Option                  { get; set; }
        /// <summary>
        /// システムの環境パラメータ設定情報。
        /// </summary>
        [XmlElement( DataType = "hexBinary" )]
        public byte[]               EnvPar                  { get; set; }
        /// <summary>
        /// システムの補助環境パラメータ設定情報。
        /// </summary>
        [XmlArrayItem("Param", IsNullable = false )]
        public CbmParamData[]       AuxEnv                  { get; set; }
        /// <summary>
        /// デモ状態。
        /// </summary>
        public bool                 DemoMode                { get; set; }
        /// <summary>
        /// インジェクション方式の設定。
        /// </summary>
        public int                  InjectionType           { get; set; }
        /// <summary>
        /// オーブン有無設定。
        /// </summary>
        public bool                 IsInstalledOven         { get; set; }
        /// <summary>
        /// ポンプ有無設定。
        /// </summary>
        public bool                 IsInstalledPump         { get; set; }
        /// <summary>
        /// フォトダイオードアレー有無設定。
        /// </summary>
        public bool                 IsInstalledPDA          { get; set; }
        /// <summary>
        /// Rid有無設定。
        /// </summary>
        public bool                 IsInstalledRID          { get; set; }

        /// <summary>
        /// 利用するシリアライザを取得します。
        /// </summary>
        public static XmlSerializer Serializer
        {
            // This returns the shared instance built by the static constructor, so callers must
            // not rely on getting a fresh serializer each time.
            get { return _xmlSerializer; }
        }

        static AutoConfigData()
        {
            // AutoConfigDataSerializer is a dedicated serializer class for this type, so a
            // property added here may also need matching support in that class before it reaches
            // the XML.
            _xmlSerializer = new AutoConfigDataSerializer();
        }
    }

    /// <summary>
    /// Cbm接続情報を保持します。
    /// </summary>
    public class CbmConnectionInfo
    {
        /// <summary>
        /// 通信アドレス。
        /// </summary>
        public string Address           { get; set; }
        /// <summary>
        /// 通信方式
        /// </summary>
        public string Type              { get; set; }
        /// <summary>
        /// サブアドレス。
        /// </summary>
        public string SubAddress        { get; set; }
        /// <summary>
        /// ユニットアプリケーションのコントローラ種別。
        /// </summary>
        public string ControllerType    { get; set; }
    }

    /// <summary>
    /// モジュール接続情報を保持します。
    /// </summary>
    public class CbmConfigData
    {
        /// <summary>
        /// ユニットアプリケーションのモジュールID。
        /// </summary>
        public byte     CH          { get; set; }
        /// <summary>
        /// モジュールのID。
        /// </summary>
        public ushort   ID          { get; set; }
        /// <summary>
        /// モジュールのポート番号。
        /// </summary>
        public ushort   Port        { get; set; }
        /// <summary>
        /// モジュール名。
        /// </summary>
        public string   Name        { get; set; }
        /// <summary>
        /// モジュールの短縮名
        /// </summary>
        public string   ShortName   { get; set; }
        /// <summary>
        /// モジュールのROMバージョン。
        /// </summary>
        public string   RomVersion  { get; set; }
        /// <summary>
        /// モジュールのSerialNo。
        /// </summary>
        public string   SerialNo    { get; set; }
        /// <summary>
        /// モジュールのサブID。
        /// </summary>
        public ushort   SubID       { get; set; }
        /// <summary>
        /// ユーザー入力のモジュールの属性。
        /// </summary>
        public uint     Data        { get; set; }
        /// <summary>
        /// CBMで取得したモジュールの属性。
        /// </summary>
        public uint     CbmData     { get; set; }

        /// <summary>
        /// 指定した属性の情報が持っているかどうか。
        /// </summary>
        /// <param name="attr">属性情報</param>
        /// <param name="checkCbm">CBMで情報を取得しているかどうか</param>
        /// <returns>ユーザー属性(checkCbm指定時はCBM属性との共通部分)が指定した属性のいずれかを含めばTrueを返します。それ以外はFalseを返します。</returns>
        public bool CheckAttr( uint attr, bool checkCbm = true )
        {
            // With checkCbm true only bits set both by the user and by CBM count; for example Data
            // 0x5, CbmData 0x4 and attr 0x1 gives 0x5 & 0x4 = 0x4, then 0x4 & 0x1 = 0, so false.
            // Any single shared bit is enough for true.
            if( ( ( ( checkCbm ) ? ( Data & CbmData ) : Data ) & attr ) != default(uint) )
                return true;

            // This is also the result when attr is zero, because the masked value can then never
            // be nonzero.
            return false;
        }
        /// <summary>
        /// 指定した属性の情報がCBMで確認されているかどうか。
        /// </summary>
        /// <param name="attr">属性情報</param>
        /// <returns>ユーザー属性が指定した属性をすべて包含すればTrueを返します。それ以外はFalseを返します。</returns>
        public bool CheckCbmAttr( uint attr )
        {
            // Every bit of attr must be present in Data for a true result, and CbmData is never
            // read here despite the method name. For example Data 0x6 and attr 0x2 gives true,
            // while attr 0x3 gives false. An attr of zero always gives true.
            if( ( Data & attr ) == attr )
                return true;

            return false;
        }
    }

    /// <summary>
    /// 自動取得する属性情報
    /// </summary>
    public class CbmParamData
    {
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public string Command { get; set; }
        /// <summary>
        /// 値文字列
        /// </summary>
        public string Value { get; set; }
    }
}
