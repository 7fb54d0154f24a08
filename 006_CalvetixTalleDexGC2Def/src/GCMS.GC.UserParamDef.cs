using System;

namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// HePurifierNo 
    /// </summary>
    public enum HePurifierNo
    {
        /// <summary>NotDefined</summary>
        NotDefined = 0,
        /// <summary>He1</summary>
        He1 = 1,
        /// <summary>He2</summary>
        He2 = 2
    }

    /// <summary>
    /// HeaterPort
    /// </summary>
    public enum HeaterPort
    {
        /// <summary>None ポートNo</summary>
        None = 0,
        /// <summary>Oven</summary>
        Oven = 1,
        /// <summary>INJ1</summary>
        INJ1 = 2,
        /// <summary>DET1</summary>
        DET1 = 3,
        /// <summary>INJ2</summary>
        INJ2 = 4,
        /// <summary>DET2</summary>
        DET2 = 5,
        /// <summary>Option3</summary>
        AUX3 = 6,
        /// <summary>Option4</summary>
        AUX4 = 7,
        /// <summary>Option5</summary>
        AUX5 = 8,
        /// <summary>Satellite</summary>
        SatelliteOven = 9
    }

    /// <summary>
    /// HeaterType
    /// </summary>
    public enum HeaterType
    {
        /// <summary>None</summary>
        None = 0,
        /// <summary>FID_FPD</summary>
        FID = 1,
        /// <summary>PREINJ トップ</summary>
        PREINJ_TOP = 2,
        /// <summary>PTRINJ ボトム</summary>
        PTRINJ_BOTTOM = 3,
        /// <summary>ECD</summary>
        ECD = 4,
        /// <summary>TCD</summary>
        TCD = 5,
        /// <summary>Pre_TCD</summary>
        PRE_TCD = 6,
        /// <summary>CON</summary>
        CON = 7,
        /// <summary>FTD</summary>
        FTD = 8,
        /// <summary>SPL</summary>
        SPL = 9,
        /// <summary>PTV</summary>
        PTV = 10,
        /// <summary>ECD90</summary>
        ECD90 = 11,
        /// <summary>WBI</summary>
        WBI = 12,
        /// <summary>SINJ</summary>
        SINJ = 13,
        /// <summary>TCDPackedNonPre</summary>
        TCD_PACKED_NON_PRE = 14,
        /// <summary>OCI</summary>
        OCI = 15,
        /// <summary>VLV</summary>
        VLV = 16,
        /// <summary>MS_A</summary>
        MS_A = 17,
        /// <summary>MS_B</summary>
        MS_B = 18,
        /// <summary>Methanizer</summary>
        Methanizer = 19,
        /// <summary>SCD</summary>
        SCD = 20,
        /// <summary>Satellite OVEN</summary>
        StltOVN = 21,
        /// <summary>FPDplus</summary>
        FPDplus = 22,
        /// <summary>PANDT</summary>
        PandT = 23,
        /// <summary>DINJ</summary>
        DINJ = 24,
        /// <summary>SFID</summary>
        SFID = 25,
        /// <summary>DFID</summary>
        DFID = 26,
        /// <summary>Pre_TCDパック充てん</summary>
        TCD_PACKED_WITH_PRE = 27,
        /// <summary>PFPD</summary>
        PFPD = 28,
        /// <summary>PECD</summary>
        PECD = 29,
        /// <summary>BID</summary>
        BID = 30,
        /// <summary>OTHER</summary>
        OTHER = 31
    }

    /// <summary>
    /// ヒーターをどこのユニットの温度を制御するか示す区分
    /// </summary>
    public enum HeaterUseType
    {
        /// <summary>未使用・不明</summary>
        AddHeater = 0,
        /// <summary>注入部</summary>
        Inj = 1,
        /// <summary>検出器</summary>
        Det = 2,
        /// <summary>第2カラムオーブン</summary>
        SecondColumnOven = 3,
        /// <summary>AFT(メイン)</summary>
        AFT_Main = 4,
        /// <summary>AFT(サブ)</summary>
        AFT_Sub = 5,
    }

    /// <summary>
    /// HighPressInjMode 
    /// </summary>
    public enum HighPressInjMode : short
    {
        /// <summary>
        /// Off and On keep the values zero and one, so a stored boolean-style flag still maps onto
        /// this enum; Auto was added as a third state and must not be folded into On.
        /// </summary>
        Off = 0,
        On = 1,
        Auto = 2
    }

    /// <summary>
    /// IAPAllFlgs
    /// </summary>
    [Flags]
    public enum IAPAllFlgs
    {
        /// <summary>No status</summary>
        None = 0,
        /// <summary>AuxAPC01</summary>
        AuxAPC01 = (0x00000001),
        /// <summary>AuxAPC02</summary>
        AuxAPC02 = (0x00000002),
        /// <summary>AuxAPC03</summary>
        AuxAPC03 = (0x00000004),
        /// <summary>AuxAPC04</summary>
        AuxAPC04 = (0x00000008),
        /// <summary>AuxAPC05</summary>
        AuxAPC05 = (0x00000010),
        /// <summary>AuxAPC06</summary>
        AuxAPC06 = (0x00000020),
        /// <summary>AuxAPC07</summary>
        AuxAPC07 = (0x00000040),
        /// <summary>AuxAPC08</summary>
        AuxAPC08 = (0x00000080),
        /// <summary>AuxAPC09</summary>
        AuxAPC09 = (0x00000100),
        /// <summary>AuxAPC10</summary>
        AuxAPC10 = (0x00000200),
        /// <summary>AuxAPC11</summary>
        AuxAPC11 = (0x00000400),
        /// <summary>AuxAPC12</summary>
        AuxAPC12 = (0x00000800),
        /// <summary>AuxAPC13</summary>
        AuxAPC13 = (0x00001000),
        /// <summary>AuxAPC14</summary>
        AuxAPC14 = (0x00002000),
        /// <summary>AuxAPC15</summary>
        AuxAPC15 = (0x00004000),
        /// <summary>AuxAPC16</summary>
        AuxAPC16 = (0x00008000),
        /// <summary>AuxAPC17</summary>
        AuxAPC17 = (0x00010000),
        /// <summary>AuxAPC18</summary>
        AuxAPC18 = (0x00020000),
    }

    /// <summary>
    /// InjCounterID
    /// </summary>
    public enum InjCounterID
    {
        /// <summary>セプタム（左）</summary>
        Septum_L = 0,
    /// <summary>セプタム（右）</summary>
    Septum_R = 1,
    /// <summary>インサート（左）</summary>
    Insert_L = 2,
    /// <summary>インサート（右）</summary>
    Insert_R = 3
    }

    /// <summary>
    /// InjNo
    /// </summary>
    public enum InjNo
    {
        /// <summary>None</summary>
        None = 0,
        /// <summary>注入口1（メイン）</summary>
        Inj1 = 1,
        /// <summary>注入口2（キャピラリ用）</summary>
        Inj2 = 2,
        /// <summary>注入口3</summary>
        Inj3 = 3,
        /// <summary>注入口4</summary>
        Inj4 = 4
    }
    
    /// <summary>
    /// 注入口機種番号
    /// </summary>
    public enum Inj_ID
    {
        /// <summary>None</summary>
        None = 0,
        /// <summary>PCUTINJ</summary>
        PCUTINJ = 2,
        /// <summary>SPL</summary>
        SPL = 9,
        /// <summary>PTV</summary>
        PTV = 0x0A,
        /// <summary>WBI</summary>
        WBI = 12,
        /// <summary>SINJ</summary>
        SINJ = 13,
        /// <summary>OCI</summary>
        OCI = 15,
        /// <summary>DINJ</summary>
        DINJ = 24,
        /// <summary>FLCN用</summary>
        FLCN_ONLY = 99,
        /// <summary>OTHER</summary>
        OTHER = 100
    }
        
    /// <summary>
    /// 入力レンジ単位
    /// </summary>
    public enum InputRangeUnit
    {
        /// <summary>1Vの単位</summary>
        Unit1V = 0,
        /// <summary>0.1Vの単位</summary>
        Unit0_1V
    }

    /// <summary>
    /// InterferenceFilter
    /// </summary>
    public enum InterferenceFilter
    {
        /// <summary>P：従来品</summary>
        P = 0,
        /// <summary>S：KOG</summary>
        S,
        /// <summary>Sn：S+Nb</summary>
        Sn
    }
}
