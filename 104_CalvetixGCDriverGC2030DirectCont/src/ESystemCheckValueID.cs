namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// 履歴情報の識別 ID
    /// ステータスの履歴の値は _sysCheckStatus.Inf.Get~() のを呼び出す方法では参照値が変化するため記録しておくことができない
    /// 組み合わせをスペシャルテーブルに持つと分かりにくいため、ここで名称の変更等も可能
    /// 同一 Status は同一の値を取る
    /// </summary>
    public enum ESystemCheckValueID
    {
        //未指定および他の履歴情報に用いる場合は、これを指定
        None,    //0

        /// <summary>
        /// Values are implicit from None = 0: LCD = 1, Fan = 2, on through Apc18 = 52, so inserting
        /// or reordering members shifts all later numbers.
        /// </summary>
        LCD,            // 液晶ディスプレイ
        Fan,            // 冷却ファン

        Column,         // カラムオーブン
        OverHeat,       // オーバーヒート
        HeaterInj1,     //Inj1
        HeaterInj2,     //Inj2
        HeaterDet1,     //Det1
        HeaterDet2,     //Det2
        HeaterAUX3,     //AUX3
        HeaterAUX4,     //AUX4
        HeaterAUX5,     //AUX5
        SateOven,       // 気化室用オーブン
        Inj1,           //Inj1
        Inj2,           //Inj2
        Inj3,           //Inj3
        Inj4,           //Inj4
        Det1,           //Det1
        Det2,           //Det2
        Det3,           //Det3
        Det4,           //Det4

        DC5V,           // DC 5V
        DC24V,          // DC 24V
        DCm15V,         // DC -15V
        FTDDC24V,

        RoomTemperature,   // 室内温度
        AtomosphericPressure,   // 大気圧

        CPU,
        RTC,

        /// <summary>
        /// The six grouped overflow entries come before the eighteen single counters Apc1 to Apc18.
        /// </summary>
        APC1to3,    // カウンタ1 オーバーフロー
        APC4to6,    // カウンタ2 オーバーフロー
        APC7to9,
        APC10to12,
        APC13to15,
        APC16to18,

        Apc1,    // カウンタ1
        Apc2,    // カウンタ2
        Apc3,
        Apc4,
        Apc5,
        Apc6,
        Apc7,
        Apc8,
        Apc9,
        Apc10,
        Apc11,
        Apc12,
        Apc13,
        Apc14,
        Apc15,
        Apc16,
        Apc17,
        Apc18,

        /// <summary>
        /// 53 and 54 continue the sequence right after Apc18 = 52; the explicit values keep them
        /// fixed even if members above change.
        /// </summary>
        AOC1=53,
        AOC2=54
    }
}
