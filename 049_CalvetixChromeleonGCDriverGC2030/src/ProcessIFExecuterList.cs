/*
 * Builds a ProcessIFExecutor for each device setting whose module yields an injector config
 * interface, pairing that module's process interface with the injector type IDs the module
 * reports. For each device, the config interface gets the device's CBM configuration, its injector
 * info is read, and the IDs of all injector descriptions under every inject location are gathered.
 * A process interface is then created, given the same CBM configuration and loaded with its own
 * default method settings before being wrapped. A device is skipped when it lacks an injector
 * interface, injector info, inject locations or a process method interface. The two Find overloads
 * look up an executor by injector type ID or by module-and-order ID, returning the first match or
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Chm=Calvetix.ChromeleonGCDriver;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using UCIF=Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
  /// <summary>
  /// シーケンス編集時に使用する。ProcessIFExecuter（検証等の処理）のリスト
  /// </summary>
  public class ProcessIFExecuterList
  {
    //フィールド
    private List<ProcessIFExecutor> _executers = new List<ProcessIFExecutor>();


    //コンストラクタ
    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public ProcessIFExecuterList() : base()
    {
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="ucCreator">IFの生成に使用するUCCreatorクラス</param>
    /// <param name="settingsList">分析装置の設定リスト</param>
    public ProcessIFExecuterList(UCCreator ucCreator, 
      List<IDeviceSettings> settingsList)
      : this()
    {
      //インジェクタを含むUCのみが対象
      foreach (IDeviceSettings oneAuto in settingsList)
      {
        // The result of CreateConfigIF is kept only when it is an IUCConfigIFInjector; null or any
        // other interface leads to the skip below.
        var injectorIf = ucCreator.CreateConfigIF(oneAuto.ModuleID) 
          as IUCConfigIFInjector;
        if (injectorIf == null)
        {
          continue; //インジェクタを持たないUCは何もしない
        }

        //ConfigIF準備
        injectorIf.SetConfigSettings(oneAuto.CBMConfiguration);
        //インジェクト情報取得
        IUCInjectorInfo info;
        injectorIf.GetInjectorInfo(out info);
        if (info == null || info.InjectLocation == null)
        {
          //injectorTypeが見つからない場合は何もしない
          continue;
        }
        //IUCConfigIFInjector持っているUCの種類によってマージ
        var possibleInjectorIDs = new List<string>();
        // A location with a null description list adds nothing; an ID that appears under several
        // locations is added once per occurrence.
        foreach(IUCInjectLocationType injLoacType in info.InjectLocation)
        {
          if(injLoacType.InjectorDescriptions != null)
          {
            foreach(IUCInjectorDescription injDesc in 
                          injLoacType.InjectorDescriptions)
            {
              possibleInjectorIDs.Add(injDesc.ID);
            }
          }
        }

        //IProcessIF生成用コード
        var id = new UCIFUniqueID(oneAuto.ModuleID, oneAuto.DeviceOrder);
        var iucProcessIF = ucCreator.CreateProcessIF(oneAuto.ModuleID)
                              as IUCProcessIFMethod;
        if (iucProcessIF == null)
        {
          continue;
        }
        //デフォルトの検証用XMLを生成するため
        iucProcessIF.SetConfigSettings(oneAuto.CBMConfiguration);
        //検証用XMLを取得する
        string defaultRoutineAnalysisMethod;
        // The module's own default method is installed as the baseline; ProcessIFExecutor
        // reinstalls this same default after each temporary method swap.
        iucProcessIF.GetDefaultMethodSettings(out defaultRoutineAnalysisMethod);
        //XMLの検証用内容をSetする
        iucProcessIF.SetMethodSettings(defaultRoutineAnalysisMethod);
        //PPIF生成
        var executer = new ProcessIFExecutor(id,
                                              iucProcessIF,
                                              possibleInjectorIDs);
        this._executers.Add(executer);
      }
    }


    /// <summary>
    /// 指定injector IDで検索して見つかったExecuterを返す
    /// </summary>
    /// <param name="uc_injectorTypeID">injector Type ID</param>
    /// <returns>検索で一致したExecuter</returns>
    public ProcessIFExecutor Find(string uc_injectorTypeID)
    {
      // When several executors list the same injector type ID, the one from the earliest device in
      // settingsList wins; null when none matches.
      return this._executers.FirstOrDefault(one =>
                                            one.IsThis(uc_injectorTypeID));
    }

    /// <summary>
    /// 指定UC IDで検索して見つかったExecuterを返す
    /// </summary>
    /// <param name="ucID">uc ID</param>
    /// <returns>検索で一致したExecuter</returns>
    public ProcessIFExecutor Find(UCIFUniqueID ucID)
    {
      // Matching goes through UCIFUniqueID.AreSame, so the key built from module ID and device
      // order at construction is what is compared; null when none matches.
      return this._executers.FirstOrDefault(one =>
                                            one.UCId.AreSame(ucID));
    }

  }
}
