/*
 * Simulates a system diagnosis without a real device, driven only by elapsed time. Start sets the
 * monitor status to Diagnosis, replaces the result and records Environment.TickCount; each Update
 * then maps the time since Start to a processing stage, one stage per 3 seconds. At the ninth
 * stage, Update returns Idle, builds a demo result through CreateResult and sets the status to
 * NotReady. CreateResult fills each result item with generated or fixed values and with thresholds
 * read from the parameter object, and uses the settings from SetSettings to decide which items
 * count as checked. SetSettings must therefore be called before the diagnosis reaches completion.
 */
using System;
using System.Collections.Generic;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.SystemCheck
{
    /// <summary>
    /// 仮想システムチェッククラス
    /// </summary>
    /// <remarks>
    /// Start()からの経過時間で進捗を求め、９段階目に達した時に検査完了とする。
    /// 検査結果については、_settingsにどの項目をチェックするかの情報が記載している。_settingsを読んで結果を作成する
    /// </remarks>
    internal class SystemCheckDemo
    {
        /// <summary>
        /// GCモニタ
        /// </summary>
        private GCMonit _gcMonitForDemo;
        /// <summary>
        /// GCパラメータ
        /// </summary>
        private GCParam _gcParamForDemo;
        /// <summary>
        /// 診断項目
        /// </summary>
        private SystemCheckSettings _settings;
        /// <summary>
        /// 仮想機接続形での診断結果
        /// </summary>
        private SystemCheckResult _result = new SystemCheckResult();
        /// <summary>
        /// 診断処理現状
        /// </summary>
        private SystemCheckProcessing _processing;
        /// <summary>
        /// Start()が呼ばれた時のTickCount
        /// </summary>
        private int _startTickCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gcMonit">仮想機接続による結果作成時に使用</param>
        /// <param name="gcParam">仮想機接続による結果作成時に使用</param>
        public SystemCheckDemo(GCMonit gcMonit, GCParam gcParam)
        {
            // Both objects are kept by reference: the monitor receives status changes, and the
            // parameter object supplies thresholds when the result is built.
            _gcMonitForDemo = gcMonit;
            _gcParamForDemo = gcParam;
        } // SystemCheckDemo

        /// <summary>
        /// システム診断を開始する
        /// </summary>
        /// <returns>常にOK</returns>
        public CRError Start()
        {
            // The status goes to Diagnosis before the timer starts.
            _gcMonitForDemo.OverwriteValue<Def.Stts>("STTS", Def.Stts.Diagnosis);
            // A new result object replaces the previous one, so a caller still holding the old
            // instance from GetSystemCheckResult keeps the old values.
            _result = new SystemCheckResult();
            _result.TotalResult = ESystemCheckTotalResult.NoResult;
            _processing = SystemCheckProcessing.CheckingValues;
            // Start tick for Update. Environment.TickCount wraps around, but the int subtraction
            // in Update still yields the right elapsed time across one wrap.
            _startTickCount = Environment.TickCount;
            return CRError.OK;
        } // Start

        /// <summary>
        /// システム診断を強制的に終了する
        /// </summary>
        /// <returns>常にOK</returns>
        public CRError Stop()
        {
            // Only the status changes here; _processing, _result and the start tick stay as they
            // are, so a later Update still measures from the last Start.
            _gcMonitForDemo.OverwriteValue<Def.Stts>("STTS", Def.Stts.NotReady); // 強制停止 送らなくても停止する問題が発生しているので念のため。再送してしまうかも。
            return CRError.OK; 
        } // Stop

        /// <summary>
        /// 診断結果を取得する
        /// </summary>
        /// <returns>GCに対して送信するシステム診断結果</returns>
        public SystemCheckResult GetSystemCheckResult()
        {
            // Returns the live instance. Until completion this is the empty NoResult object from
            // Start, and CreateResult later fills that same object.
            return _result;
        } // GetSystemCheckResult

        /// <summary>
        /// システム診断の実行
        /// </summary>
        /// <returns>システム診断の実行状態</returns>
        /// <remarks>
        /// GCに対するUpdateはこちらで行うがパラメータやステータスの取得は行われないので
        /// ライブラリ利用者側では定期的にそれを行う必要がある。
        /// 
        /// </remarks>
        public SystemCheckProcessing Update()
        {
            // Without a prior Start the start tick is zero, so the elapsed time equals the raw
            // tick count and the check usually completes at once.
            int now = Environment.TickCount;
            int diff = now - _startTickCount;
            // The stage is elapsed milliseconds / 3000 + 1. For example, 7,500 ms gives 7500 /
            // 3000 + 1 = 3, while 24,000 ms or more gives 9, which counts as complete.
            int times = (diff / 3000) + 1; // 3秒に1回
            if (9 <= times)
            {
                _processing = SystemCheckProcessing.Idle;
                // Once that time has passed, every later Update call rebuilds the result and sends
                // the NotReady status again.
                CreateResult();
                 _gcMonitForDemo.OverwriteValue<Def.Stts>("STTS", Def.Stts.NotReady); // 強制停止 送らなくても停止する問題が発生しているので念のため。再送してしまうかも。
            }
            else
            {
                // Stages 1 to 8 are cast straight to SystemCheckProcessing by number, so the
                // enum's numeric values must match them.
                _processing = (SystemCheckProcessing)Enum.ToObject(typeof(SystemCheckProcessing), times);
            }
            return _processing;
        } // Update

        /// <summary>
        /// 結果を作成するためのメソッド
        /// </summary>
        private void CreateResult()
        {
            try
            {
                // The result is filled from a zeroed buffer first; if that throws, the exception
                // is dropped and the finally block still fills in the demo values.
                byte[] bytes = new byte[SystemCheckResult.MinimumByteSize];
                // The result is first reset from a zeroed buffer of the minimum size; if that
                // throws, the exception is dropped and the finally block still fills the items.
                _result.SetBytes(bytes);
            }
            catch (Exception)
            {
            }
            finally // うまく取れないとき（Paramと読み方のキーが違うときなどがあり例外が発生するがデモを見せるので、次に進む。）
            {
                SystemCheckResultItem item = null;
                // 閾値を参照する診断結果①
                { // PLTの減圧（負圧）チェック  ANLT
                    Dictionary<ESystemCheckResultItemID, string> dicItemsPlt = new Dictionary<ESystemCheckResultItemID, string>()
                    { // サンプル入力用のPLTの減圧（負圧）の結果（閾値参照する項目）
                        { ESystemCheckResultItemID.CAR1Septum, "ANLT" } , { ESystemCheckResultItemID.CAR2Septum, "ALT2" } , { ESystemCheckResultItemID.CAR3Septum, "ALT3" } , { ESystemCheckResultItemID.CAR4Septum, "ALT4" } 
                    };
                    foreach( KeyValuePair<ESystemCheckResultItemID,string> kvp in dicItemsPlt )
                    {
                        // Each item is fetched, changed and written back with OverwriteResultItem;
                        // the other groups below follow the same pattern.
                        item = _result.GetResultItem( kvp.Key );
                        // The actual value is the current millisecond, 0 to 999, compared against
                        // the threshold parameter named in the table.
                        item.ActualValue = DateTime.Now.Millisecond;
                        item.Threashold = _gcParamForDemo.GetValue<float>( kvp.Value );
                        CreateResultItemResult( ref item , _settings.Septum );
                        _result.OverwriteResultItem(item.ItemID, item);
                    }
                }
                // 閾値を参照する診断結果②
                { // CCLの減圧（負圧）チェック  ALL1
                    Dictionary<ESystemCheckResultItemID, string> dicItemsCcl = new Dictionary<ESystemCheckResultItemID, string>()
                    {
                        { ESystemCheckResultItemID.CAR1Insert, "ALL1" } , { ESystemCheckResultItemID.CAR2Insert, "ALL2" } , { ESystemCheckResultItemID.CAR3Insert, "ALL3" } , { ESystemCheckResultItemID.CAR4Insert, "ALL4" }
                    };
                    foreach (KeyValuePair<ESystemCheckResultItemID, string> kvp in dicItemsCcl)
                    {
                        item = _result.GetResultItem(kvp.Key);
                        item.ActualValue = DateTime.Now.Millisecond;
                        item.Threashold = _gcParamForDemo.GetValue<float>(kvp.Value);
                        // Insert items use the Insert setting, with the same
                        // millisecond-versus-threshold rule as the septum items.
                        CreateResultItemResult(ref item, _settings.Insert); // PLTのチェックに入っている。しかし仕方ない。
                        _result.OverwriteResultItem(item.ItemID, item);
                    }
                }
                // 経過時間を参照する診断結果① 検体導入部冷却（PLT）EnableTempCheckToBackup  CCRG
                {
                    Dictionary<ESystemCheckResultItemID, string> dicItems = new Dictionary<ESystemCheckResultItemID, string>()
                    { // サンプル入力用の検体導入部冷却（PLT）の結果（閾値参照する項目）
                        { ESystemCheckResultItemID.OvenCRG, "CCRG" } , { ESystemCheckResultItemID.INJ2CRG, "ACRG" } 
                    };
                    foreach (KeyValuePair<ESystemCheckResultItemID, string> kvp in dicItems)
                    {
                        item = _result.GetResultItem(kvp.Key);
                        // Minute times second gives 0 to 3,481 (for example 12 × 30 = 360), so the
                        // outcome depends on the clock compared against the stored threshold.
                        item.ActualValue = (float)DateTime.Now.Minute * (float)DateTime.Now.Second; // サンプル入力用
                        item.Threashold = _gcParamForDemo.GetValue<float>(kvp.Value);
                        CreateResultItemResult(ref item, _settings.CRGCoolant);
                        _result.OverwriteResultItem(item.ItemID, item);
                    }
                }
                // 経過時間を参照する診断結果② 自動注入装置冷却  WithoutSamplerCheckToBackup  ASC1
                {
                    Dictionary<ESystemCheckResultItemID, string> dicItems = new Dictionary<ESystemCheckResultItemID, string>()
                    { // サンプル入力用の自動注入機冷却の結果（閾値参照する項目）
                        { ESystemCheckResultItemID.AOC1Syringe, "ASC1" } , { ESystemCheckResultItemID.AOC2Syringe, "ASC2" } 
                    };
                    foreach (KeyValuePair<ESystemCheckResultItemID, string> kvp in dicItems)
                    {
                        item = _result.GetResultItem(kvp.Key);
                        // Same clock-based value as the CRG items, checked against the ASC
                        // parameters and the AOCSyringe setting.
                        item.ActualValue = (float)DateTime.Now.Minute * (float)DateTime.Now.Second; // サンプル入力用
                        item.Threashold = _gcParamForDemo.GetValue<float>(kvp.Value);
                        CreateResultItemResult(ref item, _settings.AOCSyringe);
                        _result.OverwriteResultItem(item.ItemID, item);
                    }
                }
                // 冷却ファンのチェック
                #region LCD
                { // LCD
                    item = _result.GetResultItem(ESystemCheckResultItemID.LCD);
                    // Fixed sample values that sit below their thresholds, so LCD and Fan pass
                    // whenever they are checked and of the Full data type.
                    item.ActualValue = 12345;
                    item.Threashold = 50000;
                    CreateResultItemResult( ref item , _settings.LCDBackLight );
                    _result.OverwriteResultItem(item.ItemID, item);
                }
                #endregion LCD
                #region Fan
                { // Fan
                    item = _result.GetResultItem(ESystemCheckResultItemID.Fan);
                    item.ActualValue = 23456;
                    item.Threashold = 54321;
                    CreateResultItemResult(ref item, _settings.Fan);
                    _result.OverwriteResultItem(item.ItemID, item);
                }
                #endregion Fan
                #region 温度センサ
                { // 温度センサ（１～９、基準温度）　閾値を参照していない1つ目
                    ESystemCheckResultItemID[] ids = new ESystemCheckResultItemID[]{
                        ESystemCheckResultItemID.OvenTempSensor,
                        ESystemCheckResultItemID.INJ1TempSensor,
                        ESystemCheckResultItemID.DET1TempSensor,
                        ESystemCheckResultItemID.INJ2TempSensor,
                        ESystemCheckResultItemID.DET2TempSensor,
                        ESystemCheckResultItemID.AUX3TempSensor,
                        ESystemCheckResultItemID.AUX4TempSensor,
                        ESystemCheckResultItemID.AUX5TempSensor,
                        ESystemCheckResultItemID.SateTempSensor
                    };
                    for (int i = 0; i < ids.Length; i++)
                    {
                        ESystemCheckResultItemID id = ids[i];
                        item = _result.GetResultItem(id);
                        // The actual value is millisecond × (i + 1) and the threshold is 1000 × (i
                        // + 1), so the actual always stays below the threshold, for example 800 ×
                        // 3 = 2400 against 3000. These sensors therefore pass whenever they are
                        // checked and of the Full type.
                        item.ActualValue = DateTime.Now.Millisecond * (i + 1);
                        item.Threashold = 1000f * (i + 1);
                        CreateResultItemResult(ref item, _settings.TemperatureSensor);
                        _result.OverwriteResultItem(item.ItemID, item);
                    }
                }
                #region 閾値を参照しない温度センサ
                { // 閾値を参照していない2つ目（検体導入部）
                    // No values are set for OverHeat, so its outcome depends only on the setting
                    // and on the values already in the item.
                    item = _result.GetResultItem(ESystemCheckResultItemID.OverHeat);
                    CreateResultItemResult( ref item , _settings.TemperatureSensor );
                    _result.OverwriteResultItem(ESystemCheckResultItemID.OverHeat, item);
                }
                #endregion 閾値を参照しない温度センサ
                #endregion 温度センサ
                #region DC電圧チェック
                { // DC電圧チェック
                    Dictionary<ESystemCheckResultItemID, float> dic = new Dictionary<ESystemCheckResultItemID, float>()
                    { // 閾値を参照していないがサンプルで表示するために値を入力する。
                        { ESystemCheckResultItemID.DC5V, 4.99f } , { ESystemCheckResultItemID.DC24V, 24.01f } , { ESystemCheckResultItemID.DC_15V, -15f }

                    };
                    foreach( KeyValuePair<ESystemCheckResultItemID,float> kvp in dic )
                    {
                        item = _result.GetResultItem(kvp.Key);
                        // Only actual values are set; a threshold comparison, if the item's data
                        // type calls for one, uses the threshold already stored in the item.
                        item.ActualValue = kvp.Value;
                        CreateResultItemResult(ref item, _settings.DCVoltage);
                        _result.OverwriteResultItem(item.ItemID, item);
                    }
                }
                #endregion DC電圧チェック
                #region 環境温度チェック
                { // 環境温度チェック
                    Dictionary<ESystemCheckResultItemID, float> dic = new Dictionary<ESystemCheckResultItemID, float>()
                    { // 閾値を参照していないがサンプルで表示するために値を入力する。
                        { ESystemCheckResultItemID.RoomTemp, 28.6f } , { ESystemCheckResultItemID.AtmPress, 100.2f } 
                    };
                    foreach (KeyValuePair<ESystemCheckResultItemID, float> kvp in dic)
                    {
                        item = _result.GetResultItem(kvp.Key);
                        item.ActualValue = kvp.Value;
                        CreateResultItemResult(ref item, _settings.Environment);
                        _result.OverwriteResultItem(item.ItemID, item);
                    }
                }
                #endregion 環境温度チェック
                #region PrimaryPress(４個の項目がある）
                { // PrimaryPress(４個の項目がある）
                    Dictionary<ESystemCheckResultItemID, string> dic = new Dictionary<ESystemCheckResultItemID, string>()
                    { // 閾値を参照していないがサンプルで表示するために値を入力する。
                        { ESystemCheckResultItemID.CAR1PrimPress, "PRPR" } , { ESystemCheckResultItemID.CAR2PrimPress, "PRP2" } , { ESystemCheckResultItemID.CAR3PrimPress, "PRP3" } , { ESystemCheckResultItemID.CAR4PrimPress, "PRP4" } 
                    };
                    foreach( KeyValuePair<ESystemCheckResultItemID,string> kvp in dic )
                    {
                        // The parameter holds a primary pressure selection, read as an int and
                        // cast to PrimaryPressure; a value not handled below leaves both numbers
                        // at zero.
                        int dicNum = _gcParamForDemo.GetValue<int>( kvp.Value );
                        PrimaryPressure pressure = (PrimaryPressure)Enum.ToObject(typeof(PrimaryPressure), dicNum);
                        // 初期値
                        float actualValue = 0;
                        float threashold = 0;
                        switch (pressure)
                        {
                            case PrimaryPressure.e600:
                                // In each handled case the actual value exceeds the threshold (950
                                // > 750, 712 > 350, 480 > 150), so a checked Full item compares as
                                // Fail.
                                actualValue = 950;
                                threashold = 750;
                                break;
                            case PrimaryPressure.e980:
                                actualValue = 712;
                                threashold = 350;
                                break;
                            case PrimaryPressure.e400:
                                actualValue = 480;
                                threashold = 150;
                                break;
                        }
                        item = _result.GetResultItem(kvp.Key);
                        item.ActualValue = actualValue;
                        item.Threashold = threashold;
                        CreateResultItemResult(ref item, _settings.PrimaryPress);
                        // Fail is turned into Pass, so primary pressure items end as Pass or
                        // NotSelected and never make the total fail.
                        if (item.Result == DrepResultCode.Fail) // 中止になっていた場合は正常にとばす。
                        {
                            item.Result = DrepResultCode.Pass;
                        }
                        _result.OverwriteResultItem(item.ItemID, item);
                    }
                }
                #endregion PrimaryPress
                
                // 総合結果の作成 GC診断のデータにはTotalResultは含まれていないため以下のように決定。
                _result.TotalResult = ESystemCheckTotalResult.Pass;
                // The total becomes Fail as soon as any item in the enum is Fail, and stays Pass
                // otherwise; IDs for which GetResultItem returns null are skipped.
                System.Array ests = Enum.GetValues(typeof(ESystemCheckResultItemID));
                foreach (ESystemCheckResultItemID testEst in ests)
                {
                    SystemCheckResultItem testItem = _result.GetResultItem(testEst);
                    if( testItem != null )
                    {
                        if (testItem.Result == DrepResultCode.Fail)
                        {
                            _result.TotalResult = ESystemCheckTotalResult.Fail;
                            break;
                        }
                    }
                }
                // The demo result always forbids local start and stamps the current UTC time as
                // the last forbidden time.
                _result.LocalStartSettings.Value = SystemCheckResult.LocalStartSettingsData.eLocalStartValue.Forbid;
                _result.LocalStartSettings.IsValidLastForbiddenDateTime = true;
                _result.LocalStartSettings.LastForbiddenDateTimeUTC = DateTime.UtcNow;
            } // finally
        } // CreateResult

        /// <summary>
        /// 診断項目の結果を設定する
        /// </summary>
        /// <param name="resultItem">診断項目</param>
        /// <param name="isChecked">診断対象か</param>
        private void CreateResultItemResult(ref SystemCheckResultItem resultItem, bool isChecked)
        { // 項目ごとに 診断未実施にするか。結果OKにするか結果NGにするか
            // Unchecked items become NotSelected, whatever their values.
            if (isChecked != true)
            {
                resultItem.Result = DrepResultCode.NotSelected;
                return;
            } // if

            // Only items of the Full data type are compared; other types keep the Result they
            // already had.
            if (resultItem.DataType == SystemCheckResultItem.EDataType.Full) // 閾値を参照する。
            {
                // The comparison is strict, so an actual value equal to the threshold passes.
                if (resultItem.Threashold < resultItem.ActualValue)
                {
                    resultItem.Result = DrepResultCode.Fail;
                }
                else
                {
                    resultItem.Result = DrepResultCode.Pass;
                }
            } // if
        } // CreateResultItemResult

        /// <summary>
        /// 診断参照データ（システム診断設定画面で情報を取得するためのメソッド）
        /// </summary>
        /// <param name="settings">診断参照データ</param>
        public void SetSettings(SystemCheckSettings settings)
        {
            // Kept by reference and read only when CreateResult runs, so changes made to the same
            // settings object before completion take effect.
            _settings = settings;
        } // SetSettings
    } // SystemCheckDemo
} // Calvetix.TalleDex.DALTENIX.SystemCheck 
