/*
 * Defines plain data holders that implement the universal-control data interfaces, so driver code
 * can hand over configuration options, connection details, injector layouts and trace descriptions
 * as those interfaces. UCConfigOptions keeps explicit backing fields, while the other classes use
 * auto-properties. The trace-info classes derive from TraceInfoBaseHelper for detector name, trace
 * name, Y-axis multiplier and title, and add a detector position, short name, signal ID and signal
 * index. ExpectedTraceInfoHelper instead carries the DataFactory trace type that
 * ExpectedTraceDataHelper.CreateExpectedTraceData switches on. The injector classes nest: location
 * types inside injector info, descriptions inside location types, and an icon inside each
 * description. No member validates its input, so nulls and empty arrays pass through exactly as
 * given.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// データインターフェイスの共通変数定義です。
    /// </summary>
    #region UCConfigOptions : IUCConfigOptions、IUCConfigPretreatmentOption
    /// <summary>
    /// ドライバ情報を保持するデータクラスです。
    /// </summary>
    public class UCConfigOptions : IUCConfigOptions, IUCConfigPretreatmentOption, IUCConfigMethodVolumeOption
    {
        #region プライベートメンバー変数
        /// <summary>
        /// None of these fields has an initializer, so string options read as null and flags as
        /// false until their setters run.
        /// </summary>
        private string m_ASTrayLabel;
        private bool m_EnableBaselineCheck;
        private bool m_EnablePDA;
        private bool m_EnableSEC;
        private bool m_EnableSystemCheck;
        private bool m_EnableSystemSuitability;
        private string m_FirmwareRevision;
        private bool m_HideExpectedTraceGraph;
        private string m_ModuleID;
        private bool m_SampleIdentification;
        private string m_SerialNumber;
        private string m_TabLabel;
        private string m_UniqueStorageName;
        private bool m_WantDownloadTabSupport;
        private bool m_WantFractionCollection;
        private bool m_WantPrePostSequencePhases;
        private bool m_WantUploadMethodSupport;
        /// <summary>
        /// This backs EnablePretreatment, which belongs to the pretreatment option interface the
        /// class also declares.
        /// </summary>
        private bool _enablePretreatment;
        /// <summary>
        /// This backs MethodVolumeOption and stays false until set.
        /// </summary>
        private bool _methodVolumeOption; //add 20150826 for MethodVolumeOption

        #endregion プライベートメンバー変数

        #region IUCConfigOptions メンバー
        /// <summary>
        /// オートサンプラ固有の設定を行なうためのラベルを取得/設定します。
        /// </summary>
        /// <revistion>
        /// Feb.21 2006 2005年仕様変更対応 : 作成
        /// </revistion>
        public string ASTrayLabel
        {
            // Each accessor in this class stores or returns the field unchanged, with no
            // validation, conversion or change notification.
            get { return this.m_ASTrayLabel; }
            set { this.m_ASTrayLabel = value; }
        }

        /// <summary>
        /// ベースラインチェック機能の有効化フラグを取得/設定します。
        /// <para>true : 有効化する。</para>
        /// <para>false : 有効化しない。</para>
        /// </summary>
        public bool EnableBaselineCheck
        {
            // Like the other Enable flags this starts false, so the feature stays off unless a
            // caller turns it on.
            get { return this.m_EnableBaselineCheck; }
            set { this.m_EnableBaselineCheck = value; }

        }

        /// <summary>
        /// PDA機能の有効化フラグを取得/設定します。
        /// <para>true : 有効化する。</para>
        /// <para>false : 有効化しない。</para>
        /// </summary>
        public bool EnablePDA
        {
            get { return this.m_EnablePDA; }
            set { this.m_EnablePDA = value; }
        }

        /// <summary>
        /// SEC機能の有効化フラグを取得/設定します。
        /// <para>true : 有効化する。</para>
        /// <para>false : 有効化しない。</para>
        /// </summary>
        public bool EnableSEC
        {
            get { return this.m_EnableSEC; }
            set { this.m_EnableSEC = value; }
        }

        /// <summary>
        /// システムチェック機能の有効化フラグを取得/設定します。
        /// <para>true : 有効化する。</para>
        /// <para>false : 有効化しない。</para>
        /// </summary>
        public bool EnableSystemCheck
        {
            get { return this.m_EnableSystemCheck; }
            set { this.m_EnableSystemCheck = value; }
        }

        /// <summary>
        /// システム適正検査機能の有効化フラグを取得/設定します。
        /// <para>true : 有効化する。</para>
        /// <para>false : 有効化しない。</para>
        /// </summary>
        public bool EnableSystemSuitability
        {
            get { return this.m_EnableSystemSuitability; }
            set { this.m_EnableSystemSuitability = value; }
        }

        /// <summary>
        /// ファームウェアリビジョンを取得/設定します。
        /// </summary>
        public string FirmwareRevision
        {
            // The revision is held as free text; no format is checked or parsed here.
            get { return this.m_FirmwareRevision; }
            set { this.m_FirmwareRevision = value; }

        }

        /// <summary>
        /// 期待波形のグラフを隠す場合かどうかを取得/設定します。
        /// 期待波形を集計するクロマトグラフ装置は必ずfalseを設定してください。
        /// (期待波形データをもつモジュールは必ずfalseを返してください。)
        /// <para>tuer : 隠す。</para>
        /// <para>false : 隠さない。</para>
        /// </summary>
        public bool HideExpectedTraceGraph
        {
            // This starts false, so the graph is not hidden unless a caller sets it.
            get { return this.m_HideExpectedTraceGraph; }
            set { this.m_HideExpectedTraceGraph = value; }
        }

        /// <summary>
        /// モジュール識別子を取得/設定します。
        /// </summary>
        public string ModuleID
        {
            // ModuleID and SerialNumber start null; nothing in this class fills them in.
            get { return m_ModuleID; }
            set { m_ModuleID = value; }
        }

        /// <summary>
        /// サンプル名とサンプルIDの入力フィールドの有無フラグを取得/設定します。
        /// <para>true : 常に入力フィールドを表示する。</para>
        /// <para>false : 常に入力フィールドを表示しない。</para>
        /// </summary>
        public bool SampleIdentification
        {
            // This starts false until set, like the other flags.
            get { return this.m_SampleIdentification; }
            set { this.m_SampleIdentification = value; }
        }

        /// <summary>
        /// システムのシリアル番号を取得/設定します。
        /// </summary>
        public string SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        /// <summary>
        /// 画面上にタブで表示されるタイトルを取得/設定します。
        /// </summary>
        public string TabLabel
        {
            get { return this.m_TabLabel; }
            set { this.m_TabLabel = value; }
        }

        /// <summary>
        /// ユニークストレージ名を取得/設定します。
        /// </summary>
        public string UniqueStorageName
        {
            // The name is stored as given; nothing here checks that it is unique.
            get { return this.m_UniqueStorageName; }
            set { this.m_UniqueStorageName = value; }
        }

        /// <summary>
        /// クロマトグラフ装置のタブドライバに "download" するコントロール機能の有無フラグを取得/設定します。
        /// <para>true : する。</para>
        /// <para>false : しない。</para>
        /// </summary>
        public bool WantDownloadTabSupport
        {
            // The download, fraction-collection, pre/post-phase and upload flags all default to
            // false.
            get { return this.m_WantDownloadTabSupport; }
            set { this.m_WantDownloadTabSupport = value; }
        }

        /// <summary>
        /// 画面上に「フラクションコレクション」Propertyページを表示するかどうかを取得/設定します。
        /// <para>true : 表示する。</para>
        /// <para>false : 表示しない。</para>
        /// </summary>
        public bool WantFractionCollection
        {
            get { return this.m_WantFractionCollection; }
            set { this.m_WantFractionCollection = value; }

        }

        /// <summary>
        /// プリ/ポストフェイズ機能が有効なモジュールか否かを取得/設定します。
        /// <para>true : 有効なモジュールである。</para>
        /// <para>false : 無効なモジュールである。</para>
        /// </summary>
        public bool WantPrePostSequencePhases
        {
            get { return this.m_WantPrePostSequencePhases; }
            set { this.m_WantPrePostSequencePhases = value; }
        }

        /// <summary>
        /// クロマトグラフ装置がメソッドのアップロードを行うかどうかを取得/設定します。
        /// <para>true : 行う。</para>
        /// <para>false : 行わない。</para>
        /// </summary>
        public bool WantUploadMethodSupport
        {
            get { return m_WantUploadMethodSupport; }
            set { this.m_WantUploadMethodSupport = value; }
        }
        #endregion IUCConfigOptions メンバー

        #region IUCConfigPretreatmentOption メンバー

        /// <summary>
        /// 前処理機能の有効化フラグを取得/設定します。
        /// <para>true : 有効化する。</para>
        /// <para>false : 有効化しない。</para>
        /// </summary>
        public bool EnablePretreatment
        {
            // Like the other flags, EnablePretreatment starts false.
            get { return _enablePretreatment; }
            set { _enablePretreatment = value; }
        }

        #endregion IUCConfigPretreatmentOption メンバー

        #region IUCConfigMethodVolumeOption

        /// <summary>
        /// This sits in the region for IUCConfigMethodVolumeOption, which the class declares, and
        /// only stores and returns the flag.
        /// </summary>
        public bool MethodVolumeOption
        {
            get { return _methodVolumeOption; }
            set { _methodVolumeOption = value; }
        }

        #endregion IUCConfigMethodVolumeOption
    }
    #endregion UCConfigOptions : IUCConfigOptions、IUCConfigPretreatmentOption

    #region ConnectionInfo : IUCConnectionInfo
    /// <summary>
    /// ユニバーサル インタフェースで使用している接続情報を取得するクラスです。
    /// </summary>
    public class UCConnectionInfo : IUCConnectionInfo
    {
        #region IUCConnectionInfo メンバ

        /// <summary>
        /// （既存）アドレスを取得/設定します。
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// ドライバの接続に必要な付加的な情報を取得/設定します。
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// ポートを共有しているかどうかを取得/設定します。
        /// </summary>
        public bool SharedPort { get; set; }

        /// <summary>
        /// サブアドレスを取得/設定します。
        /// </summary>
        public string SubAddress { get; set; }

        /// <summary>
        /// 接続情報の種別を取得/設定します。
        /// </summary>
        public string Type{ get; set; }
        #endregion IUCConnectionInfo メンバ
    }
    #endregion ConnectionInfo : IUCConnectionInfo

    /// <summary>
    /// インジェクタに関する情報を保持するデータクラスです。
    /// </summary>
    public class InjectorInfoHelper : IUCInjectorInfo
    {
        #region IUCInjectorInfo メンバー
        /// <summary>
        /// インジェクト位置の情報を取得/設定します。
        /// </summary>
        public IUCInjectLocationType[] InjectLocation { get; set; }

        #endregion IUCInjectorInfo メンバー
    }

    /// <summary>
    /// 注入位置の種別を表すデータクラスです。
    /// </summary>
    public class InjectLocationTypeHelper : IUCInjectLocationType
    {
        #region IUCInjectLocationType メンバー

        /// <summary>
        /// すべてのインジェクタを意味する文字列を取得/設定します。
        /// </summary>
        public string AllInjectorsName { get; set; }

        /// <summary>
        /// 注入位置を指定するインジェクタ識別子を取得/設定します。
        /// </summary>
        public IUCInjectorDescription[] InjectorDescriptions { get; set; }

        /// <summary>
        /// 注入に関する一意の識別子を取得/設定します。
        /// </summary>
        public string LocationID { get; set; }

        /// <summary>
        /// 複数のインジェクトが選択できるようにするかどうかを取得/設定します。
        /// </summary>
        public bool MultiInjectSupport { get; set; }

        /// <summary>
        /// 注入位置名を取得/設定します。
        /// </summary>
        public string Name { get; set; }

        #endregion IUCInjectLocationType メンバー
    }

    /// <summary>
    /// 注入位置を指定するインジェクタ識別子を表すデータクラスです。
    /// </summary>
    public class InjectorDescriptionHelper : IUCInjectorDescription
    {
        #region IUCInjectorDescription メンバー

        /// <summary>
        /// インジェクタ識別子を取得/設定します。
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// インジェクタのアイコンを取得/設定します。
        /// </summary>
        public IUCInjectorDescriptionIcon Icon { get; set; }

        /// <summary>
        /// インジェクタ名を取得/設定します。
        /// </summary>
        public string Name { get; set; }

        #endregion IUCInjectorDescription メンバー
    }
    /// <summary>
    /// 注入位置のアイコンを表すデータクラスです。
    /// </summary>
    public class InjectorDescriptionIconHelper : IUCInjectorDescriptionIcon
    {
        #region IUCInjectorDescriptionIcon メンバー

        /// <summary>
        /// アイコンリソースのインデックスを取得/設定します。
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// アイコンリソースを格納したアセンブリ名を取得/設定します。
        /// </summary>
        public string Source { get; set; }

        #endregion IUCInjectorDescriptionIcon メンバー
    }

    /// <summary>
    /// データに関する与えられた情報を取得するクラスのベースデータクラスです。
    /// </summary>
    public class TraceInfoBaseHelper : IUCTraceInfoBase
    {
        #region IUCTraceInfoBase メンバー
        /// <summary>
        /// データの発生源名を取得/設定します。
        /// </summary>
        public string DetectorName { get; set; }

        /// <summary>
        /// データの名称を取得/設定します。
        /// </summary>
        public string TraceName { get; set; }

        /// <summary>
        /// データの定数項を取得/設定します。
        /// </summary>
        public double YAxisMult { get; set; }

        /// <summary>
        /// データのジェネラル名称を取得/設定します。
        /// </summary>
        public string YAxisTitle { get; set; }

        #endregion IUCTraceInfoBase メンバー

    }

    #region UCTraceRunInfoPostRunACQ  : IUCTraceRunInfoPostRunACQ
    /// <summary>
    /// ポスト認証収集に与えられた情報を取得するデータクラスです。
    /// </summary>
    public class UCTraceRunInfoPostRunACQ : IUCTraceRunInfoPostRunACQ
    {
        #region IUCTraceRunInfoPostRunACQ メンバー
        /// <summary>
        /// ポスト認証収集データをクリアするかどうかを取得/設定します。
        /// false: クリアしない ／ true: クリアする
        /// </summary>
        public bool ClearData { get; set; }

        /// <summary>
        /// ポスト認証収集を行うかどうかを取得/設定します。
        /// false: ポスト認証収集を行わない ／ true: ポスト認証収集を行う
        /// </summary>
        public bool EnablePostRunACQ { get; set; }

        #endregion IUCTraceRunInfoPostRunACQ メンバー
    }
    #endregion UCTraceRunInfoPostRunACQ : IUCTraceRunInfoPostRunACQ

    #region UCTraceRunInfoSignalAssociation: IUCChromTraceRunInfoSignalAssociation
    /// <summary>
    /// シグナル割り当てに与えられた情報を取得するデータクラスです。
    /// </summary>
    public class UCChromTraceRunInfoSignalAssociation : IUCChromTraceRunInfoSignalAssociation
    {
        #region IUCChromTraceRunInfoSignalAssociation メンバー
        /// <summary>
        /// シグナル割り当てを取得/設定します。
        /// </summary>
        public int SignalAssociation { get; set; }

        #endregion IUCChromTraceRunInfoSignalAssociation メンバー
    }
    #endregion UCTraceRunInfoSignalAssociation: IUCChromTraceRunInfoSignalAssociation

    #region UCTraceRunInfoScaling : IUCTraceRunInfoScaling
    /// <summary>
    /// スケーリングに与えられた情報を取得するデータクラスです。
    /// </summary>
    public class UCTraceRunInfoScaling : IUCTraceRunInfoScaling
    {
        #region IUCTraceRunInfoScaling メンバー

        /// <summary>
        /// 最大スケール範囲を取得/設定します。
        /// </summary>
        public double TraceMaxScaleRange { get; set; }

        /// <summary>
        /// 最小スケール範囲を取得/設定します。
        /// </summary>
        public double TraceMinScaleRange { get; set; }

        /// <summary>
        /// スケーリングタイプを取得/設定します。
        /// </summary>
        public int TraceScaleType { get; set; }

        #endregion IUCTraceRunInfoScaling メンバー
    }
    #endregion : UCTraceRunInfoScaling : IUCTraceRunInfoScaling

    #region ChromTraceInfoHelper: IUCChromTraceInfo
    /// <summary>
    /// クロマトグラフ装置から返されたクロマトグラフデータに関する情報を取得するクラスです。
    /// </summary>
    internal class ChromTraceInfoHelper : TraceInfoBaseHelper, IUCChromTraceInfo, IUCTraceInfoEx
    {
        #region IUCChromTraceInfo メンバー
        /// <summary>
        /// 間隔に関する値が正当かどうかを取得/設定します。
		/// false : データのポイント間隔が等間隔ではない ／ true : データのポイント間隔が等間隔である
        /// </summary>
        public bool IsEquidistant { get; set; }

        /// <summary>
        /// データを積分できるかどうかを取得/設定します。
        /// false : 積分できない ／ true : 積分できる
        /// </summary>
        public bool IsIntegrable { get; set; }

        /// <summary>
        /// マルチチャンネルをサポートしているかどうかを取得/設定します。
		/// false : クロマトグラフ装置はマルチチャンネルをサポートしていない ／ true : クロマトグラフ装置はマルチチャンネルをサポートしている
        /// </summary>
        public bool WantMultiChannnel { get; set; }

        /// <summary>
        /// 検出器名の識別子を取得/設定します。
        /// </summary>
        public string DetectorPositionID { get; set; }

        /// <summary>
        /// 検出器のショートネームを取得/設定します。
        /// </summary>
        public string DeviceShortName { get; set; }

        /// <summary>
        /// シグナル識別子を取得/設定します。
        /// </summary>
        public string SignalID { get; set; }

        /// <summary>
        /// シグナルのインデックスを取得/設定します。
        /// </summary>
        public int SignalIndex { get; set; }

        #endregion IUCChromTraceInfo メンバー
    }
    #endregion ChromTraceInfoHelper: IUCChromTraceInfo

    #region SpectrumTraceInfoHelper: IUCUVSpectrumTraceInfo
    /// <summary>
    /// クロマトグラフ装置から返されたスペクトラムデータに関する情報を取得するクラスです。
    /// </summary>
    internal class SpectrumTraceInfoHelper : TraceInfoBaseHelper, IUC3DUVSpectrumTraceInfo, IUCUVSpectrumTraceInfo, IUCTraceInfoEx
    {
        #region IUCUVSpectrumTraceInfo メンバー

        /// <summary>
        /// スペクトラムチャンネルの定数項を取得/設定します。
        /// </summary>
        public double SliceAxisMult { get; set; }

        /// <summary>
        /// スペクトラムチャンネルのジェネラル名称を取得/設定します。
        /// </summary>
        public string SliceAxisTitle { get; set; }

        /// <summary>
        /// 装置から返されたデータのタイプを判別する整数値を取得/設定します。
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// スペクトラムチャンネルの定数項を取得/設定します。
        /// </summary>
        public double XAxisMult { get; set; }

        /// <summary>
        /// スペクトラムチャンネルのジェネラル名称を取得/設定します。
        /// </summary>
        public string XAxisTitle { get; set; }

        /// <summary>
        /// 検出器名の識別子を取得/設定します。
        /// </summary>
        public string DetectorPositionID { get; set; }

        /// <summary>
        /// 検出器のショートネームを取得/設定します。
        /// </summary>
        public string DeviceShortName { get; set; }

        /// <summary>
        /// シグナル識別子を取得/設定します。
        /// </summary>
        public string SignalID { get; set; }

        /// <summary>
        /// シグナルのインデックスを取得/設定します。
        /// </summary>
        public int SignalIndex { get; set; }

        #endregion IUCUVSpectrumTraceInfo メンバー

    }
    #endregion SpectrumTraceInfoHelper: IUCUVSpectrumTraceInfo

    #region AuxTraceInfoHelper: IUCAuxTraceInfo
    /// <summary>
    /// AUXデータに関する情報を取得するクラスです。
    /// </summary>
    internal class AuxTraceInfoHelper : TraceInfoBaseHelper, IUCAuxTraceInfo, IUCTraceInfoEx
    {
        #region IUCAuxTraceInfo メンバー

        /// <summary>
        /// 検出器名の識別子を取得/設定します。
        /// </summary>
        public string DetectorPositionID { get; set; }

        /// <summary>
        /// 検出器のショートネームを取得/設定します。
        /// </summary>
        public string DeviceShortName { get; set; }

        /// <summary>
        /// シグナル識別子を取得/設定します。
        /// </summary>
        public string SignalID { get; set; }

        /// <summary>
        /// シグナルのインデックスを取得/設定します。
        /// </summary>
        public int SignalIndex { get; set; }

        #endregion IUCAuxTraceInfo メンバー

    }
    #endregion AuxTraceInfoHelper: IUCAuxTraceInfo

    #region MonitorTraceInfoHelper: IUCMonitorTraceInfo
    /// <summary>
    /// モニターデータに関する情報を取得するクラスです。
    /// </summary>
    internal class MonitorTraceInfoHelper : TraceInfoBaseHelper, IUCMonitorTraceInfo, IUCTraceInfoEx
    {
        #region IUCMonitorTraceInfo メンバー
        /// <summary>
        /// 検出器名の識別子を取得/設定します。
        /// </summary>
        public string DetectorPositionID { get; set; }

        /// <summary>
        /// 検出器のショートネームを取得/設定します。
        /// </summary>
        public string DeviceShortName { get; set; }

        /// <summary>
        /// シグナル識別子を取得/設定します。
        /// </summary>
        public string SignalID { get; set; }

        /// <summary>
        /// シグナルのインデックスを取得/設定します。
        /// </summary>
        public int SignalIndex { get; set; }

        #endregion IUCMonitorTraceInfo メンバー

    }
    #endregion MonitorTraceInfoHelper: IUCMonitorTraceInfo

    #region SpectrumMonitorTraceInfoHelper: IUCUVSpectrumMonitorTraceInfo
    /// <summary>
    /// スペクトラムモニターデータに関するデータのための情報を提供するクラスです。
    /// </summary>
    internal class SpectrumMonitorTraceInfoHelper : TraceInfoBaseHelper, IUCUVSpectrumMonitorTraceInfo, IUCTraceInfoEx
    {
        #region IUCUVSpectrumMonitorTraceInfo メンバー

        /// <summary>
        /// スペクトラムチャンネルの定数項を取得/設定します。
        /// </summary>
        public double XAxisMult { get; set; }

        /// <summary>
        /// スペクトラムチャンネルのジェネラル名称を取得/設定します。
        /// </summary>
        public string XAxisTitle { get; set; }

        /// <summary>
        /// 検出器名の識別子を取得/設定します。
        /// </summary>
        public string DetectorPositionID { get; set; }

        /// <summary>
        /// 検出器のショートネームを取得/設定します。
        /// </summary>
        public string DeviceShortName { get; set; }

        /// <summary>
        /// シグナル識別子を取得/設定します。
        /// </summary>
        public string SignalID { get; set; }

        /// <summary>
        /// シグナルのインデックスを取得/設定します。
        /// </summary>
        public int SignalIndex { get; set; }

        #endregion IUCUVSpectrumMonitorTraceInfo メンバー

    }
    #endregion SpectrumMonitorTraceInfoHelper: IUCUVSpectrumMonitorTraceInfo

    /// <summary>
    /// エクスペクテッドトレースデータに関するデータのための情報を提供するクラスです。
    /// </summary>
    public class ExpectedTraceInfoHelper : TraceInfoBaseHelper, IUCExpectedTraceInfo
    {
        #region IUCExpectedTraceInfo メンバー
        /// <summary>
        /// エクスペクテッドトレースの種類（IP流路A～D流量，IP流路A～D濃度，OVEN温度，DAD波長，MWD各波長）を取得/設定します。
        /// </summary>
        public DataFactory.EnumExpectedTraceType TraceType { get; set; }
        #endregion IUCExpectedTraceInfo メンバー
    }


    #region TraceRunInfoBase: IUCTraceRunInfoBase
    /// <summary>
    /// データ収集スタート時点でのデータに経過する基本的な情報を取得するクラスです。
    /// </summary>
    internal class TraceRunInfoBaseHelper : IUCTraceRunInfoBase
    {
        #region IUCTraceRunInfoBase メンバー
        /// <summary>
        /// データ収集時間を取得/設定します。
        /// </summary>
        public double RunTime { get; set; }

        /// <summary>
        /// レコード秒を取得/設定します。（サンプル間隔）
        /// </summary>
        public double SampleFreq { get; set; }

        /// <summary>
        /// データの名称を取得/設定します。
        /// </summary>
        public string TraceName { get; set; }

        /// <summary>
        /// データの定数項を取得/設定します。
        /// </summary>
        public double YAxisMult { get; set; }

        /// <summary>
        /// データのジェネラル名称を取得/設定します。
        /// </summary>
        public string YAxisTitle { get; set; }

        #endregion IUCTraceRunInfoBase メンバー

    }
    #endregion TraceRunInfoBase: IUCTraceRunInfoBase
}
