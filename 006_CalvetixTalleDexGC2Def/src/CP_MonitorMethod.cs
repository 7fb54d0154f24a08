namespace Calvetix.TalleDex.GC2Def {
    ///<summary>
    ///インスト監視用メソッド
    ///（CheckInstrumentStatusCPのmethod引数として使われます。）
    ///</summary>
    ///
    public enum CP_MonitorMethod {

        /// <summary>
        /// Members carry no explicit values. None is 0 and each later member is one more, so
        /// Inj_Temp is 5, Oven_Temp is 8 and AddFlow_Heater is 24. Each L and R member follows its
        /// combined one, so Det_H2Flow is 13, Det_H2Flow_L 14 and Det_H2Flow_R 15. Inserting or
        /// reordering a member shifts every value after it, which changes the meaning of any number
        /// already stored or compared.
        /// </summary>
        None,

        /// <summary>
        /// HSSオーブン温度(Temperature)
        /// </summary>
        HSS_OvenTemp,

        /// <summary>
        /// HSSサンプルライン温度(Temperature)
        /// </summary>
        HSS_SampleLineTemp,

        /// <summary>
        /// HSSトランスファーライン温度(Temperature)
        /// </summary>
        HSS_TransferLineTemp,

        /// <summary>
        /// HSSTrap平衡化温度(Temperature)
        /// </summary>
        HSS_TrapEquilibTemp,

        /// <summary>
        /// インジェクタ温度(Temperature)
        /// </summary>
        Inj_Temp,

        /// <summary>
        /// インジェクタPrecut温度(Temperature)
        /// </summary>
        Inj_PreCutInjTemp,

        /// <summary>
        /// インジェクタPreカラム温度(Temperature)
        /// </summary>
        Inj_PreColumnTemp,

        /// <summary>
        /// オーブン温度(Temperature)
        /// </summary>
        Oven_Temp,

        /// <summary>
        /// 検出器温度(Temperature)
        /// </summary>
        Det_Temp,

        /// <summary>
        /// 検出器MakeupFlow(Flow)
        /// </summary>
        Det_MakeupFlow,

        /// <summary>
        /// 検出器MakeupFlowL(Flow) // CASE_966:BID FID2本目マジック対応
        /// </summary>
        Det_MakeupFlow_L,

        /// <summary>
        /// 検出器MakeupFlowR(Flow) // CASE_966:BID FID2本目マジック対応
        /// </summary>
        Det_MakeupFlow_R,

        /// <summary>
        /// 検出器H2Flow(Flow)
        /// </summary>
        Det_H2Flow,

        /// <summary>
        /// 検出器H2FlowL(Flow) // CASE_966:BID FID2本目マジック対応
        /// </summary>
        Det_H2Flow_L,

        /// <summary>
        /// 検出器H2FlowR(Flow) // CASE_966:BID FID2本目マジック対応
        /// </summary>
        Det_H2Flow_R,

        /// <summary>
        /// 検出器AirFlow(Flow)
        /// </summary>
        Det_AirFlow,

        /// <summary>
        /// 検出器AirFlowL(Flow) // CASE_966:BID FID2本目マジック対応
        /// </summary>
        Det_AirFlow_L,

        /// <summary>
        /// 検出器AirFlowR(Flow) // CASE_966:BID FID2本目マジック対応
        /// </summary>
        Det_AirFlow_R,

        /// <summary>
        /// 検出器DischargeFlow(Flow)
        /// </summary>
        Det_DischargeFlow,

        /// <summary>
        /// 検出器ReferenceFlow(Flow)
        /// </summary>
        Det_ReferenceFlow,

        /// <summary>
        /// 検出器PreTemp(Temperature)
        /// </summary>
        Det_PreTemp,

        /// <summary>
        /// AFT モニタ用(Press)
        /// </summary>
        AFT_Press,

        /// <summary>
        /// AddFlow 流量モニタ用(Flow) // (2009.05.12)
        /// </summary>
        AddFlow_Flow,

        /// <summary>
        /// AddFlow 温度モニタ用(Temperature) // (2009.05.12)
        /// </summary>
        AddFlow_Heater,
    }
}
