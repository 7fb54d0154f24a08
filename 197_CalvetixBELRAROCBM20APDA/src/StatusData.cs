/*
 * Holds one snapshot of PDA status: busy, ready and error flags, system-check state, status codes,
 * temperatures, lamp and 2D signal readings, flow-cell data and error detail. The snapshot is
 * filled from the device and handed on as XML-serializable data. Every instance shares one static
 * serializer, which both the Serializer property and GetSerializer return. Clone goes through the
 * protected copy constructor, which gives the copy its own lists and its own ErrorDetail object,
 * so later edits to the copy's lists or error fields do not reach the source.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.PDA.Serializers.StatusData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    [Serializable()]
    [XmlRoot("PDAStatus")]
    public class StatusData : RCStatusDataBase, ISerializableData, ICloneable
    {
        /// <summary>
        /// Typed as the base XmlSerializer, so callers see only that API. The object is a
        /// StatusDataSerializer created once at type initialization rather than on each call.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new StatusDataSerializer();
        private static readonly int Max2DChannel = 8;

        public static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        public bool IsBusy { get; set; }

        public bool IsReady { get; set; }

        public bool IsError { get; set; }

        public bool KeyLock { get; set; }

        /// <summary>
        /// 定期点検実行状態
        /// </summary>
        public EnumSystemCheckState SystemCheckRunState { get; set; }

        /// <summary>
        /// 定期点検スケジュールテーブル
        /// </summary>
        public SystemCheckTimeTable SystemCheckTimeTable { get; set; }

        /// <summary>
        /// 定期点検実行状態を送信
        /// </summary>
        public SystemCheckProgress SystemCheckProgress { get; set; }

        /// <summary>
        /// 定期点検前回結果
        /// </summary>
        public string SystemCheckLastResult { get; set; }
        /// <summary>
        /// 定期点検前回実行日時
        /// </summary>
        public string SystemCheckLastDateChecked { get; set; }

        /// <summary>
        /// PDA:Actionステータス
        /// </summary>
        public int ActionStatus { get; set; }

        /// <summary>
        /// PDA:Cautionステータス
        /// </summary>
        public int CautionStatus { get; set; }

        /// <summary>
        /// PDA:Analysisステータス
        /// </summary>
        public int AnalysisStatus { get; set; }

        /// <summary>
        /// PDA:Lampステータス
        /// </summary>
        public int LightStatus { get; set; }

        /// <summary>
        /// PDA:Eventステータス
        /// </summary>
        public int Event { get; set; }

        /// <summary>
        /// PDA:Run時間
        /// </summary>
        public double RunTime { get; set; }

        /// <summary>
        /// PDA:Cell温度（実測)
        /// </summary>
        public double CellTemperature_Actual { get; set; }

        /// <summary>
        /// 分析時間
        /// </summary>
        public double StopTime { get; set; }

        /// <summary>
        /// セル温度（設定値)
        /// </summary>
        public double CellTemperature { get; set; }

        /// <summary>
        /// 温度制御オンオフ
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// ランプのオンオフ
        /// </summary>
        public int Lamp { get; set; }

        public bool Acquire3D { get; set; }

        public double FromWavelength3D { get; set; }

        public double ToWavelength3D { get; set; }

        /// <summary>
        /// One entry per 2D channel. The default constructor starts it empty, and the copy
        /// constructor copies it item by item.
        /// </summary>
        public List<MethodWavelengthSetting2D> WavelengthSetting2DList { get; set; }

        /// <summary>
        /// Readings by channel, zero-based, so index 0 holds channel 1 and GetSignalValue maps
        /// "Signal3" to index 2. StatusParams.UpdateValues writes indices 0 to 7 through the
        /// indexer, so the list must already hold at least eight entries by then; this constructor
        /// leaves it empty.
        /// </summary>
        public List<double> Signal2DList { get; set; }

        public double ReferenceSignal { get; set; }

        public int D2LampOperatingTime { get; set; }
        public int WLampOperatingTime { get; set; }

        public string FlowCellType { get; set; }
        public string FlowCellID { get; set; }
        public int FlowCellFunction { get; set; }
        public double FlowCellOpticalPathLength { get; set; }
        public double FlowCellVolume { get; set; }
        public double FlowCellInletVolume { get; set; }
        public double FlowCellOutletVolume { get; set; }

        /// <summary>
        /// エラー詳細
        /// </summary>
        public ErrorDetailData ErrorDetail { get; set; }

        public bool RunHasBeenStarted { get; set; }

        /// <summary>
        /// Starts with empty lists and a non-null ErrorDetail. Every scalar property keeps its type
        /// default: false, zero, or null for strings and tables.
        /// </summary>
        public StatusData()
        {
            this.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            this.Signal2DList = new List<double>();

            this.ErrorDetail = new ErrorDetailData();
        }

        /// <summary>
        /// Copies every property of obj one by one. The two lists are rebuilt: each
        /// MethodWavelengthSetting2D goes through its own copy constructor and each double is added
        /// by value, so adding or removing items on either object leaves the other unchanged.
        /// SystemCheckTimeTable and SystemCheckProgress are assigned as they are, with no per-item
        /// copy. obj and both of its lists must be non-null, since they are read and enumerated
        /// directly.
        /// </summary>
        protected StatusData(StatusData obj)
        {
            this.IsBusy = obj.IsBusy;
            this.IsReady = obj.IsReady;
            this.IsError = obj.IsError;
            this.KeyLock = obj.KeyLock;
            this.SystemCheckRunState = obj.SystemCheckRunState;
            this.SystemCheckTimeTable = obj.SystemCheckTimeTable;
            this.SystemCheckProgress = obj.SystemCheckProgress;
            this.SystemCheckLastResult = obj.SystemCheckLastResult;
            this.SystemCheckLastDateChecked = obj.SystemCheckLastDateChecked;

            this.ActionStatus = obj.ActionStatus;
            this.CautionStatus = obj.CautionStatus;
            this.AnalysisStatus = obj.AnalysisStatus;
            this.LightStatus = obj.LightStatus;
            this.Event = obj.Event;
            this.RunTime = obj.RunTime;
            this.CellTemperature_Actual = obj.CellTemperature_Actual;
            this.UseTemperatureControl = obj.UseTemperatureControl;
            this.StopTime = obj.StopTime;
            this.CellTemperature = obj.CellTemperature;
            this.Lamp = obj.Lamp;

            this.Acquire3D = obj.Acquire3D;
            this.FromWavelength3D = obj.FromWavelength3D;
            this.ToWavelength3D = obj.ToWavelength3D;
            this.ReferenceSignal = obj.ReferenceSignal;
            this.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            this.Signal2DList = new List<double>();

            foreach (MethodWavelengthSetting2D item in obj.WavelengthSetting2DList)
            {
                this.WavelengthSetting2DList.Add(new MethodWavelengthSetting2D(item));
            }

            foreach (double item in obj.Signal2DList)
            {
                this.Signal2DList.Add(item);
            }

            this.D2LampOperatingTime = obj.D2LampOperatingTime;
            this.WLampOperatingTime = obj.WLampOperatingTime;

            this.FlowCellType = obj.FlowCellType;
            this.FlowCellID = obj.FlowCellID;
            this.FlowCellFunction = obj.FlowCellFunction;
            this.FlowCellOpticalPathLength = obj.FlowCellOpticalPathLength;
            this.FlowCellVolume = obj.FlowCellVolume;
            this.FlowCellInletVolume = obj.FlowCellInletVolume;
            this.FlowCellOutletVolume = obj.FlowCellOutletVolume;

            // The copy always gets a new ErrorDetailData, even when obj.ErrorDetail is null. So a
            // clone of a status whose detail UpdateValues set to null carries an empty detail
            // object instead of null. Only ErrorCode, Port and ModuleType are carried across;
            // SenderComponentID, which UpdateValues sets, keeps whatever the new object's
            // constructor gives it.
            this.ErrorDetail = new ErrorDetailData();

            if (obj.ErrorDetail != null)
            {
                this.ErrorDetail.ErrorCode = obj.ErrorDetail.ErrorCode;
                this.ErrorDetail.Port = obj.ErrorDetail.Port;
                this.ErrorDetail.ModuleType = obj.ErrorDetail.ModuleType;
            }

            this.RunHasBeenStarted = obj.RunHasBeenStarted;
        }

        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }

        #region ICloneable メンバ

        /// <summary>
        /// Builds an independent StatusData with the copy constructor; the result is typed object,
        /// so it needs a cast back to StatusData.
        /// </summary>
        public object Clone()
        {
            return new StatusData(this);
        }

        #endregion
    }
}
