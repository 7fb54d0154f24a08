using System;

namespace Calvetix.ChromeleonGCDriver.AbstructConfig
{
    /// <summary>
    /// 測定データの種類
    /// </summary>
    public enum SignalType
    {
        /// <summary>
        /// ConfigSearchService treats only Chromatogram and Spectrum as chromatogram or spectrum
        /// signals.
        /// </summary>
        Chromatogram,
        Scan,
        Spectrum,
        Aux,
        Monitor,
    }

    /// <summary>
    /// 信号設定インターフェイス
    /// </summary>
    public interface ISignalSettings
    {
        /// <summary>
        /// 信号ID
        /// </summary>
        string SignalID { get; }
        /// <summary>
        /// モジュールID
        /// </summary>
        string ModuleID { get; set; }
        /// <summary>
        /// トレース番号
        /// </summary>
        int TraceNum { get; }
        /// <summary>
        /// 測定データの種類
        /// </summary>
        SignalType Type { get; }
        /// <summary>
        /// 定義に使用するかどうか
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// データ名称
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// 単位
        /// </summary>
        string Unit { get; set; }
        /// <summary>
        /// ファクタ
        /// </summary>
        double Factor { get; set; }
    }

    /// <summary>
    /// 信号設定(アナログデータ：AD等)
    /// </summary>
    public interface ISignalSettingsIdentification : ISignalSettings
    {
        /// <summary>
        /// 最小値
        /// </summary>
        double? MinValue { get; set; }
        /// <summary>
        /// 最大値
        /// </summary>
        double? MaxValue { get; set; }
        /// <summary>
        /// 小数点以下桁数
        /// </summary>
        int? Digit { get; set; }
    }

    /// <summary>
    /// マススペクトル信号設定（SPC, PDA）
    /// </summary>
    public interface ISpectrumSignalSettings : ISignalSettings
    {
        /// <summary>
        /// X単位
        /// </summary>
        string XUnit { get; set; }
    }
}
