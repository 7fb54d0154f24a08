namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Feature switches and settings a driver exposes to the shared UI. Each property is read-only,
    /// so the implementation decides the values.
    /// </summary>
    public interface IOptionalSettings
    {
        /// <summary>
        /// サポートする圧力単位
        /// </summary>
        EnumPressureUnit[] SupportedPressureUnitTypes { get; }
        /// <summary>
        /// チェックを非対話で実行する機能の有無
        /// </summary>
        bool NonInteractiveSystemCheckActionEnabled { get; }
        /// <summary>
        /// 接続メニューの有無
        /// </summary>
        bool ConnectActionEnabled { get; }
        /// <summary>
        /// AuxRange設定を使うかどうか
        /// </summary>
        bool AuxRangeSettingsEnabled { get; }
        /// <summary>
        /// 分析時間プログラムのコメント入力機能の有無
        /// </summary>
        bool TimeProgramCommentEnabled { get; }
        /// <summary>
        /// 分析前処理搬送モード機能の有無
        /// </summary>
        bool PretreatmentProgramProgramModeEnabled { get; }
        /// <summary>
        /// 分析前処理最適化機能の有無
        /// </summary>
        bool PretreatmentOptimizationEnabled { get; }
        /// <summary>
        /// 分析時間設定で検出終了を設定する機能の有無
        /// </summary>
        bool DetectorAcqEndTimeEnabled { get; }
        /// <summary>
        /// システム設定に対するレポート機能の有無
        /// </summary>
        bool SystemSettingsReportEnabled { get; }
        /// <summary>
        /// レポートモードでの表示の有無
        /// </summary>
        EnumReportMode ReportMode { get; }

        /// <summary>
        /// システムチェック結果を保存するフォルダ
        /// </summary>
        string SystemCheckResultStoreFolder { get; }

        /// <summary>
        /// UIのスタイル名
        /// </summary>
        string StyleName { get; }
        /// <summary>
        /// メソッドの停止時間設定機能の有無
        /// </summary>
        bool MethodStopTimeEnabled { get; }
        /// <summary>
        /// 接続キー。レポートの接続情報等に使用する。
        /// </summary>
        string ConnectionKey { get; }
        /// <summary>
        /// メソッドにて積送ラインの計算ボリューム等を使用する機能の有無
        /// </summary>
        bool MethodVolumeEnabled { get; }

        /// <summary>
        /// Controls whether the time program UI is shown. It is separate from
        /// TimeProgramCommentEnabled, which only covers comment input.
        /// </summary>
        bool TimeProgramUIVisible { get; }
    }
}
