/*
 * Holds one snapshot of PDA detector status and fills it from the device connection. StatusData
 * carries self-check state, raw status codes, times, temperatures, lamp and wavelength settings,
 * per-channel signals, flow cell data and error details. It is XML-serialized under the root
 * CombinedPdaStatus through one serializer shared by all instances. Clone goes through the
 * protected copy constructor, which rebuilds the two lists and ErrorDetail instead of sharing
 * them. StatusParams.UpdateValues overwrites an existing StatusData from an IPdaConnection_BELRARO
 * and converts the scaled integers into the units the properties document.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// 検出器のステータスデータを保持するクラスです。
    /// </summary>
    [Serializable()]
    [XmlRoot("CombinedPdaStatus")]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        #region Xml serialize

        /// <summary>
        /// Shared by every instance; it is set once by the static constructor and exposed read-only
        /// to this assembly through Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        internal static XmlSerializer Serializer { get { return _xmlSerializer; } }
        static StatusData()
        {
            // A static constructor runs once, before any static member is accessed, so Serializer
            // is never read before this assignment.
            _xmlSerializer = new Serializers.StatusData.StatusDataSerializer();
        }
        #endregion


        /// <summary>
        /// セルフチェック実行状態を取得、設定します。
        /// </summary>
        public EnumSystemCheckState SystemCheckRunState { get; set; } 


        /// <summary>
        /// 時系列セルフチェックの時刻テーブルを取得、設定します。
        /// </summary>
        public SystemCheckTimeTable SystemCheckTimeTable { get; set; }


        /// <summary>
        /// セルフチェック経過を取得、設定します。
        /// </summary>
        public SystemCheckProgress SystemCheckProgress { get; set; }


        /// <summary>
        /// セルフチェック最終結果の文字列を取得、設定します。
        /// </summary>
        public string SystemCheckLastResult { get; set; }

        /// <summary>
        /// セルフチェック最終実行日の文字列を取得、設定します。
        /// </summary>
        public string SystemCheckLastDateChecked { get; set; }



        /// <summary>
        /// 装置アクションステータスを取得、設定します。
        /// </summary>
        public int ActionStatus { get; set; }

        /// <summary>
        /// 装置警告ステータスを取得、設定します。
        /// </summary>
        public int CautionStatus { get; set; }

        /// <summary>
        /// 分析アクションステータスを取得、設定します。
        /// </summary>
        public int AnalysisStatus { get; set; }

        /// <summary>
        /// ランプ点灯ステータスを取得、設定します。
        /// </summary>
        public int LightStatus { get; set; }

        /// <summary>
        /// 外部信号入力を取得、設定します。
        /// </summary>
        public int Event { get; set; }
        /// <summary>
        /// 分析時間を取得、設定します。単位[min]
        /// </summary>
        public double RunTime { get; set; }
        /// <summary>
        /// 現在のセル温度を取得、設定します。単位[℃]
        /// </summary>
        public double CellTemperature_Actual { get; set; }
        /// <summary>
        /// 総分析時間を取得、設定します。単位[min]
        /// </summary>
        public double StopTime { get; set; }
        /// <summary>
        /// セル温度コントロール値を取得、設定します。
        /// </summary>
        public double CellTemperature { get; set; }

        /// <summary>
        /// セル温度コントロールを利用するかを取得、設定します。
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// ランプスイッチを取得、設定します。
        /// </summary>
        public int Lamp { get; set; }

        /// <summary>
        /// 3次元スキャン計測の有効を取得、設定します。
        /// </summary>
        public bool Acquire3D { get; set; }
        /// <summary>
        /// 3次元スキャン計測の開始波長を取得、設定します。単位[nm]
        /// </summary>
        public double FromWavelength3D { get; set; }

        /// <summary>
        /// 3次元スキャン計測の終了波長を取得、設定します。単位[nm]
        /// </summary>
        public double ToWavelength3D { get; set; }

        /// <summary>
        /// 2次元スキャン計測の波長設定情報のリストを取得、設定します。
        /// </summary>
        public List<MethodWavelengthSetting2D> WavelengthSetting2DList { get; set; }

        /// <summary>
        /// 各チャンネルのシグナル値のリストを取得、設定します。
        /// </summary>
        public List<double> Signal2DList { get; set; }

        /// <summary>
        /// リファレンスの値を取得、設定します。
        /// </summary>
        public double ReferenceSignal { get; set; }

        /// <summary>
        /// D2ランプ使用時間を表す時間値[h]を取得、設定します。
        /// </summary>
        public int D2LampOperatingTime { get; set; }

        /// <summary>
        /// Wランプ使用時間を表す時間値[h]を取得、設定します。
        /// </summary>
        public int WLampOperatingTime { get; set; }

        /// <summary>
        /// フローセルタイプを取得、設定します。
        /// </summary>
        public string FlowCellType { get; set; }

        /// <summary>
        /// フローセルIDを取得、設定します。
        /// </summary>
        public string FlowCellID { get; set; }

        /// <summary>
        /// フローセルファンクションを取得、設定します。
        /// </summary>
        public int FlowCellFunction { get; set; }

        /// <summary>
        /// フローセルの光学パス長を取得、設定します。単位[mm]
        /// </summary>
        public double FlowCellOpticalPathLength { get; set; }

        /// <summary>
        /// フローセルの容量を取得、設定します。単位[uL]
        /// </summary>
        public double FlowCellVolume { get; set; }

        /// <summary>
        /// フローセルの注入側巻き込み体積を取得、設定します。単位[uL]
        /// </summary>
        public double FlowCellInletVolume { get; set; }

        /// <summary>
        /// フローセルの排出側巻き込み体積を取得、設定します。単位[uL]
        /// </summary>
        public double FlowCellOutletVolume { get; set; }

        /// <summary>
        /// エラー詳細情報を取得、設定します。
        /// </summary>
        public ErrorDetailData ErrorDetail { get; set; }

        /// <summary>
        /// 分析が開始済みかどうかを取得、設定します。
        /// </summary>
        public bool RunHasBeenStarted { get; set; }

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public StatusData()
        {
            // Both lists start empty, but UpdateValues writes Signal2DList at indexes 0–7. Eight
            // entries must therefore be added before it is called, or the List indexer throws
            // ArgumentOutOfRangeException.
            this.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            this.Signal2DList = new List<double>();

            // A fresh instance starts with a non-null ErrorDetail, although UpdateValues later
            // sets it to null when the device reports no error.
            this.ErrorDetail = new ErrorDetailData();



        }
        /// <summary>
        /// 複写コンストラクタ
        /// </summary>
        /// <param name="obj">複写するインスタンス。</param>
        protected StatusData(StatusData obj)
        {
            //カレント
            this.IsBusy = obj.IsBusy;
            // The implicit base call is the parameterless constructor, so base-class flags such as
            // these must be copied explicitly here.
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

            //2Dマルチ波長監視
            this.ReferenceSignal = obj.ReferenceSignal;

            // New lists are built so the copy and the source do not share them. Each wavelength
            // setting is duplicated through its own copy constructor, and the doubles are copied
            // by value.
            this.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            this.Signal2DList = new List<double>();
            foreach (MethodWavelengthSetting2D t in obj.WavelengthSetting2DList)
            {
                this.WavelengthSetting2DList.Add(
                                new MethodWavelengthSetting2D(t));
            }
            foreach (double d in obj.Signal2DList)
            {
                this.Signal2DList.Add(d);
            }

            this.D2LampOperatingTime = obj.D2LampOperatingTime;
            this.WLampOperatingTime = obj.WLampOperatingTime;

            //フローセルの情報
            this.FlowCellType = obj.FlowCellType;
            this.FlowCellID = obj.FlowCellID;
            this.FlowCellFunction = obj.FlowCellFunction;
            this.FlowCellOpticalPathLength = obj.FlowCellOpticalPathLength;
            this.FlowCellVolume = obj.FlowCellVolume;
            this.FlowCellInletVolume = obj.FlowCellInletVolume;
            this.FlowCellOutletVolume = obj.FlowCellOutletVolume;

            // The copy always gets its own ErrorDetail. A null source yields an empty instance;
            // otherwise only ErrorCode, Port and ModuleType are carried over.
            this.ErrorDetail = new ErrorDetailData();
            if (obj.ErrorDetail != null)
            {
                this.ErrorDetail.ErrorCode = obj.ErrorDetail.ErrorCode;
                this.ErrorDetail.Port = obj.ErrorDetail.Port;
                this.ErrorDetail.ModuleType = obj.ErrorDetail.ModuleType;
            }
            this.RunHasBeenStarted = obj.RunHasBeenStarted;
        }
        /// <summary>
        /// このオブジェクトのコピーを生成します。
        /// </summary>
        /// <returns>このオブジェクトのコピー。</returns>
        public object Clone()
        {
            // Always constructs a StatusData through the copy constructor and returns it typed as
            // object.
            return new StatusData(this);
        }

    }
    /// <summary>
    /// Converts the raw values read from a PDA connection into a StatusData and holds no state of
    /// its own.
    /// </summary>
    class StatusParams
    {
        /// <summary>
        /// Empty constructor; no setup is needed before UpdateValues.
        /// </summary>
        public StatusParams()
        {
        }
        /// <summary>
        /// Does nothing, so calling it has no effect on later UpdateValues calls.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Writes into dst in place instead of returning a new object, so any property not assigned
        /// here keeps its previous value. Both arguments are dereferenced and must be non-null.
        /// </summary>
        public void UpdateValues(StatusData dst, IPdaConnection_BELRARO pda)
        {
            // Zero from the method means temperature control is off, and any other value turns it
            // on. The value is stored unscaled, unlike the actual cell temperature below, which is
            // divided by 100.
            int cellTemp = pda.Method.CellTemp;

            if(cellTemp == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl= true;
            }

            dst.CellTemperature = cellTemp;

            // The lamp switch comes from the method settings, not from the live status.
            dst.Lamp = pda.Method.LampSwitch;

  
            dst.ActionStatus = pda.Status.Action;
            dst.CautionStatus = pda.Status.Caution;
            dst.AnalysisStatus = pda.Status.AnalStatus;
            dst.LightStatus = pda.Status.LightStatus;
            // Event and the status codes above pass through unchanged. Below, RetentionTime is in
            // hundredths of a second: 12000 / 100 = 120 s, and 120 / 60 = 2.0 min.
            dst.Event = pda.Status.EventIn;
            //単位:分（小数点以下は60進数の分の小数）
            dst.RunTime = (double)pda.Status.RetentionTime / 100.0 / 60.0;
            //単位:分（小数点以下は60進数の分の小数）
            dst.StopTime = (double)UnitConverter.MSEC2MIN(pda.StopTime * 10);
            // The raw cell temperature is in hundredths of a degree, so 3550 becomes 35.5 ℃.
            dst.CellTemperature_Actual = (double)pda.Status.CellTemp / 100.0;
            // Device channels are numbered 1–8 and stored at indexes 0–7, with a raw 12345
            // becoming 12.345. The lamp hours below use integer division, so a raw 125 becomes 12
            // h and the tenth is dropped.
            for (int i = 0; i < 8; ++i)
            {
                //pda側の戻り値が1000倍に拡大されているのを1倍に戻す。
                dst.Signal2DList[i] = (double)pda.Monitor.Signal(i + 1) / 1000;
            }
            //pda側の戻り値が1000倍に拡大されているのを1倍に戻す。
            dst.ReferenceSignal = (double)pda.Monitor.Reference / 1000;
            //pda側の戻り値が10倍に拡大されているのを1倍に戻す。時間。
            dst.D2LampOperatingTime = pda.Monitor.D2LampOperatingTime / 10;
            //pda側の戻り値が10倍に拡大されているのを1倍に戻す。時間。
            dst.WLampOperatingTime = pda.Monitor.WLampOperatingTime / 10;


            // A new ErrorDetailData is built on every call while the device reports an error,
            // always tagged as PDA on port A. Otherwise ErrorDetail becomes null, so code that
            // reads dst must handle null.
            if (pda.IsError)
            {
                ErrorDetailData err = new ErrorDetailData();
                err.ErrorCode = pda.Status.ErrorCode;
                err.ModuleType = ErrorDetailData.ErrorModuleType.PDA;
                err.SenderComponentID = EnumComponentID.PDA;
                err.Port = EnumModulePort.A;
                dst.ErrorDetail = err;
            }
            else
            {
                dst.ErrorDetail = null;
            }

		}
    }
}
