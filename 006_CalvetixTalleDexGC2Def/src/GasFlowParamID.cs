namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// ガス流量計算 パラメータ ID (GC2)
    /// </summary>
    public enum GasFlowParamID : int
    {
        /// <summary> 1) 制御モード </summary>
        ID_CONTROLMODE = 1,
        /// <summary> 2) パージ流量（mL / min） </summary>
        ID_PURGEFLOW,
        /// <summary> 3) カラム流量（mL / min） </summary>
        ID_COLUMNFLOW,
        /// <summary> 4) カラム圧力（kPa） </summary>
        ID_CARRIERPRESS,
        /// <summary> 5) 線速度（cm / sec） </summary>
        ID_VELOCITY,
        /// <summary> 6) スプリットモード </summary>
        ID_SPLITMODE,
        /// <summary> 7) スプリット比 </summary>
        ID_SPLITRATIO,
        /// <summary> 8) 総流量（mL / min） </summary>
        ID_TOTALFLOW,
        /// <summary> 9) カラム温度（℃） </summary>
        ID_COLUMNTEMP,
        /// <summary> 10) 大気圧（hPa） </summary>
        ID_ATMPRESS,
        /// <summary> 11) 種類（可変） </summary>
        ID_GASTYPE,
        /// <summary> 12) スプリット流量 </summary>
        ID_SPLITFLOW,

        /// <summary> 14) DCガス流量（mL / min） </summary>
        ID_DISCHARGEDGASFLOW = 14,
        /// <summary> 15) AFT APC 圧力（kPa） </summary>
        ID_AFT_APCPRESS = 15,
        /// <summary> 16) AFT リストリクタ流量１（mL / min） </summary>
        ID_AFT_RESFLOW1 = 16,
        /// <summary> 17) AFT リストリクタ流量２（mL / min） </summary>
        ID_AFT_RESFLOW2 = 17,
        /// <summary> 18) AFT リストリクタ流量３（mL / min） </summary>
        ID_AFT_RESFLOW3 = 18,
        /// <summary> 19) AFT 2nd Col. 総流量（mL / min） </summary>
        ID_AFT_2ndColFlow = 19,
        /// <summary> 20) AFT 2nd Col. 線速度（cm / sec） </summary>
        ID_AFT_2ndColVELOCITY = 20,
        /// <summary> 21) AFT 圧力回復時間（sec） </summary>
        ID_AFT_HTCTRECOVERY = 21,
        /// <summary> 22) AFT 不感時間（sec） </summary>
        ID_AFT_DEADTIME = 22,
        /// <summary> 23) BF Control Column Head Pressure（kPa） </summary>
        ID_AFT_BFCARPRESS = 23,
        /// <summary> 24) BF Control APC（kPa） </summary>
        ID_AFT_BFAPCPRESS = 24,
        /// <summary> 25) BF 総流量（mL / min） </summary>
        ID_AFT_BFFLOW = 25,
        /// <summary> 26) BF 線速度（cm / sec） </summary>
        ID_AFT_BFVELOCITY = 26,
        /// <summary> 27) BF リストリクタ流量（mL / min） </summary>
        ID_AFT_BFRESFLOW = 27,
        /// <summary> 28) BF 制御温度（°C） </summary>
        ID_AFT_BFTEMP = 28,
        /// <summary> 29) コラム(L):長さ(補正値)（m） </summary>
        ID_COLCORRECTLENGTH = 29,
        /// <summary> 30) コラム(L):タイプ </summary>
        ID_COLUMN_TYPE = 30,
        /// <summary> 31) コラム(L):長さ（m） </summary>
        ID_COLUMN_LENGTH = 31,
        /// <summary> 32) コラム(L):内径（mm） </summary>
        ID_COLUMN_DIAMETER = 32,
        /// <summary> 33) コラム(L):膜厚（μm） </summary>
        ID_COLUMN_FILMTHICK = 33,
        /// <summary> 34) 第2オーブン 内部長さタイプ </summary>
        ID_AFT_2NDCOLTYPE = 34,
        /// <summary> 35) 第2オーブン 内部長さ（m） </summary>
        ID_AFT_2NDCOLLENGTH = 35,
        /// <summary> 36) 第2オーブン 内径（mm） </summary>
        ID_AFT_2NDCOLDIAMETER = 36,
        /// <summary> 37) 第2オーブン 膜厚（μm） </summary>
        ID_AFT_2NDCOLFILMTHICK = 37,
    }
}
