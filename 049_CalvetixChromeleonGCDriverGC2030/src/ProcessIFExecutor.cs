/*
 * Wraps one module's process interface together with the injector type IDs it can serve, and runs
 * queries against it under a temporarily swapped method. Each query reads the interface's default
 * method settings, installs the method XML to evaluate, and asks an optional capability interface
 * (autosampler, device group runtime, or chromatogram, UV spectrum and AUX trace) for its answer.
 * A finally block then reinstalls the default, even when the query throws. When the process
 * interface lacks the needed capability, the result is empty: an empty VialValidationResult, a
 * runtime of zero, or no trace entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Chm=Calvetix.ChromeleonGCDriver;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using UCIF0=Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
  /// <summary>
  /// ProcessIFのインジェクタを含んでいるフラグを持ったクラス
  /// </summary>
  public class ProcessIFExecutor
  {
    //フィールド
    private IUCProcessIFMethod _processIF;
    /// <summary>
    /// Module-and-order key that ProcessIFExecuterList.Find compares through AreSame.
    /// </summary>
    private UCIFUniqueID _ucIFID;
    private List<string> _possibleInjectorIDs = new List<string>();


    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="ucIFID">特定のUCIFを示すID</param>
    /// <param name="processIF">分析IF</param>
    /// <param name="possibleInjectorIDs">取りえるインジェクタの種類IDリスト</param>
    public ProcessIFExecutor(
      UCIFUniqueID ucIFID,
      IUCProcessIFMethod processIF,
      List<string> possibleInjectorIDs
      )
    {
      this._ucIFID = ucIFID;
      this._processIF = processIF;
      // The IDs are copied, so later changes to the caller's list don't affect IsThis.
      this._possibleInjectorIDs.AddRange(possibleInjectorIDs);
    }

    /// <summary>
    /// UCを特定するID
    /// </summary>
    public UCIFUniqueID UCId
    {
      get { return this._ucIFID; }
    }

    #region メソッド
    /// <summary>
    /// 指定IDを持っているかどうかの検索メソッド
    /// </summary>
    /// <param name="ucInjectorTypeID">UCID</param>
    /// <returns>あったらTrue</returns>
    public bool IsThis(string ucInjectorTypeID)
    {
      // Exact, case-sensitive match against the collected IDs; a null argument matches only if a
      // null ID was collected.
      return this._possibleInjectorIDs.Contains(ucInjectorTypeID);
    }

    /// <summary>
    /// シーケンスセルのPosition、Volumeの検証機能
    /// </summary>
    /// <param name="methodXML">Method(修正版のXMLではなく、実際のXMLを渡すこと。結果が戻らなくなるので)</param>
    /// <param name="uc_injectorTypeID">uc injector type ID</param>
    /// <param name="uc_position">position</param>
    /// <param name="uc_volume">volume</param>
    /// <returns>検証結果</returns>
    public VialValidationResult ValidateVial(string methodXML,
                                            string uc_injectorTypeID,
                                            string uc_position,
                                            double uc_volume)
    {
      //検証しやすいようにメソッドの内容を置き換え
      string defaultRoutineAnalysisMethod;
      // The default read here, not whatever method was set before the call, is what the finally
      // block reinstalls.
      this._processIF.GetDefaultMethodSettings(out defaultRoutineAnalysisMethod);//bckup
      try
      {
        // Per the parameter note, methodXML must be the actual method XML, because results don't
        // come back otherwise.
        this._processIF.SetMethodSettings(methodXML);
        //検証
        var injector = this._processIF
                            as IUCProcessIFAutosampler;
        // Returning here still runs the finally block, so a non-autosampler module is also left on
        // its default method.
        if (injector == null)
        {
          //AS以外が来たとき
          return new VialValidationResult();
        }
        string posiResult, volResult;
        // Position is checked first, then the volume at that position; both output strings go into
        // the result unchanged.
        injector.ValidateVial(uc_injectorTypeID, uc_position, out posiResult);
        injector.ValidateInjectionVolume(uc_injectorTypeID,
                                         uc_volume,
                                         uc_position,
                                         out volResult);
        return new VialValidationResult(posiResult, volResult);
      }
      finally
      {
        this._processIF.SetMethodSettings(defaultRoutineAnalysisMethod);//bckupのXML
      }
    }

    /// <summary>
    /// シーケンスセルのPosition、Volumeの検証機能
    /// </summary>
    /// <param name="uc_injectorTypeID">uc injector type ID</param>
    /// <param name="uc_position">position</param>
    /// <param name="uc_volume">volume</param>
    /// <returns>検証結果</returns>
    public VialValidationResult ValidateVial(string uc_injectorTypeID,
                                            string uc_position,
                                            double uc_volume)
    {
      //検証しやすいようにメソッドの内容を置き換え
      string defaultRoutineAnalysisMethod;
      // This overload validates against the module's default method, so the same XML is installed
      // before and after the check.
      this._processIF.GetDefaultMethodSettings(out defaultRoutineAnalysisMethod);//bckup
      try
      {
        //デフォルトのメソッドで検証する
        this._processIF.SetMethodSettings(defaultRoutineAnalysisMethod);
        //検証
        var injector = this._processIF
                            as IUCProcessIFAutosampler;
        if (injector == null)
        {
          //AS以外が来たとき
          return new VialValidationResult();
        }
        string posiResult, volResult;
        injector.ValidateVial(uc_injectorTypeID, uc_position, out posiResult);
        injector.ValidateInjectionVolume(uc_injectorTypeID,
                                         uc_volume,
                                         uc_position,
                                         out volResult);
        return new VialValidationResult(posiResult, volResult);
      }
      finally
      {
        this._processIF.SetMethodSettings(defaultRoutineAnalysisMethod);//bckupのXML
      }
    }

    /// <summary>
    /// IUCProcessDeviceGroupRuntimeを持っているUCの装置単位の分析時間取得
    /// 公開している
    /// </summary> 
    /// <param name="methodXML">メソッドXML</param>
    /// <returns>分析時間</returns>
    public double GetMethodRunTime(string methodXML)
    {
      // The capability check comes before the backup, so a module without device group runtime
      // returns 0 without its method settings being touched.
      var deviceGroupRunTime = this._processIF as IUCProcessDeviceGroupRuntime;
      if (deviceGroupRunTime == null)
      {
        return 0.00d;
      }
      //検証用XMLのバックアップ
      string defaultRoutineAnalysisMethod;
      this._processIF.GetDefaultMethodSettings(out defaultRoutineAnalysisMethod);
      try
      {
        //XMLを置き換える
        this._processIF.SetMethodSettings(methodXML);
        var desiredRuntime = 0.00d;
        var displayUnit = string.Empty;
        // The display unit is read but dropped, so the number comes back in whatever unit the
        // module reports.
        deviceGroupRunTime.GetDeviceRuntime(out desiredRuntime, out displayUnit);
        return desiredRuntime;
      }
      finally
      {
        //バックアップXMLをセット
        this._processIF.SetMethodSettings(defaultRoutineAnalysisMethod);
      }
    }

    /// <summary>
    /// IUCProcessIFChromTraceを持っているUCのTrace情報を返す
    /// </summary>
    /// <param name="methodXML">メソッドXML</param>
    /// <param name="channelIDs">挿入ID、Traceナンバーを取りまとめたクラスのリスト</param>
    /// <returns>Key（挿入ID、Traceナンバーを取りまとめたクラス）と
    /// Value（trace情報）のペアのリスト</returns>
    public List<KeyValuePair<T, IUCTraceRunInfoBase>> GetMethodRunInfo<T>(
                      string methodXML, List<T> channelIDs)
                          where T : class, IChannelInfoID
    {
      //検証用XMLのバックアップ
      string defaultRoutineAnalysisMethod;
      // Only the trace lookups below run under methodXML; the default is put back once every
      // channel has been processed.
      this._processIF.GetDefaultMethodSettings(out defaultRoutineAnalysisMethod);
      try
      {//XMLを置き換える
        this._processIF.SetMethodSettings(methodXML);
        var retList = new List<KeyValuePair<T, IUCTraceRunInfoBase>>();
        //チャネル情報のIFのキーに与えられたIDのTrace情報があれば取得する
        foreach (T oneChannelID in channelIDs)
        {
          // Each channel's signal type and trace number choose the trace kind. A channel whose
          // trace info is null is dropped, so the result can be shorter than channelIDs but keeps
          // their order; e.g. channels [Chromatogram 1, Aux 2] on a module with only chromatogram
          // trace support give at most one pair, for the first channel.
          var traceRunInfo = CreateTraceRunInfo(oneChannelID.SignalType, oneChannelID.TraceNo);
          if (traceRunInfo != null)
          {
            retList.Add(new KeyValuePair<T, IUCTraceRunInfoBase>(oneChannelID, traceRunInfo));
          }
        }
        return retList;
      }
      finally
      {//バックアップXMLをセット
        this._processIF.SetMethodSettings(defaultRoutineAnalysisMethod);
      }
    }

    /// <summary>
    /// Traceの種類に応じてTrace情報を作成する
    /// </summary>
    /// <param name="signalType">Traceの種類</param>
    /// <param name="traceNum">Trace番号</param>
    /// <returns>Trace情報</returns>
    private IUCTraceRunInfoBase CreateTraceRunInfo(SignalType signalType, int traceNum)
    {
      //種類ごとに分岐する
      if (signalType == SignalType.Chromatogram)
      {
        //クロマトグラム
        var chromTraceIf = this._processIF as IUCProcessIFChromTrace;
        // A null from here, or a null info from the getter below, makes GetMethodRunInfo skip the
        // channel; the same holds for the spectrum and AUX branches.
        if (chromTraceIf == null)
        {
          return null;
        }
        IUCChromTraceRunInfo info;
        chromTraceIf.GetChromTraceRunInfo(traceNum, out info);
        return info;
      }
      else if (signalType == SignalType.Spectrum)
      {
        //UVスペクトラム
        var uvTraceIf = this._processIF as IUCProcessIFUVSpectrumTrace;
        if (uvTraceIf == null)
        {
          return null;
        }
        IUCUVSpectrumTraceRunInfo info;
        uvTraceIf.GetUVSpectrumTraceRunInfo(traceNum, out info);
        return info;
      }
      else if (signalType == SignalType.Aux)
      {
        //AUXクロマトグラム
        var auxTraceIf = this._processIF as IUCProcessIFAuxTrace;
        if (auxTraceIf == null)
        {
          return null;
        }
        IUCAuxTraceRunInfo info;
        auxTraceIf.GetAuxTraceRunInfo(traceNum, out info);
        return info;
      }
      // Signal types other than Chromatogram, Spectrum and Aux produce no trace info.
      return null;
    }
    #endregion
  }
}
