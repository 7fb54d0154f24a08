using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// AutoPurgeMethodファイルのデータクラス
    /// </summary>
    [Serializable]
    [XmlRoot("AutoPurgeMethod")]
    public class AutoPurgeMethodData
    {
        #region " メンバー変数 "

        /// <summary>
        /// ポンプのオペレーションモード
        /// </summary>
        public EnumPumpMode PumpOperationMode;

        /// <summary>
        /// パージライン
        /// </summary>
        public int[] PurgeLine;

        /// <summary>
        /// パージタイム
        /// </summary>
        public int[] PurgeTime;

        /// <summary>
        /// サンプラーのパージを行うか
        /// </summary>
        public bool PurgeSampler = false;

        /// <summary>
        /// シリンジの洗浄方法
        /// </summary>
        public int SamplerRinseType = 0;

        /// <summary>
        /// リンスポートのソリューション
        /// </summary>
        public int SamplerRinsingPortSolution = 0;

        /// <summary>
        /// シリンジパージタイム
        /// </summary>
        public double[] SamplerPurgeTime;

        /// <summary>
        /// 初期濃度調整するか
        /// </summary>
        public bool InitConc;

        /// <summary>
        /// 初期濃度調整時間
        /// </summary>
        public int InitConcTime;

        /// <summary>
        /// 待ち時間
        /// </summary>
        public int WaitTime;

        /// <summary>
        /// パージフロー[mL/min]
        /// </summary>
        public double Flow;

        /// <summary>
        /// FlowB
        /// </summary>
        public double FlowB;

        /// <summary>
        /// FlowC
        /// </summary>
        public double FlowC;

        /// <summary>
        /// FlowD
        /// </summary>
        public double FlowD;

        /// <summary>
        /// パージ後ポンプを起動するか
        /// </summary>
        public bool PumpOnAfterPurge = false;

        /// <summary>
        /// パージ後オーブンを起動するか
        /// </summary>
        public bool OvenOnAfterPurge = false;

        /// <summary>
        /// RIDetectorAでのパージを有効にするか
        /// </summary>
        public bool RIDetectorA_ExecutePurge = false;

        /// <summary>
        /// RIDetectorAのパージ時間
        /// </summary>
        public int RIDetectorA_PurgeTime;

        /// <summary>
        /// RIDetectorBでのパージを有効にするか
        /// </summary>
        public bool RIDetectorB_ExecutePurge = false;

        /// <summary>
        /// RIDetectorBのパージ時間
        /// </summary>
        public int RIDetectorB_PurgeTime;

        /// <summary>
        /// RID_ForRIDパージ時のFlow
        /// </summary>
        public double Flow_RIDPurge;

        /// <summary>
        /// RIDetectorB_PurgeFlowB
        /// </summary>
        public double FlowB_RIDPurge;

        /// <summary>
        /// RIDetectorB_PurgeFlowC
        /// </summary>
        public double FlowC_RIDPurge;

        /// <summary>
        /// RIDetectorB_PurgeFlowD
        /// </summary>
        public double FlowD_RIDPurge;

        /// <summary>
        /// RIDetectorAでのLargeScaleControl movingごとに指定した時間パージを行うかのフラグ
        /// </summary>
        public bool RIDAModeLargeScale;

        /// <summary>
        /// RIDetectorBでのLargeScaleControl movingごとに指定した時間パージを行うかのフラグ
        /// </summary>
        public bool RIDBModeLargeScale;


        #endregion

    }

}
