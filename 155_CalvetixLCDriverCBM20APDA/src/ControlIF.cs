/*
 * ControlIF links the universal-control framework to a PDA detector. The detector is reached
 * through an IPdaConnection and, once SetCbm succeeds, through an ICbmConnection as well. Method
 * data flows toward the device in OnDownloadMethod: the device's current method is read, merged
 * with the downloaded data and written back, then the chromatogram, reference and spectrum buffers
 * are configured and the result is mirrored into _methodData. Device state flows the other way:
 * the connection's MonitorDataReceived event drives UpdateStatusData, which fills _statusData and
 * writes the run-start audit trail on the idle-to-run edge. Trace requests map 1-based trace
 * numbers to 0-based connection buffers, and direct control accepts only the lamp and
 * cell-temperature properties. SetPda has to run before initialization, run and status calls,
 * because those members dereference _pda.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CBM20A.PDA.Properties;
using Calvetix.LCDriver.CBM20A.PDA.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// UC制御インタフェース
    /// </summary>
    [Serializable]
    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, IUCControlUVSpectrumTraces, IUCControlSpectraMonitorTrace, IPdaModule, ICbmModule
    {
        /// <summary>
        /// Separator placed between cell function names in GetCellFunctionString; its characters
        /// are also the set that is trimmed from the end of the joined string.
        /// </summary>
        private static readonly string FunctionDelimiter = ", ";

        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

        /// <summary>
        /// 構成リソース
        /// </summary>
        private ConfigResources _configResources;

        /// <summary>
        /// メソッドリソース
        /// </summary>
        private MethodResources _methodResources;

        /// <summary>
        /// ステータスリソース
        /// </summary>
        private StatusResources _statusResources;

        /// <summary>
        /// トレースデータ情報
        /// </summary>
        private TraceRunInfo _traceInfo;

        /// <summary>
        /// PDA接続インスタンス
        /// </summary>
        protected IPdaConnection _pda = null;

        /// <summary>
        /// PDAパラメータ
        /// </summary>
        private MethodParams _methodParams;

        /// <summary>
        /// PDAパラメータ
        /// </summary>
        private StatusParams _statusParams;

        /// <summary>
        /// プレビラン
        /// </summary>
        private bool _previewRun = false;

        /// <summary>
        /// リソース要求ハンドラ
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;

        /// <summary>
        /// アクション要求ハンドラ
        /// </summary>
        private ActionRequestHandler _actionRequestHandler;

        /// <summary>
        /// 接続番号
        /// </summary>
        private int _cnfNo;

        /// <summary>
        /// 接続インスタンス
        /// </summary>
        internal IPdaConnection PdaConnection { get { return this._pda; } }

        /// <summary>
        /// メソッドの取り込みストップタイム
        /// </summary>
        private double AcquisitionStopTime
        {
            get
            {
                // Uses the method's own stop time only when UseAcquisitionStopTime is set, and
                // otherwise the system stop time from the base class; SetupMonitorTrace sizes its
                // buffers from this value.
                return (this._methodData.UseAcquisitionStopTime ? this._methodData.AcquisitionStopTime : base.SystemStopTime);
            }
        }
        #region IUCControlUVSpectrumTraces メンバ
        /// <summary>
        /// スペクトルトレースデータ取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <param name="UVSpectraArray">スペクトラル配列</param>
        /// <param name="traceDataInfo">トレースのデータ付属情報</param>
        /// <exception cref="ArgumentException">
        /// 不正な引数が渡された
        /// </exception>
        public void GetUVSpectrumRunTraceData(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCUVSpectra[] UVSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // 引数チェック
            if (traceNumber <= 0 || this.NumSpectrumTraces < traceNumber)
            {
                // Valid trace numbers run from 1 to NumSpectrumTraces; 0, negative numbers and
                // larger numbers are rejected before any buffer is touched.
                throw ExceptionHelper.CreateArgumentException(true);
            }


            // 応答データクリア
            UVSpectraArray = null;

            // データ付属情報
            traceDataInfo = DataFactory.CreateUVSpectrumTraceDataInfo();
            // Filled by GetSpectrumTraceData and copied onto the info object below; for a trace
            // that is not acquired it comes back true, with an empty array.
            bool endOfData;

            // スペクトラルデータ取得
            this.GetSpectrumTraceData(traceNumber, out UVSpectraArray, out endOfData);

            traceDataInfo.EndOfData = endOfData;
        }

        /// <summary>
        /// スペクトルトレースデータ開始オフセット時間取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <param name="offSetTime">開始オフセット時間（ｍｓ）</param>
        /// <exception cref="ArgumentException">
        /// 不正な引数が渡された
        /// </exception>
        public void GetUVSpectrumRunTraceDataStartOffset(int traceNumber, out double offSetTime)
        {
            // 引数チェック
            if (traceNumber <= 0 || this.NumChromTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // スペクトラルデータ開始オフセット取得
            offSetTime = this.GetSpectrumTraceDataStartOffset(traceNumber);
        }
        #endregion IUCControlUVSpectrumTraces メンバ

        #region IUCControlSpectraMonitorTrace メンバ
        /// <summary>
        /// スペクトルトレースモニタデータ取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <param name="signalInfo">トレースのデータ付属情報</param>
        /// <param name="data">スペクトルモニタデータ</param>
        public void GetSpectraMonitorTraceData(int traceNumber, out IUCMonitorTraceDataInfo signalInfo, out IUCMonitoringSpectra[] data)
        {
            // 引数チェック
            if (traceNumber <= 0 || this.NumSpectrumMonitorTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // The info object is taken from _traceInfo at index traceNumber - 1, so trace 1 reads
            // element 0; its ContainsStart and StartIndex are then set from the monitor buffer
            // read below.
            signalInfo = this.GetSpectraMonitorTraceDataInfo(traceNumber);

            // スペクトラルモニタデータ取得
            bool containsStart;
            int startIndex;
            // Resolves to the private four-argument overload, which reads the monitor buffer and
            // converts each spectrum it holds.
            this.GetSpectraMonitorTraceData(traceNumber, out data, out containsStart, out startIndex);

            signalInfo.ContainsStart = containsStart;
            signalInfo.StartIndex = startIndex;
        }

        /// <summary>
        /// スペクトルトレースモニタデータ情報取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <returns>トレースモニタ情報</returns>
        private IUCMonitorTraceDataInfo GetSpectraMonitorTraceDataInfo(int traceNumber) { return this._traceInfo.SpectrumMonitorTraceDataInfo[traceNumber - 1]; }

        /// <summary>
        /// スペクトルトレースモニタデータ取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <param name="spectraArray">スペクトル配列</param>
        /// <param name="containsStart">スタート位置含む場合 true</param>
        /// <param name="startIndex">GetSpectrumMonitorTraceDataで取得したモニタリングデータの配列のStart位置のインデックス</param>
        private void GetSpectraMonitorTraceData(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCMonitoringSpectra[] spectraArray, out bool containsStart, out int startIndex)
        {
            // The wavelength range comes from the acquisition spectrum buffer with the same index,
            // not from the monitor buffer, so every monitoring spectrum carries the start, end and
            // step set up for that buffer.
            ISpectrumTraceDataBuffer dataBuffer = this._pda.GetSpectrumDataBuffer(this.GetSpectrumDataBufferIndex(traceNumber));
            double start = dataBuffer.WavelengthStart;
            double end = dataBuffer.WavelengthTo;
            double span = dataBuffer.WavelengthStep;

            List<ISpectrumData> dataList;
            // The monitor buffer fills dataList and reports whether its contents include the run
            // start and at which index the start sits.
            this._pda.GetSpectrumMonitorDataBuffer(this.GetSpectrumMonitorTraceIndex(traceNumber)).GetTraceData(out dataList, out containsStart, out startIndex);

            List<IUCMonitoringSpectra> specList = new List<IUCMonitoringSpectra>();
            foreach (ISpectrumData spec in dataList)
            {
                IUCMonitoringUVSpectra uvSpec = DataFactory.CreateMonitoringUVSpectra();
                uvSpec.SpectrumWavelengthStart = start;
                uvSpec.SpectrumWavelengthTo = end;
                uvSpec.SpectrumWavelengthStep = span;
                // Monitor spectra carry their time in seconds, so a raw Time of 1500 becomes 1.5;
                // the acquisition spectra in GetSpectrumTraceData keep milliseconds instead.
                uvSpec.Time = spec.Time / 1000.0;       // ミリ秒 -> 秒
                uvSpec.DataStream = spec.Data;

                specList.Add(uvSpec);
            }

            // An empty dataList yields an empty array rather than null.
            spectraArray = specList.ToArray();
        }
        #endregion IUCControlSpectraMonitorTrace メンバ

        /// <summary>
        /// PDA接続インスタンス設定
        /// </summary>
        /// <param name="pda">設定するインスタンス</param>
        public void SetPda(IPdaConnection pda)
        {
            // Delegates to the virtual OnSetPda, so a derived class can override how a new
            // connection is wired.
            this.OnSetPda(pda);
        }

        /// <summary>
        /// PDA接続インスタンス設定
        /// </summary>
        /// <param name="pda">設定するインスタンス</param>
        protected virtual void OnSetPda(IPdaConnection pda)
        {
            // 設定済みの場合
            if (this._pda != null)
            {
                // イベントハンドラ解除
                this._pda.CommErrorEvent -= OnPdaCommError;
                // Unhooking from the previous connection first keeps its later comm-error and
                // monitor events from reaching this instance after the connection is replaced.
                this._pda.MonitorDataReceived -= UpdateStatusData;
            }

            //pda の設定
            this._pda = pda;

            // イベントハンドラ登録
            this._pda.CommErrorEvent += OnPdaCommError;
            // From here on, each monitor update on the new connection runs UpdateStatusData and
            // each comm error runs OnPdaCommError.
            this._pda.MonitorDataReceived += UpdateStatusData;

            // _cbm にPDAの設定情報引き渡し
            if (this._cbm != null)
            {
                // Only a CBM connection already attached by SetCbm is given the PDA; SetCbm itself
                // does not pass _pda on, so the call order decides whether the CBM gets it.
                this._cbm.SetPda(this._pda);
            }

            // システムチェックパラメータ取得
            SetSystemCheckParameters();
        }

        #region IPdaModule メンバ

        /// <summary>
        /// CBMアドレス
        /// </summary>
        public string Address
        {
            get
            {
                // Both the configuration and its ConnectionInfo can be absent before configuration
                // is set, and in that case null is returned rather than an exception.
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Address;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// CBMサブアドレス
        /// </summary>
        public string SubAddress
        {
            get
            {
                // Same null guard as Address, returning the sub-address.
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.SubAddress;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// CBM接続方法
        /// </summary>
        public string ConnectionType
        {
            get
            {
                // Same null guard, returning the connection type string.
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Type;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// デモモードチェック
        /// </summary>
        public bool DemoMode
        {
            get
            {
                // Without configuration the detector counts as not in demo mode, so
                // CanDownloadMethod does not take its demo shortcut.
                if (this._configData == null)
                {
                    return false;
                }
                else
                {
                    return this._configData.DemoMode;
                }
            }
        }

        /// <summary>
        /// モデルタイプ
        /// </summary>
        public EnumPDAType Model
        {
            get
            {
                if (this._configData == null)
                {
                    // SPDM30A is the model reported while no configuration has been set.
                    return EnumPDAType.SPDM30A;
                }
                else
                {
                    return this._configData.Model;
                }
            }
        }

        /// <summary>
        /// CBM接続インスタンス設定
        /// </summary>
        /// <param name="cbm">設定するインスタンス</param>
        void ICbmModule.SetCbm(ICbmConnection cbm)
        {
            // ユニットIDを更新する
            this._cnfNo = cbm.ConnectModule(EnumComponentID.PDA, 0, new string[] { this._configData.UnitID });

            // 接続の確認
            if (this._cnfNo < 0)
            {
                // ConnectModule signals failure with a negative number; the exception is raised
                // before _cbm is stored, so a failed call leaves any earlier CBM connection and
                // _cnfNo's negative value in place.
                string strMessage = CommonData.Resources.MessageString.IllegalConfig;

                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, strMessage, true);
            }

            // Stored only after a successful connect; OnDownloadMethod later reads
            // EnableOverlapInjection from it, and OnSetPda hands it the PDA.
            this._cbm = cbm;
        }
        /// <summary>
        /// Stays null until SetCbm succeeds; the code that reads it checks for null first, and
        /// Dispose clears it.
        /// </summary>
        private ICbmConnection _cbm = null;

        bool ICbmModule.IsSyscon
        {
            // Always false for this module.
            get { return false; }
        }
        /// <summary>
        /// The explicit ICbmModule members repeat the IPdaModule logic, so both interfaces report
        /// the same address, sub-address, connection type and demo flag, with the same null
        /// fallbacks.
        /// </summary>
        string ICbmModule.Address
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Address;
                }
                else
                {
                    return null;
                }
            }
        }
        string ICbmModule.SubAddress
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.SubAddress;
                }
                else
                {
                    return null;
                }
            }
        }
        string ICbmModule.ConnectionType
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Type;
                }
                else
                {
                    return null;
                }
            }
        }
        bool ICbmModule.DemoMode
        {
            get
            {
                if (this._configData == null)
                {
                    return false;
                }
                else
                {
                    return this._configData.DemoMode;
                }
            }
        }
        #endregion IPdaModule メンバ

        /// <summary>
        /// ライブラリ初期化処理
        /// </summary>
        protected override void OnInitializeDevice()
        {
            // Signal2DList is replaced with a list of eight zero values each time the device is
            // initialized.
            this._statusData.Signal2DList = new List<double>(new double[8]);

            //メソッドデータをコックピット上で表示するスレッドに送る
            this.UploadMethodData();

            // Buffers are set up from _methodData, so this step runs after UploadMethodData has
            // refreshed it and before OnMethodDataChanged passes the method on to the resources
            // and trace info.
            this.SetupMonitorTrace();

            // メソッド更新
            this.OnMethodDataChanged();
        }

        /// <summary>
        /// 構成データの検証
        /// </summary>
        /// <param name="configData">構成データ</param>
        /// <returns>検証結果</returns>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            // チェック内容を拡張したい場合はここを変更する
            return configData.HasDeviceConfig;
        }

        /// <summary>
        /// 構成データ設定
        /// </summary>
        /// <param name="data">構成データ</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // The configuration property description is reloaded only when it has never been
            // loaded or when the model differs; a repeated call with the same model skips the
            // reload.
            if (this._configManager.DescriptionLoaded == false || data.Model != this._configManager.Model)
            {
                this._configManager.Model = data.Model;
                this._configManager.LoadPropertyDescription();
            }

            // Both parameter objects are reset on every configuration set, whatever the model.
            this._methodParams.Initialize();
            this._statusParams.Initialize();
        }

        /// <summary>
        /// 構成データ変更時処理
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            this._configResources.DataSource = this._configData;

            // プロパティマネージャ更新
            this._methodManager.Model = this._configData.Model;
            // The model and installed-option flags must be set on the managers before their
            // LoadPropertyDescription calls below, so that the property lists follow the new
            // configuration.
            this._methodManager.CellTemperatureControlInstalled = this._configData.Attribute_CellTemperatureControlInstalled;
            this._methodManager.UVCutFilterInstalled = this._configData.Attribute_UVCutFilterInstalled;
            this._methodManager.IsStandAlone = this._configData.IsStandAlone;
            this._methodManager.LoadPropertyDescription();
            this._statusManager.Model = this._configData.Model;
            this._statusManager.IsStandAlone = this._configData.IsStandAlone;
            this._statusManager.LoadPropertyDescription();
            // TraceRunInfo is given the configuration and told that it changed; the trace counts
            // exposed further down come from it.
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();
        }

        /// <summary>
        /// メソッドデータ変更時処理
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            this._methodResources.DataSource = this._methodData;

            this._methodManager.UpdatePropertyDescription();

            // Trace info is refreshed from the method too, so trace counts and acquire flags
            // follow the current method.
            this._traceInfo.Method = this._methodData;
            this._traceInfo.NotifyMethodChange();
        }

        /// <summary>
        /// メソッドプロパティ変更通知時処理
        /// </summary>
        /// <param name="id">変更があったプロパティID</param>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            // Only the changed property's description is updated, not the whole set as in
            // OnMethodDataChanged.
            this._methodManager.UpdatePropertyDescription(id);
        }

        /// <summary>
        /// メソッドダウンロード可能チェック
        /// </summary>
        /// <returns>本メソッドを使用するかどうか</returns>
        protected override bool CanDownloadMethod()
        {
            // Demo mode skips the base class check entirely and always allows the download.
            if (this.DemoMode)
            {
                return true;
            }
            return base.CanDownloadMethod(); // チェック内容を変更したい場合こちらの処理を修正する
        }

        /// <summary>
        /// メソッドダウンロード処理
        /// </summary>
        /// <param name="data">メソッドデータ</param>
        /// <param name="newMethod">メソッドが新規作成されたかどうか</param>
        /// <returns>本メソッドを使用するかどうか</returns>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // オーバーラップインジェクションモードの場合はメソッドを更新しないようにする
            if ((_cbm != null) && (_cbm.EnableOverlapInjection) && (!newMethod))
            {
                // With overlap injection active, only a newly created method is downloaded; an
                // existing one returns false, and neither the device nor _methodData is changed.
                return false;
            }

            // The M20A and BELRARO connections take different method types, so M20A gets its own copy
            // of this sequence. Any change to the steps below has to be made in
            // OnDownloadMethod_M20A as well.
            if (this._configData.Model == EnumPDAType.SPDM20A)
            {
                return this.OnDownloadMethod_M20A(data, newMethod);
            }

            // Every model other than M20A is assumed to be an BELRARO connection. If _pda is some
            // other type, con is null and GetMethod throws.
            var con = this._pda as IPdaConnection_BELRARO;
            // The device's current method is read first, and GetPdaMethod then updates it from
            // data through the ref parameter before it is written back.
            PdaMethod_BELRARO method = con.GetMethod();
            _methodParams.GetPdaMethod(data, ref method);

            // Only the method's own stop time goes into the device method; when the method has
            // none, -1 is sent, and the system stop time is not written here.
            if (data.UseAcquisitionStopTime)
                method.StopTime = UnitConverter.MIN2MSEC(data.AcquisitionStopTime) / 10;
            else
                method.StopTime = -1;

            // The same method object is written to the device here and passed to SetPdaMethod at
            // the end to copy its values back.
            con.SetMethod(method);

            // Buffers are sized with the effective stop time: a method without its own stop time
            // uses base.SystemStopTime instead, and MIN2CMIN converts the chosen value to the
            // integer the buffering calls take.
            int stopTimeCMin = UnitConverter.MIN2CMIN(data.UseAcquisitionStopTime ? data.AcquisitionStopTime : base.SystemStopTime);

            // Every one of the Max2DChannel channels is configured on each download, so a channel
            // switched off in the method has its buffering disabled rather than left as it was.
            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                MethodWavelengthSetting2D wavelengthSetting2D = data.WavelengthSetting2DList[i];

                if (wavelengthSetting2D.Acquire)
                {
                    IPdaMultiChromatogram multiChrom = null;

                    // A chromatogram type outside these three cases leaves multiChrom null, and
                    // that null is what SetMultiChromatogram receives.
                    switch (wavelengthSetting2D.ChromatogramType)
                    {
                        case MethodData.EnumChromatogramType.Absorbance:
                            // The casts drop any fractional part, so a wavelength of 254.9 is sent
                            // as 254.
                            multiChrom = PDAMultiChromatogram.CreateAbsorbance((int)wavelengthSetting2D.Wavelength, (int)wavelengthSetting2D.Bandwidth, wavelengthSetting2D.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.Average:
                            multiChrom = PDAMultiChromatogram.CreateAverage((int)wavelengthSetting2D.FromWavelength, (int)wavelengthSetting2D.ToWavelength, wavelengthSetting2D.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.MaxPlot:
                            multiChrom = PDAMultiChromatogram.CreateMaxPlot((int)wavelengthSetting2D.FromWavelength, (int)wavelengthSetting2D.ToWavelength, (int)wavelengthSetting2D.Bandwidth, wavelengthSetting2D.UseReference);
                            break;
                    }

                    // For each acquired channel the chromatogram definition is set first, then
                    // acquisition buffering, then monitor buffering, all on the same index.
                    _pda.SetMultiChromatogram(i, multiChrom);
                    _pda.SetupBuffering(i, true, data.SamplingRate, stopTimeCMin);
                    _pda.SetupMonitorBuffering(i, true);
                }
                else
                {
                    // A disabled channel still gets SetupBuffering with the sampling rate and stop
                    // time, only with the enable flag false.
                    _pda.SetupBuffering(i, false, data.SamplingRate, stopTimeCMin);
                    _pda.SetupMonitorBuffering(i, false);
                }
            }

            // The reference chromatogram is always defined at ADBufPDA.INDEX_REFERENCE; only its
            // buffering follows OutputReferenceChannel.
            IPdaMultiChromatogram refer = PDAMultiChromatogram.CreateReference((int)data.ReferenceWavelength, (int)data.ReferenceBandwidth);
            _pda.SetMultiChromatogram(ADBufPDA.INDEX_REFERENCE, refer);
            _pda.SetupBuffering(ADBufPDA.INDEX_REFERENCE, data.OutputReferenceChannel, data.SamplingRate, stopTimeCMin);
            _pda.SetupMonitorBuffering(ADBufPDA.INDEX_REFERENCE, data.OutputReferenceChannel);

            // The 3D spectrum uses buffer index 0 alone, which is the buffer
            // GetSpectrumDataBufferIndex maps trace 1 to.
            _pda.SetupSpectrumBuffering(0, data.Acquire3D, data.SamplingRate, stopTimeCMin, data.FromWavelength3D, data.ToWavelength3D, data.Step);
            _pda.SetupSpectrumMonitorBuffering(0, data.Acquire3D, data.FromWavelength3D, data.ToWavelength3D, data.Step);

            // Values held by the device method are copied back into _methodData, after which the
            // fields listed below are copied from data directly.
            _methodParams.SetPdaMethod(this._methodData, method);

            _methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            _methodData.AcquisitionStopTime = data.AcquisitionStopTime;

            _methodData.WavelengthSetting2DList = data.WavelengthSetting2DList;

            _methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _methodData.TimeConstant_NoFilter = data.TimeConstant_NoFilter;
            _methodData.TimeConstantMode = data.TimeConstantMode;

            _methodData.Acquire3D = data.Acquire3D;
            _methodData.FromWavelength3D = data.FromWavelength3D;
            _methodData.ToWavelength3D = data.ToWavelength3D;
            _methodData.Step = data.Step;

            _methodData.ReferenceWavelength = data.ReferenceWavelength;
            _methodData.ReferenceBandwidth = data.ReferenceBandwidth;
            _methodData.OutputReferenceChannel = data.OutputReferenceChannel;

            return true; // 当メソッド以降、メソッドダウンロード用メソッドを呼ばせない場合は false にする
        }
        
         /// <summary>
        /// メソッドダウンロード処理
        /// </summary>
        /// <param name="data">メソッドデータ</param>
        /// <param name="newMethod">メソッドが新規作成されたかどうか</param>
        /// <returns>本メソッドを使用するかどうか</returns>
        private bool OnDownloadMethod_M20A(MethodData data, bool newMethod)
        {
            // Reached only from OnDownloadMethod, after the overlap-injection check and only when
            // the model is SPDM20A; it uses the M20A connection and method types.
            var con = this._pda as IPdaConnection_M20A;
            PdaMethod_M20A method = con.GetMethod();
            _methodParams.GetPdaMethod(data, ref method);

            // The units are the same as on the BELRARO path: 10 ms steps, with -1 meaning no
            // acquisition stop time.
            if (data.UseAcquisitionStopTime)
                method.StopTime = UnitConverter.MIN2MSEC(data.AcquisitionStopTime) / 10;
            else
                method.StopTime = -1;

            con.SetMethod(method);

            // Same effective stop time as the other path: the method's own value when
            // UseAcquisitionStopTime is set, otherwise the system stop time.
            int stopTimeCMin = UnitConverter.MIN2CMIN(data.UseAcquisitionStopTime ? data.AcquisitionStopTime : base.SystemStopTime);

            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                MethodWavelengthSetting2D wavelengthSetting2D = data.WavelengthSetting2DList[i];

                if (wavelengthSetting2D.Acquire)
                {
                    IPdaMultiChromatogram multiChrom = null;

                    // A chromatogram type outside these three cases leaves multiChrom null here
                    // too.
                    switch (wavelengthSetting2D.ChromatogramType)
                    {
                        case MethodData.EnumChromatogramType.Absorbance:
                            multiChrom = PDAMultiChromatogram.CreateAbsorbance((int)wavelengthSetting2D.Wavelength, (int)wavelengthSetting2D.Bandwidth, wavelengthSetting2D.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.Average:
                            multiChrom = PDAMultiChromatogram.CreateAverage((int)wavelengthSetting2D.FromWavelength, (int)wavelengthSetting2D.ToWavelength, wavelengthSetting2D.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.MaxPlot:
                            multiChrom = PDAMultiChromatogram.CreateMaxPlot((int)wavelengthSetting2D.FromWavelength, (int)wavelengthSetting2D.ToWavelength, (int)wavelengthSetting2D.Bandwidth, wavelengthSetting2D.UseReference);
                            break;
                    }

                    // Per channel the order is chromatogram, buffering, then monitor buffering,
                    // matching the other path.
                    _pda.SetMultiChromatogram(i, multiChrom);
                    _pda.SetupBuffering(i, true, data.SamplingRate, stopTimeCMin);
                    _pda.SetupMonitorBuffering(i, true);
                }
                else
                {
                    _pda.SetupBuffering(i, false, data.SamplingRate, stopTimeCMin);
                    _pda.SetupMonitorBuffering(i, false);
                }
            }

            // Reference and 3D buffers are set up exactly as in OnDownloadMethod.
            IPdaMultiChromatogram refer = PDAMultiChromatogram.CreateReference((int)data.ReferenceWavelength, (int)data.ReferenceBandwidth);
            _pda.SetMultiChromatogram(ADBufPDA.INDEX_REFERENCE, refer);
            _pda.SetupBuffering(ADBufPDA.INDEX_REFERENCE, data.OutputReferenceChannel, data.SamplingRate, stopTimeCMin);
            _pda.SetupMonitorBuffering(ADBufPDA.INDEX_REFERENCE, data.OutputReferenceChannel);

            _pda.SetupSpectrumBuffering(0, data.Acquire3D, data.SamplingRate, stopTimeCMin, data.FromWavelength3D, data.ToWavelength3D, data.Step);
            _pda.SetupSpectrumMonitorBuffering(0, data.Acquire3D, data.FromWavelength3D, data.ToWavelength3D, data.Step);

            // After the copy-back, the same set of fields is taken from data as on the other path,
            // so both models leave _methodData in the same shape.
            _methodParams.SetPdaMethod(this._methodData, method);

            _methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            _methodData.AcquisitionStopTime = data.AcquisitionStopTime;

            _methodData.WavelengthSetting2DList = data.WavelengthSetting2DList;

            _methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _methodData.TimeConstant_NoFilter = data.TimeConstant_NoFilter;
            _methodData.TimeConstantMode = data.TimeConstantMode;

            _methodData.Acquire3D = data.Acquire3D;
            _methodData.FromWavelength3D = data.FromWavelength3D;
            _methodData.ToWavelength3D = data.ToWavelength3D;
            _methodData.Step = data.Step;

            _methodData.ReferenceWavelength = data.ReferenceWavelength;
            _methodData.ReferenceBandwidth = data.ReferenceBandwidth;
            _methodData.OutputReferenceChannel = data.OutputReferenceChannel;

            return true; // 当メソッド以降、メソッドダウンロード用メソッドを呼ばせない場合は false にする
        }

        /// <summary>
        /// 分析処理終了時処理
        /// </summary>
        /// <remarks>
        /// 分析処理後、待機処理を挟まずに次の分析を開始できる場合には優先して呼ばれる。
        /// 次の分析開始前に必要な処理を遅延させずに実行できる。
        /// ここで行える処理に限りがあります。
        /// </remarks>
        protected override void OnEndAcquisition()
        {
            // The connection is told that acquisition finished before any key-lock change.
            this._pda.AcquisitionIsComplete();

            // 測定終了時にキーロック解除
            // （1次シーケンス中はキーロック解除しない）
            if (!base.SequenceRunning)
            {
                // During a sequence the lock stays on; OnEndSequenceRun releases it when the
                // sequence ends.
                this._pda.KeyLock = false;
            }
        }
        
        /// <summary>
        /// ラン前の処理
        /// </summary>
        /// <param name="flags">ラン前フラグ</param>
        protected override void PrepareRun(IUCInitializeDeviceFlags flags)
        {
            // The preview flag is kept for PrepareInjection, which skips the key lock for a
            // preview, and for OnReadyForRun, which passes it to Standby.
            this._previewRun = flags.Preview;
            // InitializeForRun is called on every run, preview or not.
            this._pda.InitializeForRun();
        }

        /// <summary>
        /// 分析実行直前の処理
        /// </summary>
        protected override void PrepareInjection()
        {
            // シーケンス実行中、プレビューラン中はキーロックをかけない
            if (!base.SequenceRunning && !this._previewRun)
            {
                // ５－２　分析開始時に機器本体を自動的にキーロック状態にする。
                this._pda.KeyLock = true;
            }
        }
        
        /// <summary>
        /// 待機状態かどうか
        /// </summary>
        protected override bool IsWaitingStatus()
        {
            // Mirrors the connection's IsWaitingStatus flag directly.
            if (this._pda.IsWaitingStatus)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ラン開始時の処理
        /// </summary>
        protected override void OnStartRun() { }
        
        /// <summary>
        /// ラン開始可能処理
        /// </summary>
        protected override void OnReadyForRun()
        {
            this._pda.Standby(this._previewRun);
            // Cleared here and set again by OnEnterRunState when UpdateStatusData sees the run
            // state change from idle to run.
            this._statusData.RunHasBeenStarted = false;
        }
        #region トレース関連処理

        /// <summary>
        /// クロマトデータトレース数
        /// </summary>
        protected override int NumChromTraces
        {
            get
            {
                // Counts come from TraceRunInfo, which is refreshed on configuration and method
                // changes.
                return this._traceInfo.NumChromTraces;
            }
        }

        /// <summary>
        /// 補助データトレース数
        /// </summary>
        protected override int NumAuxTraces
        {
            get
            {
                return this._traceInfo.NumAuxTraces;
            }
        }

        /// <summary>
        /// クロマトデータトレース取得
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="time">時間データ</param>
        /// <param name="chromData">クロマトデータ</param>
        /// <param name="endOfData">終端かどうか</param>
        protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
        {
            // A trace whose acquire flag is off returns empty arrays with endOfData true at once,
            // without touching any device buffer.
            if (this._traceInfo.GetChromTraceAcquire(traceNumber))
            {
                // Trace 1 reads data buffer 0 through GetDataBufferIndex.
                this._pda.GetDataBuffer(GetDataBufferIndex(traceNumber)).GetTraceData(out time, out chromData, out endOfData);
            }
            else
            {
                time = new double[0];
                chromData = new double[0];
                endOfData = true;
            }
        }

        /// <summary>
        /// クロマトデータトレース取得
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <returns>開始オフセット時間(ms)</returns>
        protected override double GetChromTraceDataStartOffset(int traceNumber)
        {
            // The offset stays 0 ms for a trace that is not acquired.
            double result = 0;

            if (this._traceInfo.GetChromTraceAcquire(traceNumber))
            {
                result = this._pda.GetDataBuffer(GetDataBufferIndex(traceNumber)).StartOffset;
            }

            return result;
        }

        /// <summary>
        /// トレース番号からデータバッファのインデックスを取得
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <returns>データバッファのインデックス</returns>
        private int GetDataBufferIndex(int traceNumber) { return traceNumber - 1; }


        /// <summary>
        /// スペクトルトレース数
        /// </summary>
        private int NumSpectrumTraces { get { return this._traceInfo.NumSpectrumTraces; } }

        /// <summary>
        /// スペクトルトレースデータ取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <param name="spectraArray">スペクトル配列</param>
        /// <param name="endOfData">終端かどうか</param>
        private void GetSpectrumTraceData(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCUVSpectra[] spectraArray, out bool endOfData)
        {
            // As in GetChromTraceData, a trace that is not acquired yields an empty array with
            // endOfData true.
            if (this._traceInfo.GetSpectrumTraceAcquire(traceNumber))
            {
                // The wavelength range is read once from the buffer and stamped onto every
                // spectrum returned.
                ISpectrumTraceDataBuffer dataBuffer = this._pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber));
                double start = dataBuffer.WavelengthStart;
                double end = dataBuffer.WavelengthTo;
                double span = dataBuffer.WavelengthStep;

                List<ISpectrumData> dataList;
                // The buffer is fetched again by the same index to read its spectra and its
                // end-of-data flag.
                this._pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber)).GetTraceData(out dataList, out endOfData);

                List<IUCUVSpectra> specList = new List<IUCUVSpectra>();
                foreach (ISpectrumData spec in dataList)
                {
                    IUCUVSpectra uvSpec = DataFactory.CreateUVSpectra();
                    uvSpec.SpectrumWavelengthStart = start;
                    uvSpec.SpectrumWavelengthTo = end;
                    uvSpec.SpectrumWavelengthStep = span;
                    // Acquisition spectra keep the raw Time as milliseconds since the run start,
                    // unlike the monitor spectra, which are converted to seconds.
                    uvSpec.MillisecondsSinceStartOfRun = (double)spec.Time;
                    uvSpec.DataStream = spec.Data;

                    specList.Add(uvSpec);
                }

                spectraArray = specList.ToArray();
            }
            else
            {
                // An empty array, not null, is returned for a trace that is not acquired.
                spectraArray = new Calvetix.UniversalControl.DataInterfaces.IUCUVSpectra[0];
                endOfData = true;
            }
        }

        /// <summary>
        /// スペクトルトレースデータ開始オフセット時間取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <returns>開始オフセット時間(ms)</returns>
        private double GetSpectrumTraceDataStartOffset(int traceNumber)
        {
            // 0 is returned when the spectrum trace is not acquired.
            double result = 0;

            if (this._traceInfo.GetSpectrumTraceAcquire(traceNumber))
            {
                result = this._pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber)).StartOffset;
            }

            return result;
        }

        /// <summary>
        /// トレース番号からデータバッファのインデックスを取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <returns>データバッファのインデックス</returns>
        private int GetSpectrumDataBufferIndex(int traceNumber) { return traceNumber - 1; }


        /// <summary>
        /// スペクトルトレースモニターデータ数
        /// </summary>
        private int NumSpectrumMonitorTraces { get { return this._traceInfo.NumSpectrumMonitorTraces; } }

        /// <summary>
        /// スペクトルモニタデータのトレース番号からスペクトルモニタデータバッファのインデックスを取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <returns>データバッファのインデックス</returns>
        private int GetSpectrumMonitorTraceIndex(int traceNumber) { return traceNumber - 1; }

        /// <summary>
        /// モニタデータのトレース数
        /// </summary>
        protected override int NumMonitorTraces
        {
            get
            {
                return this._traceInfo.NumMonitorTraces;
            }
        }

        /// <summary>
        /// モニタトレースのデータ情報を取得する
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <returns>モニタデータ情報</returns>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Monitor trace info is indexed from 0, so trace 1 reads element 0.
            return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// モニタトレースデータを取得する
        /// </summary>
        /// <param name="traceNumber">モニタデータトレース番号</param>
        /// <param name="time">配列内の時間(x)、単位はsec</param>
        /// <param name="monitorData">保持しているモニタデータ(y)</param>
        /// <param name="containsStart">スタート位置含む場合 true</param>
        /// <param name="startIndex">スタートのインデックス</param>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            // Reads the monitor buffer at index traceNumber - 1 and passes its four outputs
            // straight through.
            this._pda.GetMonitorDataBuffer(this.GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// モニタデータのトレース番号からモニタデータバッファのインデックスを取得
        /// </summary>
        /// <param name="traceNumber">トレース番号（1～）</param>
        /// <returns>データバッファのインデックス</returns>
        private int GetMonitorTraceIndex(int traceNumber) { return traceNumber - 1; }

        #endregion

        /// <summary>
        /// システムストップ時間が変更された際の処理
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // The converted system stop time picks the branch; for example, a value that converts
            // to 0 sends LC_Constant.DEFAULT_SYSTEMSTOPTIME to TraceRunInfo and -1 to the device.
            int stopTimeCMin = UnitConverter.MIN2CMIN(this.SystemStopTime);

            if (stopTimeCMin < 1)
            {
                // システムストップで1分より小さい時間がセットされていたら最大値に変更
                this._traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                this._pda.StopTime = -1;
            }
            else
            {
                // システムストップ時間を1/100（1/100以下切り捨て）にし変換結果をメソッドパラメータとして渡す
                this._traceInfo.StopTime = UnitConverter.CMIN2MIN(stopTimeCMin);
                // The device stop time is the converted value times 60, so 250 becomes 15000,
                // while TraceRunInfo gets that value converted back with CMIN2MIN.
                this._pda.StopTime = stopTimeCMin * 60;
            }
        }

        /// <summary>
        /// 一次シーケンス用初期化実処理
        /// </summary>
        protected override void InitializeForPreSequencePhase()
        {
            // Entering the pre-sequence phase locks the keys and flags the sequence on the device;
            // OnEndSequenceRun reverses both.
            this._pda.KeyLock = true;
            this._pda.SequenceRunning = true;
        }

        /// <summary>
        /// 二次シーケンス用初期化実処理
        /// </summary>
        /// <returns>初期化完了の場合 true</returns>
        protected override bool IsInitializedForPostSequencePhase()
        {
            // デバイスが動いていなければ初期化完了
            if (this._pda.IsBusy == false)
            {
                // Reports done once IsBusy is false; while the device is busy it returns false.
                return true;
            }

            return false;
        }

        /// <summary>
        /// シーケンス終了時実処理
        /// </summary>
        protected override void OnEndSequenceRun()
        {
            this._pda.KeyLock = false;
            this._pda.SequenceRunning = false;
        }

        #region リソース取得
        /// <summary>
        /// リソース取得
        /// </summary>
        /// <param name="identifier">リソース識別子</param>
        /// <returns>UCリソース</returns>
        protected override IUCResources GetResources(string identifier)
        {
            // A null or empty identifier returns null without asking the base class.
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }
            else
            {
                return base.GetResources(identifier);
            }
        }

        /// <summary>
        /// 構成リソース
        /// </summary>
        protected override IUCResources ConfigResources { get { return this._configResources; } }

        /// <summary>
        /// メソッドリソース
        /// </summary>
        protected override IUCResources MethodResources { get { return this._methodResources; } }

        /// <summary>
        /// ステータスリソース
        /// </summary>
        protected override IUCResources StatusResources { get { return this._statusResources; } }

        #endregion リソース取得

        /// <summary>
        /// ダイレクトコントロール更新通知
        /// </summary>
        /// <param name="xmlDirectInfo">
        /// プロパティ変更報告（IUCResourcesSetPropertyNotify更新通知で送られてくる引数）
        /// ※この処理では値をタグ内に展開して渡る
        /// </param>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        /// <summary>
        /// 要求・応答型
        /// </summary>
        /// <param name="xmlRequest">要求応答型のXMLリクエスト</param>
        /// <returns>応答結果</returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            // CanDeserialize checks the request before it is deserialized, so a document whose
            // root does not fit ControlRequest is rejected with an ArgumentException.
            XmlSerializer serializer = ControlRequest.Serializer;
            XmlReader reader = XmlReader.Create(new System.IO.StringReader(xmlRequest));

            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }

            ControlRequest request = serializer.Deserialize(reader) as ControlRequest;
            // The command is compared with the enum names as strings: GetProperty and SetProperty
            // go to the resource handler, and any other command goes to the action handler.
            string commCommand = request.Command;

            // 共通のプロパティアクションの場合は共通処理へ
            if (commCommand == EnumCommonActionCommand.GetProperty.ToString())
            {
                // The resource handler was built with SetDirectControlProperty and
                // GetDirectControlProperty, so these paths reach the direct-control property
                // checks further down.
                return this._resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (commCommand == EnumCommonActionCommand.SetProperty.ToString())
            {
                return this._resourceRequestHandler.SetPropertyAction(request.Data);
            }

            // それ以外は個別のアクションメソッド呼び出し
            return this._actionRequestHandler.ExecuteAction(commCommand);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControlIF()
        {
            // The resource objects are tied to the base class property managers here; the method
            // resources route set requests through CheckSetMethodProperty and SetMethodProperty.
            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = this._configManager;

            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._methodManager;
            this._methodResources.CheckSetValueHandle = this.CheckSetMethodProperty;
            this._methodResources.SetValueHandle = this.SetMethodProperty;

            this._statusResources = new StatusResources();
            this._statusResources.PropertyManager = this._statusManager;
            // Status resources read _statusData from the start, while the configuration and method
            // resources get their data source later, in OnConfigDataChanged and
            // OnMethodDataChanged.
            this._statusResources.DataSource = this._statusData;

            this._traceInfo = new TraceRunInfo();

            this._methodParams = new MethodParams();
            this._statusParams = new StatusParams();
            this._previewRun = false;

            // The request handler gets the direct-control set and get methods; the action handler
            // gets this instance.
            this._resourceRequestHandler = new ResourceRequestHandler(this.SetDirectControlProperty, this.GetDirectControlProperty);
            this._actionRequestHandler = new ActionRequestHandler(this);
            // -1 marks that no CBM module connection has been made yet; SetCbm replaces it.
            this._cnfNo = -1;
        }

        /// <summary>
        /// 構成データシリアライザ生成
        /// </summary>
        /// <returns>構成データシリアライザ</returns>
        protected override XmlSerializer GetConfigDataSerializer() { return ConfigData.Serializer; }

        /// <summary>
        /// メソッドデータシリアライザ生成
        /// </summary>
        /// <returns>メソッドデータシリアライザ</returns>
        protected override XmlSerializer GetMethodDataSerializer() { return MethodData.Serializer; }

        /// <summary>
        /// ステータスデータシリアライザ生成
        /// </summary>
        /// <returns>ステータスデータシリアライザ</returns>
        protected override XmlSerializer GetStatusDataSerializer() { return StatusData.Serializer; }

        #region メソッド設定関連処理

        /// <summary>
        /// PDAパラメータを表示する
        /// </summary>
        private void UploadMethodData()
        {
            // Only BELRARO and M20A connections are handled. Any other connection type leaves
            // _methodData unchanged.
            if (this._pda is IPdaConnection_BELRARO)
            {
                this._methodParams.UpdateValues(this._methodData, this._pda as IPdaConnection_BELRARO);
            }
            else if (this._pda is IPdaConnection_M20A)
            {
                this._methodParams.UpdateValues(this._methodData, this._pda as IPdaConnection_M20A);
            }
        }
        #endregion パラメータ設定関連処理

        #region ステータス設定関連処理
        /// <summary>
        /// Handler for the connection's MonitorDataReceived event, wired in OnSetPda; on each
        /// update it rebuilds the framework's device states and _statusData from the connection.
        /// </summary>
        protected virtual void UpdateStatusData()
        {
            // Updates that arrive before device initialization has finished are dropped, so no
            // state change or audit entry happens before then.
            if (!this.DeviceInitialized)
            {
                return;
            }
            // Any monitor update that gets past the check above marks the device online.
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            this.DeviceReadyState = this._pda.IsReady ? EDeviceReadyStates.eReady : EDeviceReadyStates.eNotReady;
            this.DeviceErrorState = this._pda.IsError ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;

            // The previous run state is kept to detect the idle-to-run edge, so OnEnterRunState
            // runs once when IsRunning turns true, not on every update while the device is
            // running.
            EDeviceRunStates oldRunState = this.DeviceRunState;
            this.DeviceRunState = this._pda.IsRunning ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            if ((this.DeviceRunState != oldRunState) && (this.DeviceRunState == EDeviceRunStates.eRRun))
            {
                this.OnEnterRunState();
            }

            // Status values are copied only for BELRARO and M20A connections; other connection
            // types skip this step.
            if (this._pda is IPdaConnection_BELRARO)
            {
                this._statusParams.UpdateValues(this._statusData, this._pda as IPdaConnection_BELRARO);
            }
            else if (this._pda is IPdaConnection_M20A)
            {
                this._statusParams.UpdateValues(this._statusData, this._pda as IPdaConnection_M20A);
            }

            // ConvertErrorType works on the ErrorDetail and ErrorState that _statusData holds
            // after the UpdateValues call above.
            ConvertErrorType();

            this._statusData.IsReady = this._pda.IsReady;
            this._statusData.IsBusy = this._pda.IsBusy;
            this._statusData.IsError = this._pda.IsError;
            this._statusData.KeyLock = this._pda.KeyLock;

            // The status data also carries the 3D range and the 2D wavelength settings of the
            // current method.
            this._statusData.Acquire3D = this._methodData.Acquire3D;
            this._statusData.FromWavelength3D = this._methodData.FromWavelength3D;
            this._statusData.ToWavelength3D = this._methodData.ToWavelength3D;

            this._statusData.WavelengthSetting2DList = this._methodData.WavelengthSetting2DList;
        }

        /// <summary>
        /// 提供元のエラー情報をコックピット、MLPCに送れる形式に変換する処理
        /// </summary>
        private void ConvertErrorType()
        {
            // エラーとして読み込んだコードに応じて,保持するエラー情報の内容を決める.
            if (this._statusData.ErrorDetail == null)
            {
                // With no error detail there is nothing to classify, and the method returns
                // without any change.
                return;
            }

            // 取得したエラーコードから、エラータイプを取得する.
            ErrorDetailData.EnumErrorType errorType = ErrorDetailData.EnumErrorType.Unknown;
            // When there is no active error, the stored type is reset to Unknown. A leftover
            // code therefore never keeps an earlier type.
            if (this._statusData.ErrorState != EDeviceErrorStates.eError)
            {
                this._statusData.ErrorDetail.ErrorType = errorType;
                return;
            }

            // The code is looked up through CbmError.GetErrorType only when the error state is
            // eError.
            int type = CbmError.GetErrorType(this._statusData.ErrorDetail.ErrorCode);
            // A code whose type is not a defined enum value falls back to Unknown. Casting
            // it directly would store an out-of-range enum.
            if (Enum.IsDefined(typeof(ErrorDetailData.EnumErrorType), type))
            {
                errorType = (ErrorDetailData.EnumErrorType)type;
            }

            this._statusData.ErrorDetail.ErrorType = errorType;
        }

        #endregion パラメータ設定関連処理

        #region ステータス通知関連処理

        /// <summary>
        /// メソッドプロパティチェックイベントメソッド
        /// </summary>
        /// <param name="value">プロパティ</param>
        /// <returns>取得結果</returns>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value) { return this.CheckMethodPropertyAvailable(value.ID); }

        /// <summary>
        /// メソッドプロパティ設定イベントメソッド
        /// </summary>
        /// <param name="value">プロパティ</param>
        /// <returns>設定プロパティ</returns>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // The checks run in order: no connection or a disconnected device gives Unavailable,
            // then a key lock or a running device gives AccessDenied, all before the ID is looked
            // at.
            if (this._pda == null || !this._pda.Connected)
            {
                return UCResourceResult.Unavailable;
            }
            else if (this._pda.KeyLock || this._pda.IsRunning)
            {
                return UCResourceResult.AccessDenied;
            }

            IUCKeyValue beforeValue;
            IUCKeyIdentification identify = this._methodManager.GetDescription(value.ID);   // 情報取得
            // The value from before the change, used for the audit log, is read from a clone of
            // _methodData; this method does not write the new value into _methodData.
            MethodData clone = (MethodData)this._methodData.Clone();
            this._methodManager.GetValue(clone, value.ID, out beforeValue);

            if (value.ID == "Lamp")
            {
                // Lamp needs an integer key value; any other key-value type returns InvalidType
                // and nothing is sent.
                IUCKeyValueInt kv = value as IUCKeyValueInt;
                if (kv == null)
                {
                    return UCResourceResult.InvalidType;
                }

                // A false return from SetLamp is reported as AccessDenied and skips the audit
                // entry.
                if (!this._pda.SetLamp(kv.Value))
                    return UCResourceResult.AccessDenied;
            }
            else if (value.ID == "UseTemperatureControl")
            {
                IUCKeyValueBool kv = value as IUCKeyValueBool;
                if (kv == null)
                {
                    return UCResourceResult.InvalidType;
                }

                // Turning temperature control off sends a cell temperature of 0; turning it on
                // sends nothing.
                if (!kv.Value && !this._pda.SetCellTemp(0))
                {
                    // 温調なしの場合は、セル温度を0に設定する
                    return UCResourceResult.AccessDenied;
                }
                // 温調ありは、機器との通信データでメリハリをつける必要ないのでここでは何もしない
            }
            else if (value.ID == "CellTemperature")
            {
                IUCKeyValueDouble kv = value as IUCKeyValueDouble;
                if (kv == null)
                {
                    return UCResourceResult.InvalidType;
                }
                // The cast drops the fraction, so 40.7 is sent as 40; a false return gives
                // AccessDenied.
                if (!this._pda.SetCellTemp((int)kv.Value))
                    return UCResourceResult.AccessDenied;
            }
            else
            {
                // IDs other than the three handled here return Unavailable, the same set that
                // CheckMethodPropertyAvailable accepts.
                return UCResourceResult.Unavailable;
            }

            // 監査証跡対象のプロパティは監査証跡出力
            if (NeedsOutoputAuditLog(value.ID))
            {
                // The audit entry uses the localized and English labels and the resource manager
                // field, and is written only after the device accepted the value.
                this.OutputAuditLog(this.GetLabel(), this.GetEnLabel(), identify, beforeValue, value, this._resourceManger);
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// 監査証跡に出力許可する
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns></returns>
        private bool NeedsOutoputAuditLog(string id)
        {
            // No audit entry is written while the device is disconnected or while
            // SystemIsReadyForRun is false.
            if (this._pda.Connected == false)
            {
                return false;
            }
            
            // システム（機器）が起動している場合に出力許可するようにした
            if (this._statusData.SystemIsReadyForRun == false) { return false; }

            return true;
        }
        #endregion ステータス通知関連処理

        /// <summary>
        /// モニタ情報をセットアップする
        /// </summary>
        private void SetupMonitorTrace()
        {
            // Uses AcquisitionStopTime, which falls back to the system stop time when the method
            // has no stop time of its own.
            int stopTimeCMin = UnitConverter.MIN2CMIN(this.AcquisitionStopTime);

            // Same per-channel, reference and 3D buffer setup as OnDownloadMethod, but driven by
            // _methodData and without writing any method to the device.
            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                MethodWavelengthSetting2D wavelengthSetting2D = this._methodData.WavelengthSetting2DList[i];

                if (wavelengthSetting2D.Acquire)
                {
                    IPdaMultiChromatogram multiChrom = null;

                    // A chromatogram type outside these three cases leaves multiChrom null here as
                    // well.
                    switch (wavelengthSetting2D.ChromatogramType)
                    {
                        case MethodData.EnumChromatogramType.Absorbance:
                            multiChrom = PDAMultiChromatogram.CreateAbsorbance((int)wavelengthSetting2D.Wavelength, (int)wavelengthSetting2D.Bandwidth, wavelengthSetting2D.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.Average:
                            multiChrom = PDAMultiChromatogram.CreateAverage((int)wavelengthSetting2D.FromWavelength, (int)wavelengthSetting2D.ToWavelength, wavelengthSetting2D.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.MaxPlot:
                            multiChrom = PDAMultiChromatogram.CreateMaxPlot((int)wavelengthSetting2D.FromWavelength, (int)wavelengthSetting2D.ToWavelength, (int)wavelengthSetting2D.Bandwidth, wavelengthSetting2D.UseReference);
                            break;
                    }

                    this._pda.SetMultiChromatogram(i, multiChrom);
                    this._pda.SetupBuffering(i, true, this._methodData.SamplingRate, stopTimeCMin);
                    this._pda.SetupMonitorBuffering(i, true);
                }
                else
                {
                    this._pda.SetupBuffering(i, false, this._methodData.SamplingRate, stopTimeCMin);
                    this._pda.SetupMonitorBuffering(i, false);
                }
            }

            // The reference chromatogram is always defined; OutputReferenceChannel decides only
            // whether it is buffered and monitored.
            IPdaMultiChromatogram refer = PDAMultiChromatogram.CreateReference((int)this._methodData.ReferenceWavelength, (int)this._methodData.ReferenceBandwidth);
            this._pda.SetMultiChromatogram(ADBufPDA.INDEX_REFERENCE, refer);
            this._pda.SetupBuffering(ADBufPDA.INDEX_REFERENCE, this._methodData.OutputReferenceChannel, this._methodData.SamplingRate, stopTimeCMin);
            this._pda.SetupMonitorBuffering(ADBufPDA.INDEX_REFERENCE, this._methodData.OutputReferenceChannel);

            this._pda.SetupSpectrumBuffering(0, this._methodData.Acquire3D, this._methodData.SamplingRate, stopTimeCMin, this._methodData.FromWavelength3D, this._methodData.ToWavelength3D, this._methodData.Step);
            this._pda.SetupSpectrumMonitorBuffering(0, this._methodData.Acquire3D, this._methodData.FromWavelength3D, this._methodData.ToWavelength3D, this._methodData.Step);
        }

        /// <summary>
        /// PDAとの通信エラーイベントハンドラ
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void OnPdaCommError(int code)
        {
            // The message is fetched twice, once as the localized resource and once with
            // InvariantCulture for the second NotifyControlError argument.
            string msg = CommonData.Resources.MessageString.PDA_NoConnect;
            string cnvMsg = CommonData.Resources.MessageString.ResourceManager.GetString("PDA_NoConnect", CultureInfo.InvariantCulture);
            this.NotifyControlError(ELogErrorCodes.eLogAndAbortSequence, msg, cnvMsg);

            // The device is taken offline after the error has been reported.
            this.OfflineDevice();
        }

        /// <summary>
        /// ランの状態に入ったときに呼ばれる
        /// </summary>
        private void OnEnterRunState()
        {
            // The audit trail is written before RunHasBeenStarted is set.
            this.OutputDataAuditTrail();
            this._statusData.RunHasBeenStarted = true;
        }

        /// <summary>
        /// 監査証跡出力を行う
        /// </summary>
        private void OutputDataAuditTrail()
        {
            // SPDM20A logs only its two lamp operating times; every other model logs the cell
            // details and the D2 lamp time.
            if(this._configData.Model == EnumPDAType.SPDM20A)
            {
                this.OutputDataAuditTrail_M20A();
                return;
            }
            
            // Every entry begins with the instrument label line, built once in the localized form
            // and once in the English form.
            string strACLabel = string.Format(Properties.Resources.DataAuditTrailFormat_InstInfo, GetLabel());
            string strACLabel_Eng = string.Format(GetEnString("DataAuditTrailFormat_InstInfo"), GetEnLabel());

            string strACCellType = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_CellType, _pda.CellInfo.ModelName, _pda.CellInfo.Type);
            string strACCellType_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_CellType"), _pda.CellInfo.ModelName, _pda.CellInfo.Type);
            string strACCellSerial = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_CellSerialNo, _pda.CellInfo.ID);
            string strACCellSerial_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_CellSerialNo"), _pda.CellInfo.ID);
            // The cell function flags are turned into a name list; for example, 3 gives the
            // temperature-control and variable-path names.
            string strFunction = this.GetCellFunctionString((int)_pda.CellInfo.Function);
            string strFunction_Eng = this.GetCellFunctionString((int)_pda.CellInfo.Function, true);
            string strACCellFunction = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_CellFunction, strFunction);
            string strACCellFunction_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_CellFunction"), strFunction_Eng);
            // Integer division by 1000 drops the remainder, so 10500 is logged as 10.
            uint optLength = _pda.CellInfo.OptLength / 1000;
            string strACOptLength = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_CellOptLength, optLength);
            string strACOptLength_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_CellOptLength"), optLength);

            uint cellVol = _pda.CellInfo.Volume;
            string strACCellVol;
            string strACCellVol_Eng;
            // Below 1000 the raw volume goes into the _nL format; from 1000 upward it is divided
            // by 1000 with the remainder dropped, so 1000 and 1999 both log 1.
            if (cellVol < 1000)
            {
                strACCellVol = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_CellVolume_nL, cellVol);
                strACCellVol_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_CellVolume_nL"), cellVol);
            }
            else
            {
                cellVol /= 1000;
                strACCellVol = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_CellVolume, cellVol);
                strACCellVol_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_CellVolume"), cellVol);
            }

            int operatingTime = _pda.Monitor.D2LampOperatingTime / 10;	// 外部スケールは1/100申し受け稼働時間とする仕様が前からあるための対処。
            // The logged D2 time is the monitor value divided by 10 with the remainder dropped, so
            // 12345 becomes 1234.
            string strACD2Time = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_D2OperatingTime, operatingTime);
            string strACD2Time_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_D2OperatingTime"), operatingTime);

            // Six entries are raised in a fixed order, each with its localized and its English
            // text.
            this.NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, strACCellType, strACCellType_Eng);
            this.NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, strACCellSerial, strACCellSerial_Eng);
            this.NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, strACCellFunction, strACCellFunction_Eng);
            this.NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, strACOptLength, strACOptLength_Eng);
            this.NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, strACCellVol, strACCellVol_Eng);
            this.NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, strACD2Time, strACD2Time_Eng);
        }

        private void OutputDataAuditTrail_M20A()
        {
            string strACLabel = string.Format(Properties.Resources.DataAuditTrailFormat_InstInfo, GetLabel());
            string strACLabel_Eng = string.Format(GetEnString("DataAuditTrailFormat_InstInfo"), GetEnLabel());

            // Both lamp times are divided by 10 with the remainder dropped, as on the other path.
            int operatingTime_D2 = this._pda.Monitor.D2LampOperatingTime / 10;	// 外部スケールは1/100申し受け稼働時間とする仕様が前からあるための対処。
            string strACD2Time = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_D2OperatingTime, operatingTime_D2);
            string strACD2Time_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_D2OperatingTime"), operatingTime_D2);

            int operatingTime_W = this._pda.Monitor.WLampOperatingTime / 10;	// 外部スケールは1/100申し受け稼働時間とする仕様が前からあるための対処。
            string strACWTime = strACLabel + string.Format(Properties.Resources.DataAuditTrailFormat_WOperatingTime, operatingTime_W);
            string strACWTime_Eng = strACLabel_Eng + string.Format(GetEnString("DataAuditTrailFormat_WOperatingTime"), operatingTime_W);

            // Only two entries are written here: the D2 lamp time, then the W lamp time.
            this.NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, strACD2Time, strACD2Time_Eng);
            this.NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, strACWTime, strACWTime_Eng);
        }

        /// <summary>
        /// 文字列を英語で取得する
        /// </summary>
        /// <param name="name"></param>
        /// <param name="manager"></param>
        /// <returns></returns>
        private string GetEnString(string name, ResourceManager manager = null)
        {
            // Without a manager the project resources are used; a missing name makes GetString
            // return null, which is passed straight back.
            if (manager == null)
            {
                manager = Properties.Resources.ResourceManager;
            }

            // InvariantCulture selects the neutral resources, which the audit and function strings
            // use as their English text.
            return manager.GetString(name, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// セルの機能を表す文字列を取得する(ex. TemperatureControl, ...)
        /// </summary>
        /// <param name="cellFunction"></param>
        /// <param name="en">英語取得の場合 true</param>
        /// <returns></returns>
        private string GetCellFunctionString(int cellFunction, bool en = false)
        {
            // 0 means no function flags and maps to the None string.
            if (cellFunction == 0)
            {
                if (!en) { return Properties.Resources.CellFunctionString_None; }
                else { return this.GetEnString("CellFunctionString_None"); }
            }

            // Each character of the binary form becomes one flag. Convert.ToString with base 2
            // writes the most significant bit first, so the flags are reversed to index bit 0 first.
            List<bool> functions = Convert.ToString(cellFunction, 2).Select(bitString => bitString == '1').Reverse().ToList();
            functions.LastIndexOf(true);

            StringBuilder builder = new StringBuilder();
            // For example, 5 gives "101", which reversed sets bits 0 and 2, so the names for bit 0
            // and bit 2 are appended, each followed by the delimiter.
            for (int i = 0; i < functions.Count(); i++)
            {
                if (functions[i])
                {
                    builder.Append(this.GetCellFunctionName(i, en));
                    builder.Append(FunctionDelimiter);
                }
            }

            // TrimEnd removes any trailing comma and space characters, which takes off the last
            // delimiter.
            return builder.ToString().TrimEnd(FunctionDelimiter.ToArray());
        }

        /// <summary>
        /// セルの機能を表す文字列を取得する(ex. TemperatureControl, ...)
        /// </summary>
        /// <param name="bit"></param>
        /// <param name="en">英語取得の場合 true</param>
        /// <returns></returns>
        private string GetCellFunctionName(int bit, bool en = false)
        {
            // Bits 0 and 1 have names of their own; any higher bit uses the Extra format with its
            // bit number, so bit 2 is formatted with "2".
            string target = string.Empty;
            if (en)
            {
                switch (bit)
                {
                    case 0:
                        target = this.GetEnString("CellFunctionString_TemperatureControl");
                        break;
                    case 1:
                        target = this.GetEnString("CellFunctionString_VariableOpticalPathLength");
                        break;
                    default:
                        target = string.Format(this.GetEnString("CellFunctionFormat_Extra"), bit.ToString());
                        break;
                }
            }
            else
            {
                switch (bit)
                {
                    case 0:
                        target = Properties.Resources.CellFunctionString_TemperatureControl;
                        break;
                    case 1:
                        target = Properties.Resources.CellFunctionString_VariableOpticalPathLength;
                        break;
                    default:
                        target = string.Format(Properties.Resources.CellFunctionFormat_Extra, bit.ToString());
                        break;
                }
            }

            return target;
        }

        /// <summary>
        /// エラーの解除を行う
        /// </summary>
        /// <returns></returns>
        internal bool ClearError()
        {
            // Returns the connection's own result without changing local state.
            return this._pda.ClearError();
        }

        /// <summary>
        /// デバイスにアクセスする準備を行う
        /// </summary>
        internal bool Connect()
        {
            // TCP接続はデバイスとの接続をしている間はソケットを開いている
            if (this._pda.ConnectInstrument())
            {
                // The activity log entry is written only when the connection reports success.
                this.AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentConnected");
                return true;
            }

            return false;
        }

        /// <summary>
        /// デバイスにアクセスする後始末を行う
        /// </summary>
        internal bool Disconnect()
        {
            // TCP接続はデバイスとの接続をしている間はソケットを開いている
            if (this._pda.DisconnectInstrument())
            {
                // As in Connect, the log entry is written only on success.
                this.AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentDisconnected");
                return true;
            }

            return false;
        }

        #region ダイレクト制御

        /// <summary>
        /// プロパティ設定イベントメソッド
        /// </summary>
        /// <param name="resourceID">リソースID</param>
        /// <param name="value">プロパティ</param>
        /// <returns>設定プロパティ</returns>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // The property ID is checked first; SetMethodProperty then repeats its own connection,
            // lock and type checks.
            IUCResourceResult result = this.CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != EResourceResult.OK) { return result; }

            return this.SetMethodProperty(value);
        }


        /// <summary>
        /// プロパティが送信可否状態するかどうか
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>取得結果</returns>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            // Only these three IDs are open to direct control; every other ID is Unavailable, for
            // both get and set.
            switch (id)
            {
                case "Lamp": // ランプ設定
                case "UseTemperatureControl": // 温調有無設定
                case "CellTemperature": //セル温度設定
                    return UCResourceResult.OK;

                default:
                    break;
            }

            return UCResourceResult.Unavailable;
        }

        /// <summary>
        /// プロパティ取得イベントメソッド
        /// </summary>
        /// <param name="resourceID">リソースID</param>
        /// <param name="propertyID">プロパティID</param>
        /// <param name="value">プロパティ情報</param>
        /// <returns>取得結果</returns>
        protected virtual IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Only the "method" resource is served; any other resource ID gives Unavailable with a
            // null value.
            if (resourceID == "method")
            {
                return this.GetMethodProperty(propertyID, out value);
            }

            value = null;
            return UCResourceResult.Unavailable;
        }

        /// <summary>
        /// プロパティ取得イベントメソッド
        /// </summary>
        /// <param name="propertyID">プロパティID</param>
        /// <param name="value">プロパティ情報</param>
        /// <returns>取得結果</returns>
        private IUCResourceResult GetMethodProperty(string propertyID, out IUCKeyValue value)
        {
            // A get for an ID outside the direct-control set returns that result with a null value
            // before the manager is asked.
            IUCResourceResult result = this.CheckMethodPropertyAvailable(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }

            // The value is read from _methodData itself, not from the device.
            return this._methodManager.GetValue(this._methodData, propertyID, out value);
        }
        #endregion ダイレクト制御

        /// <summary>
        /// ラベルを取得する
        /// </summary>
        /// <returns></returns>
        private string GetLabel()
        {
            // スタンドアローンで DetectorName が取得に成功したらこれを返却する
            if (this._configData.IsStandAlone && !string.IsNullOrEmpty(this._configData.DetectorName))
            {
                // The configured detector name is used only in stand-alone mode and only when it
                // is non-empty; otherwise the PDA component name is returned.
                return this._configData.DetectorName;
            }

            return ComponentName.PDA;
        }

        /// <summary>
        /// 英語ラベルを取得する
        /// </summary>
        /// <returns></returns>
        private string GetEnLabel()
        {
            // スタンドアローンで DetectorName が取得に成功したらこれを返却する
            if (this._configData.IsStandAlone && !string.IsNullOrEmpty(this._configData.DetectorName))
            {
                return this._configData.DetectorName;
            }

            // The English label is the PDA component name looked up with InvariantCulture, unless
            // the stand-alone detector name applies.
            return ComponentName.ResourceManager.GetString("PDA", CultureInfo.InvariantCulture);
        }

        #region システムチェックパラメータ設定処理

        /// <summary>
        /// システムチェックパラメータ設定設定
        /// </summary>
        private void SetSystemCheckParameters()
        {
            // Copies the four system-check values from the configuration onto the connection's
            // ChkPar; OnSetPda calls this for each new connection.
            this._pda.ChkPar.D2LampChangeInterval = this._configData.SystemCheck_D2LampChangeInterval;
            this._pda.ChkPar.WLampChangeInterval = this._configData.SystemCheck_WLampChangeInterval;
            this._pda.ChkPar.MinimumD2LampEnergy = this._configData.SystemCheck_MinimumD2LampEnergy;
            this._pda.ChkPar.MinimumWLampEnergy = this._configData.SystemCheck_MinimumWLampEnergy;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Called when disposing.
        /// </summary>
        /// <param name="disposing">True when disposing manually</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before the references are dropped, and _cbm is cleared only
            // when a PDA was set.
            if (this._pda != null)
            {
                _pda.CommErrorEvent -= OnPdaCommError;
                _pda.MonitorDataReceived -= UpdateStatusData;
                this._pda = null;
                this._cbm = null;
            }

            // The base class is disposed after the local cleanup.
            base.Dispose(disposing);
        }
        #endregion // IDisposable Members
    }
}
