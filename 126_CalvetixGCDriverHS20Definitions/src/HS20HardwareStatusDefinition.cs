namespace Calvetix.GCDriver.HS20Definitions
{
    /// <summary>
    /// HS-20が対応する装置自身の名称を定義します。
    /// </summary>
    public enum HS20InstType : ushort
    {
        /// <summary>
        /// 装置未定義
        /// </summary>
        NotDefined = 0x00,
        /// <summary>
        /// 標準ループタイプ
        /// </summary>
        Loop = 0x01,
        /// <summary>
        /// 加圧トラップタイプ
        /// </summary>
        Trap = 0x02,
    }

    /// <summary>
    /// HS-20が対応する応用周波数のタイプを定義します
    /// </summary>
    public enum HS20PowerType : ushort
    {
        /// <summary>
        /// 100V系
        /// </summary>
        Type100V,
        /// <summary>
        /// 200V系
        /// </summary>
        Type200V,
    }

    /// <summary>
    /// HS-20が対応する長バイアルユニットの有無を定義します
    /// </summary>
    public enum HS20TransferType : ushort
    {
        /// <summary>
        /// 無し
        /// </summary>
        Normal,
        /// <summary>
        /// 有り
        /// </summary>
        Long,
    }

    /// <summary>
    /// HS-20が対応する長バイアルユニット内のバルブの種別類を定義します
    /// </summary>
    public enum HS20ValveType : ushort
    {
        /// <summary>
        /// 中温ヒータ
        /// </summary>
        MiddleTemp,
        /// <summary>
        /// 高温ヒータ
        /// </summary>
        HighTemp,
    }

    /// <summary>
    /// HS-20の6方バルブの取り得る位置情報を定義します。
    /// </summary>
    public enum SixValvePosition : ushort
    {
        /// <summary>
        /// ロードポジションまたはループポジション
        /// </summary>
        LoadOrLoop,
        /// <summary>
        /// インジェクトポジションまたはトラップポジション
        /// </summary>
        InjectOrTrap,
        /// <summary>
        /// バルブのホームポジションまたはニードルポジション
        /// </summary>
        HomePosition,
        /// <summary>
        /// 状態不明
        /// </summary>
        Unknown = 0xFFFF,
    }
    /// <summary>
    /// HS-20の電磁弁の位置情報を定義します。
    /// </summary>
    public enum SVPosition : ushort
    {
        /// <summary>
        /// 電磁弁が遮断している状態
        /// </summary>
        Off,
        /// <summary>
        /// 電磁弁が開放している状態
        /// </summary>
        On,
    }

    /// <summary>
    /// 信号の極性を定義します。
    /// </summary>
    public enum SignalPolarity : ushort
    {
        /// <summary>
        /// クローズ
        /// </summary>
        Close = 0,
        /// <summary>
        /// オープン
        /// </summary>
        Open = 1,
    }

    /// <summary>
    /// トラップ管の温度制御の段階を定義します。
    /// </summary>
    public enum TrapControlLevel : uint
    {
        /// <summary>
        /// 加熱
        /// </summary>
        Heating = 0,
        /// <summary>
        /// 冷却
        /// </summary>
        Cooling = 1,
        /// <summary>
        /// 待機
        /// </summary>
        Waiting = 2,
    }
}
