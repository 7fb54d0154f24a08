/*
 * Maintenance and device-service members of InstrumentZ, most of which forward to three shared
 * collaborators: _gcCommand for direct device values, _gcParam for parameters written with
 * SetValueForDownload, and _gcMonit for monitored values. The AFC leak-check and start-up managers
 * are created lazily on first use and then reused. Pseudo-run, end-of-data and system-check calls
 * depend on optional objects (_gcAD, _gcStatusManager, _systemCheckManager), and the code checks
 * each for null. The file also assembles a MAC address string from two device values and builds a
 * ROM version string from file data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.GCDevice;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.TalleDex.DALTENIX.StartUp;
using Calvetix.TalleDex.DALTENIX.AFCLeakCheck;
using Calvetix.TalleDex.DALTENIX.SystemCheck;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// GC-2010Plus の統括クラスです。
    /// 外部モジュールはこのクラスでデバイスへアクセスする。
    /// </summary>
    internal partial class InstrumentZ : IDirectCommand, IGCConnection, IGCZSystemCheckWithEstimatedTime, IGCZSystemCheck
        , IGCZInstrumentAOCOverlap
        , IGCZAFCLeakCheck, IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
    {
        #region HePurifier

        /// <summary>
        /// ヘリウムピュリファイアのON/OFFを設定します。
        /// 引数：hePurifierNo ヘリウムピュリファイア番号
        ///      onOff ヘリウムピュリファイアのON/OFFに応じて、trueまたはfalseで指定します。
        /// </summary>
        public void HePurifierOnOff(HePurifierNo hePurifierNo, bool onOff)
        {
            // NotDefined is rejected before the demo check, so it throws even in demo mode.
            if (hePurifierNo == HePurifierNo.NotDefined)
            {
                throw new InvalidOperationException();
            }
            // In demo mode nothing is sent to the device.
            if (IsDemoMode() == true)
            {
                return;
            }
            // The device encodes on as 1 and off as 0; He1 maps to the item "HPD1" and He2 to
            // "HPD2".
            short onOffVal = (short)(onOff ? 1 : 0);
            string commandName = string.Empty;
            switch (hePurifierNo)
            {
                case HePurifierNo.He1:
                    commandName = "HPD1";
                    break;
                case HePurifierNo.He2:
                    commandName = "HPD2";
                    break;
            }
            this._gcCommand.SetValue( commandName, onOffVal );
        }


    /// <summary>
    /// ヘリウムピュリファイアのON/OFF状態を取得します。
    /// 引数：hePurifierNo ヘリウムピュリファイア番号
    /// </summary>
    public bool IsHePurifierOnOff(HePurifierNo hePurifierNo)
    {
        // Unlike the setter, this method has no demo-mode check, so the query is always issued.
        if (hePurifierNo == HePurifierNo.NotDefined)
        {
            throw new InvalidOperationException();
        }
        string commandName = string.Empty;
        switch (hePurifierNo)
        {
            case HePurifierNo.He1:
                commandName = "HPD1";
                break;
            case HePurifierNo.He2:
                commandName = "HPD2";
                break;
        }
        short retVal = 0;
        _gcCommand.GetValue<short>(commandName, out retVal);
        // Only exactly 1 reads as on; 0 or any other value reads as off.
        return (retVal == 1) ? (true) : (false);
    }

    #endregion


        #region IInstrumentAOCOverlap メンバ

        /// <summary>
        /// AOC重複注入有効設定をセットする
        /// 引数：
        ///      enable　設定状態(true=重複する、false=重複しない)
        /// </summary>
        public void SetEnableAOCOverlap(bool enable)
        {
            // The flag goes through the download parameter set as 1 or 0, and the call is logged
            // after it is stored.
            _gcParam.SetValueForDownload("OVLC", enable ? (short)1 : (short)0);
            NCBMLogger.Logger.LogMessage(ELogLevel.Info,
                string.Format("SetEnableAOCOverlap({0})", enable.ToString())
                );
        }

        /// <summary>
        /// AOC重複注入有効設定を取得する
        /// </summary>
        public bool GetEnableAOCOverlap()
        {
            // Only a stored 1 counts as enabled.
            short val = this._gcParam.GetValue<short>("OVLC");
            bool enable = (val == 1) ? true : false;
            return enable;
        }

        /// <summary>
        /// AOC重複注入タイプ設定をセットする
        /// 引数：
        ///      mode　AOCOverlapType(InjAOver=項目分析、AutoHomeclean=連続打ち込み分析)
        /// </summary>
        public void SetAOCOverlapType(AOCOverlapType mode)
        {
            // The enum is stored as its numeric value narrowed to short.
            _gcParam.SetValueForDownload("OVTY", (short)mode);
            NCBMLogger.Logger.LogMessage(ELogLevel.Info,
                string.Format("SetAOCOverlapType({0})", mode.ToString() )
                );
        }

        /// <summary>
        /// AOC重複注入タイプ設定を取得する
        /// </summary>
        public AOCOverlapType GetAOCOverlapType()
        {
            short val = this._gcParam.GetValue<short>("OVTY");
            // Enum.ToObject accepts values with no named member, so an unexpected stored number
            // comes back as an unnamed AOCOverlapType instead of throwing.
            AOCOverlapType mode = (AOCOverlapType)Enum.ToObject(typeof(AOCOverlapType), val);
            return mode;
        }

        /// <summary>
        /// AOC重複注入時間を設定する
        /// 引数：
        ///      value：AOC重複注入時間
        /// </summary>
        public void SetAOCOverlapTime(float value)
        {
            // The time is stored as a float unchanged and read back as a float by
            // GetAOCOverlapTime.
            _gcParam.SetValueForDownload("OVLT", value);
            NCBMLogger.Logger.LogMessage(ELogLevel.Info,
                string.Format("SetAOCOverlapTime({0})", value.ToString())
                );
        }

        /// <summary>
        /// AOC重複注入時間を取得する
        /// </summary>
        public float GetAOCOverlapTime()
        {
            return this._gcParam.GetValue<float>("OVLT");
        }

        #endregion


        #region IDirectCommand メンバ

        /// <summary>
        /// 本体のソフトスイッチの On/Off の設定を行います。
        /// </summary>
        /// <param name="onOff">設定したい ON/OFF の状態を指定します。</param>
        public void SoftSwitchOnOff(bool onOff)
        {
            this._gcCommand.SoftSwitchOnOff(onOff);
            NCBMLogger.Logger.LogMessage(ELogLevel.Info,
                string.Format("SoftSwitchOnOff({0})",onOff.ToString())
                );
        }

        #endregion

        #region IGCConnection メンバ
        /// <summary>
        /// 装置のエラー情報を返します。
        /// 返すエラー情報は初期化した後、発生したエラー情報です。
        /// </summary>
        public void GetGCError(
            out Calvetix.TalleDex.DALTENIX.DataClass.ErrorCodeVal errorInfo)
        {
            this._errorCodeValHolder.Query(out errorInfo);
        }

        /// <summary>
        /// 装置のエラー情報を初期化します。
        /// </summary>
        public void ClearGCError()
        {
            _errorCodeValHolder.Clear();
        }
        #endregion

        #region IGCZSyringeConsumption メンバ
        /// <summary>
        /// シリンジ使用回数を取得する
        /// </summary>
        /// <returns>シリンジ使用回数</returns>
        public int GetAOCSyringeUsedCount(AOCNo aocNo)
        {
            // The monitored item name depends on the AOC number; ResetAOCSyringeUsedCount uses the
            // same name when it overwrites the count in demo mode.
            string monitName = GetFwCmd.GetAOCSyringeUsedCountMonitCommand(aocNo);
            int countVal = _gcMonit.GetValue<int>(monitName);
            return countVal;
        }

        /// <summary>
        /// シリンジ使用回数を0にリセットする
        /// </summary>
        public void ResetAOCSyringeUsedCount(AOCNo aocNo)
        {
            CLASValue clasValue = GetFwCmd.GetAOCSyringeUsedCountCLASValue(aocNo);
            // The reset is sent as the CLAS command, carrying an AOC-specific CLASValue cast to
            // int.
            this._gcCommand.SetValue("CLAS", (int)clasValue);
            // デモ機能のためにシリンジ使用回数を直接書き換えます。
            if (IsDemoMode())
            {
                // In demo mode the monitored count is also set to 0 directly, so a following
                // GetAOCSyringeUsedCount reads 0.
                string monitName = GetFwCmd.GetAOCSyringeUsedCountMonitCommand(aocNo);
                _gcMonit.OverwriteValue(monitName, 0);
            }
        }
        #endregion

        #region AFCLeakCheck

        /// <summary>
        /// AFCリークチェッククラスの生成
        /// </summary>
        private void CreateAFCLeakCheckManager()
        {
            // The manager is built once; the demo flag and the _crcomm and _gcMonit references are
            // taken at creation, so later calls reuse those.
            if (this._afcLeakCheckManager != null)
            {
                return;
            }
            _afcLeakCheckManager = new AFCLeakCheckManager(_crcomm, IsDemoMode(), _gcMonit);
        }

        #endregion
        /// <summary>
        /// MACアドレスを取得する。
        /// </summary>
        /// <returns>MACアドレス</returns>
        public string GetMACAddress()
        {
            //commandの送信・受信
            int macAddressHigh = 0;
            // MACH supplies the top two octets in its low 16 bits, and MACL supplies the remaining
            // four.
            this._gcCommand.GetValue("MACH", out macAddressHigh); // [Char 5][Char 4]

            int macAddressLow = 0;
            this._gcCommand.GetValue("MACL", out macAddressLow);  // [Char 3][Char 2][Char 1][Char 0]

            //取得したデータをbyte配列のデータに分ける
            byte[] macHigh = BitConverter.GetBytes(macAddressHigh); // [Char5][Char4][null][null]
            // BitConverter.GetBytes orders bytes by machine endianness, and the byte-position
            // comments here hold for a little-endian machine.
            byte[] macLow = BitConverter.GetBytes(macAddressLow); // [Char3][Char2][Char1][Char0]

            //【char5・char4・char3・char2・char1・char0】の順となるように並び替える。
            byte[] macAddr = new byte[6];
            // All four bytes of MACL are copied; the following copy then writes the two low bytes
            // from MACH starting at index 4.
            Buffer.BlockCopy(macLow, 0, macAddr, 0, 4);  // MACアドレスの[Char 3][Char 2][Char 1][Char 0]を、macAddr配列の後方４つに格納
            Buffer.BlockCopy(macHigh, 0, macAddr, 4, 2);  // MACアドレスの[Char 5][Char 4]を、macAddr配列の前方２つに格納

            // Reversing turns least-significant-first into most-significant-first. Example: MACH
            // 0x0000AABB and MACL 0xCCDDEEFF give "AA-BB-CC-DD-EE-FF".
            List<byte> bList = new List<byte>(macAddr);
            bList.Reverse();
            macAddr = bList.ToArray();

            //bte配列のデータをStringにする（区切り文字も選択する可）
            string macAddress = BitConverter.ToString(macAddr);

            return macAddress;
        }

        #region IPrepTimeStart メンバ
        /// <summary>
        /// 開始条件を設定する。
        /// </summary>
        /// <param name="mode">PrepStartMode</param>
        public void SetPrepStartMode(PrepStartMode mode)
        {
            // The start mode is written as an int parameter, unlike the overlap settings, which
            // are written as short.
            _gcParam.SetValueForDownload("BTPR", (int)mode);
        }

        /// <summary>
        /// 開始条件を取得する。
        /// </summary>
        /// <returns>PrepStartMode</returns>
        public PrepStartMode GetPrepStartMode()
        {
            int value = _gcParam.GetValue<int>("BTPR");
            // As with the overlap type, an unnamed stored number is returned as an unnamed
            // PrepStartMode rather than rejected.
            PrepStartMode mode = (PrepStartMode)Enum.ToObject(typeof(PrepStartMode), value);
            return mode;
        }
        #endregion
        #region StartUp
        /// <summary>
        /// GCの起動を行います。
        /// </summary>
        public void StartUp()
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // 起動制御をまだ作っていない場合、作成
            if (this._startUpManager == null)
            {
                // The manager is created on the first call only, so any state it keeps carries
                // over to later StartUp calls.
                this._startUpManager = new StartUpManager();
            }

            // The current command, monitor and parameter objects and the demo flag are passed on
            // every call, not only when the manager is created.
            this._startUpManager.Start(
                this._gcCommand
                , this._isDemoMode
                , this._gcMonit
                , this._gcParam
                );

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }
        #endregion

        #region AFCLeakCheck (IGCZAFCLeakCheck)

        /// <summary>
        /// Each leak-check method first makes sure the manager exists, so any of them can be called
        /// first; for example, GetAFCLeakCheckStatus before any start creates the manager and asks
        /// it for status.
        /// </summary>
        public void StartAFCLeakCheck(LineNo lineNo)
        {
            this.CreateAFCLeakCheckManager();
            this._afcLeakCheckManager.Start(lineNo);
        }


        public void AbortAFCLeakCheck()
        {
            this.CreateAFCLeakCheckManager();
            this._afcLeakCheckManager.Abort();
        }


        public AFCLeakCheckStatus GetAFCLeakCheckStatus()
        {
            this.CreateAFCLeakCheckManager();
            return this._afcLeakCheckManager.GetStatus();
        }

        public AFCLeakCheckResult GetAFCLeakCheckResult(LineNo lineNo)
        {
            this.CreateAFCLeakCheckManager();
            return this._afcLeakCheckManager.GetResult(lineNo);
        }

        #endregion


        #region InjMaintenance
        /// <summary>
        /// カラム交換シミュレータ進行ステータスの取得
        /// </summary>
        public ColumnOrSeptumChangeProcStatus MonitInjMaintenanceStatus()
        {
            // "COCH" is read from monitored values as a status, and the same name is used as a
            // command: 1 starts the simulator and 0 stops it.
            ColumnOrSeptumChangeProcStatus status = _gcMonit.GetValue<ColumnOrSeptumChangeProcStatus>("COCH");
            return status;
        }

        /// <summary>
        /// カラム交換シミュレータ開始
        /// </summary>
        public void StartInjMaintenance()
        {
            this._gcCommand.SetValue("COCH", 1);
        }

        /// <summary>
        /// カラム交換シミュレータ停止
        /// </summary>
        public void AbortInjMaintenance()
        {
            this._gcCommand.SetValue("COCH", 0);
        }

        /// <summary>
        /// カラム交換シミュレータ開始可能かどうかをチェック
        /// </summary>
        public bool CanStartInjMaintenance()
        {
            // Both conditions must hold: the status must be Idle and the system must be on; either
            // one failing returns false.
            ColumnOrSeptumChangeProcStatus status = _gcMonit.GetValue<ColumnOrSeptumChangeProcStatus>("COCH");
            if (status != ColumnOrSeptumChangeProcStatus.Idle)
            {
                return false;
            }
            bool isSysteOn = this._gcMonit.IsSystemOn;
            if (isSysteOn == false)
            {
                return false;
            }

            return true;
        }
        #endregion
        #region PseudoRun
        /// <summary>
        /// Pseudo Runをスタートさせます。
        /// </summary>
        /// <returns>
        /// </returns>
        public void StartPseudoRun()
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // Without _gcAD, starting and stopping do nothing and IsPseudoRun reports false.
            if (this._gcAD != null)
            {
                this._gcAD.StartPseudoRun();
            }

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Pseudo Runを判断します。
        /// </summary>
        /// <returns>
        /// Trueで実行中
        /// </returns>
        public bool IsPseudoRun()
        {
            if (this._gcAD == null)
            {
                return false;
            }

            bool isExec = this._gcAD.IsPseudoRun();

            // Only a running result is logged; a false result returns without a log entry.
            if (isExec)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Info,
                    string.Format("IsPseudoRun():{0}", isExec));
            }

            return isExec;
        }

        /// <summary>
        /// Pseudo Runをストップさせます。
        /// </summary>
        /// <returns>
        /// </returns>
        public void StopPseudoRun()
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            if (this._gcAD != null)
            {
                this._gcAD.StopPseudoRun();
            }

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }
        #endregion

        #region IEndOfDataOperation メンバ

        /// <summary>
        /// EndOfiData イベントの発生状態の取得
        /// </summary>
        /// <returns>EndOfiData イベントの発生状態</returns>
        public bool GetEndOfData()
        {
            // With no status manager, end of data is reported as already reached.
            if (this._gcStatusManager == null)
            {
                return true;
            }

            return this._gcStatusManager.GetEndOfData();
        }


        /// <summary>
        /// EndOfiData イベントを取得して、EndOfiData状態をリセットする。
        /// </summary>
        public void ResetEndOfData()
        {
            // Without a status manager the reset does nothing.
            if (this._gcStatusManager != null)
            {
                this._gcStatusManager.ResetEndOfData();
            }
        }

        #endregion

        #region IGCZSystemCheckWithEstimatedTime メンバ
        /// <summary>
        /// システムチェックステータスを取得
        /// </summary>

        public void GetSystemCheckStatusWithEstimatedTime(
            out SystemCheckStatus status,
            out SystemCheckProcessing processingItem,
            out int progressPercent,
            out int estimatedTotalTime,
            out int estimatedRemainingTime
            )
        {
            // Unlike the pseudo-run and end-of-data members, a missing manager here throws rather
            // than returning a default.
            if (this._systemCheckManager == null)
            {
                throw new InvalidOperationException("_systemCheckManager is null");
            }

            this._systemCheckManager.GetSystemCheckStatus(out status,out processingItem, out progressPercent ,out estimatedTotalTime , out estimatedRemainingTime);
        }

        #endregion


        /// <summary>
        /// ROMバージョン文字列を作成します。
        /// </summary>
        private string MakeROMVersion(
            FileWithHeaderReadData instFile,
            string mainRomVerCommand,
            string mainRomVerStringFormat,
            string customMadeCommand)
        {
            string writeVer = string.Empty;

            #region write main version
            ushort paramID = 0;
            float mainRomVer;
            try
            {
                // The command name is turned into a Monit parameter ID and then read from the
                // file; a main version of 0 means none, giving an empty result and no suffix
                // lookup.
                paramID = CommandParameterIDProvider.CommandToID(mainRomVerCommand, ECommandType.Monit);
                mainRomVer = instFile.GetValue<float>(paramID);

                if (mainRomVer == 0) 
                {
                    writeVer = string.Empty;
                }
                else
                {
                    // The invariant culture keeps '.' as the decimal separator whatever the system
                    // locale is.
                    writeVer = mainRomVer.ToString(mainRomVerStringFormat, CultureInfo.InvariantCulture);
                }

            }
            catch (Exception ex)
            {
                // Failure in the lookup or formatting leaves writeVer empty, so the method logs
                // the error and returns an empty string.
                NCBMLogger.Logger.LogException(
                    ELogLevel.Error,
                    string.Format("CombineROMVersion ({0})", mainRomVerCommand),
                    ex);
                return writeVer;
            }
            #endregion

            if (string.IsNullOrEmpty(writeVer))
            {

                return string.Empty;
            }

            string custmadeVer = writeVer;
            #region add custom made version
            int customVal = 0;
            char customChar;
            try
            {
                paramID = CommandParameterIDProvider.CommandToID(customMadeCommand, ECommandType.Monit);
                // The custom-made value is looked up the same way, but read as an int.
                customVal = instFile.GetValue<int>(paramID);

                if (customVal == 0)
                {
                    return custmadeVer;
                }

                // Convert.ToChar throws for values outside 0–65535; that is caught below and the
                // main version is returned without a suffix. For example, customVal 65 gives 'A',
                // so "2.10" becomes "2.10A".
                customChar = System.Convert.ToChar(customVal);
                // A character '0' (value 48), like a value of 0, means no custom-made suffix.
                if (customChar == '0')
                {
                    return custmadeVer;
                }

                custmadeVer = writeVer + customChar;

            }
            catch (Exception ex)
            {
                NCBMLogger.Logger.LogException(
                    ELogLevel.Error,
                    string.Format("CombineROMVersion (Main ver.{0}, Command:{1})", writeVer, customMadeCommand),
                    ex);
                // custmadeVer is assigned only after the character passes its checks, so on
                // failure it still equals the plain main version.
                return custmadeVer;
            }
            #endregion

            return custmadeVer;
        }

        /// <summary>
        /// ポートを非同期で閉じるためのデリゲートです。
        /// </summary>
        private delegate void AsyncClosePortCaller();
    }
}
