/*
 * Turns the status resources of an HS unit into one EVialStatus value and classifies that value.
 * GetVialStatus picks a reader by model. For HS20 it combines up to three string keys: the action
 * phase, the injection phase and the extended equilibration reason. Any other model parses a
 * single action-phase string as a ModeID name and maps it across. Both readers fetch keys through
 * TryGetPrimitiveValue, which reads them straight from the resources or, for the Vial status type,
 * from the VialStatusCollection entry whose element ID matches the one given at construction.
 * Failed reads and unmatched action phases give Idle.
 */
using System.Linq;
using IUCResources = Calvetix.UniversalControl.ResourceInterfaces.IUCResources;
using IUCKeyValue = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue;
using IUCKeyValueInt = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;
using IUCKeyValueBool = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool;
using IUCKeyValueDouble = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;
using IUCKeyValueString = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString;
using IUCKeyValueCollection = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
  /// <summary>
  /// 特定IDのバイヤル状態を取得するクラス
  /// </summary>
  internal class VialStatusResourceValue
  {
    #region // Enumタイプ

    /// <summary>
    /// 【GC側】バイヤルの状態を表す
    /// </summary>
    /// <remarks>
    /// ID は バイヤルステータス リソース名 参照
    /// </remarks> 
    public enum EVialStatus : int
    {
      /// <summary>
      /// 不明
      /// </summary>
      Unknown = 65535,

      /// <summary>
      /// バイヤルなし
      /// </summary>
      Idle = 0,

      /// <summary>
      /// バイヤルが搬送中
      /// </summary>
      CarryIn = 1,

      /// <summary>
      /// バイヤルが搬出中
      /// </summary>
      CarryOut = 2,

      /// <summary>
      /// バイヤルが搬出待ち
      /// </summary>
      WaitToCarryOut = 3,

      /// <summary>
      /// 炉内で空冷中
      /// </summary>
      VialCooling = 4,

      /// <summary>
      /// 炉内から搬出中
      /// </summary>
      VialReturning = 5,

      /// <summary>
      /// 平衡化中
      /// </summary>
      Equilib = 6,

      /// <summary>
      /// 平衡化中
      /// </summary>
      Equilib_GCReady = 7,

      /// <summary>
      /// 平衡化中
      /// </summary>
      Equilib_TrapNotReady = 8,

      /// <summary>
      /// 平衡化中
      /// </summary>
      Equilib_Carry = 9,

      /// <summary>
      /// バイヤル内加圧中
      /// </summary>
      Pressurize = 10,

      /// <summary>
      /// バイヤル内加圧中
      /// </summary>
      PressurizeEquilib = 11,

      /// <summary>
      /// バイヤル内圧の平衡化中
      /// </summary>
      Loading = 12,

      /// <summary>
      /// バイヤル内圧の平衡化中
      /// </summary>
      LoadEquilib = 13,

      /// <summary>
      /// トラップ系統内カラムフラッシュ中
      /// </summary>
      DryPurge = 14,

      /// <summary>
      /// GC カラムへの注入中
      /// </summary>
      Injecting = 15,

      /// <summary>
      /// 移動動作中
      /// </summary>
      VialTransferring = 16,

      /// <summary>
      /// パワーオンシーケンス実行中
      /// </summary>
      PowerOn = 17,

      /// <summary>
      /// イニシャライズ実行中
      /// </summary>
      InitAct = 18,

      /// <summary>
      /// セルフテスト実行中 (コマンド待ち)
      /// </summary>
      SelfTestWaitCommand = 19,

      /// <summary>
      /// セルフテスト実行中 (温度待ち)
      /// </summary>
      SelfTestWaitTemperature = 20,

      /// <summary>
      /// セルフテスト実行中
      /// </summary>
      SelfTest = 21,

      /// <summary>
      /// 加熱ヒータプレヒート状態
      /// </summary>
      WaitHeaterStable = 22,

      /// <summary>
      /// 準備完了
      /// </summary>
      Ready = 23,

      /// <summary>
      /// バイヤル検知
      /// </summary>
      ExistVialInOven = 24,

      /// <summary>
      /// 搬出モーター位置調整中
      /// </summary>
      CarryOutVialFromOven = 25,

      /// <summary>
      /// バイヤル加圧＆ループ混合中
      /// </summary>
      Mixing = 26,

      /// <summary>
      /// バイヤル加圧＆ループ混合平衡化中
      /// </summary>
      MixingEquilib = 27,

      /// <summary>
      /// バイヤル内圧の平衡化待ち
      /// </summary>
      WaitFinishPressurize = 28,

      /// <summary>
      /// 平衡化中
      /// </summary>
      InjectEquilib = 29,

      /// <summary>
      /// ニードル状態点検
      /// </summary>
      CheckNeedle = 30,

      /// <summary>
      /// バイヤル内圧パージ中
      /// </summary>
      Purge = 31,

      /// <summary>
      /// 保守情報取得中
      /// </summary>
      Maintenance = 32,

      /// <summary>
      /// モーター原点調整中
      /// </summary>
      AdjustMotor = 33,

      /// <summary>
      /// パワーオフシーケンス実行中
      /// </summary>
      PowerOff = 34,

      /// <summary>
      /// バイヤルガス注入終了待ち(注入)
      /// </summary>
      WaitGCReadyInject = 35,

      /// <summary>
      /// GC加熱ヒータ起動完了待ち
      /// </summary>
      WaitGCReadyNextSchedule = 36,

      /// <summary>
      /// HSコンベア上でのバイヤル移動待ち
      /// </summary>
      WaitCarryInVial = 37,

      /// <summary>
      /// FBPシステムリークチェック
      /// </summary>
      LeakCheck = 38,

      /// <summary>
      /// FBPシステム圧力調整
      /// </summary>
      AdjustPressure = 39,

      /// <summary>
      /// 省エネモード
      /// </summary>
      SaveMode = 40,

      /// <summary>
      /// HS10専用
      /// 注入準備空冷中
      /// </summary>
      CoolingVial = 41,

      /// <summary>
      /// HS10専用:後続プログラム解析中
      /// </summary>
      WaitNextVialInputWhenOverlap = 42,

      /// <summary>
      /// HS10専用:次バイヤルのボトル位置検索中
      /// </summary>
      NextVialSearch = 43,
      
    };

    

    /// <summary>
    /// HS10 の RESULTコード
    /// </summary>
    public enum ModeID : ushort
    {
      /// <summary>不明</summary>
      Unknown = 65535,

      /// <summary>パワーオンシーケンス</summary>
      PowerOn = 0,
      /// <summary>初期化</summary>
      InitAct = 1,
      /// <summary>セルフテスト監視状態</summary>
      SelfTestWaitCommand = 2,
      /// <summary>セルフテスト温度調整状態</summary>
      SelfTestWaitTemperature = 3,
      /// <summary>機能チェック実行中</summary>
      SelfTest = 4,
      /// <summary>バイヤル搬入動作</summary>
      CarryInVial = 5,
      /// <summary>バイヤル搬出中状態</summary>
      CarryOutVial = 6,
      /// <summary>ヒーター計（注入準備計）昇温／暖気中状態</summary>
      WaitHeaterStable = 7,
      /// <summary>Ready状態</summary>
      Ready = 8,
      /// <summary>バイヤル検知動作</summary>
      ExistVialInOven = 9,
      /// <summary>不要バイヤル搬出動作</summary>
      CarryOutVialFromOven = 10,
      /// <summary>平衡化</summary>
      Equilib = 11,
      /// <summary>バイヤル内ガス混合</summary>
      Mixing = 12,
      /// <summary>ガス混合待ち</summary>
      MixingEquilib = 13,
      /// <summary>バイヤル内加圧中</summary>
      Pressurize = 14,
      /// <summary>GC側バルブ切替待ち</summary>
      WaitFinishPressurize = 15,
      /// <summary>加圧待ち</summary>
      PressurizeEquilib = 16,
      /// <summary>バイヤルガスサンプリング（ループ加圧）中</summary>
      Sampling = 17,
      /// <summary>バイヤルへのサンプリング待ち</summary>
      WaitFinishSampling = 18,
      /// <summary>サンプリング圧力安定待ち</summary>
      SamplingEquilib = 19,
      /// <summary>ガスインジェクション中</summary>
      Inject = 20,
      /// <summary>インジェクション圧力安定待ち</summary>
      InjectEquilib = 21,
      /// <summary>バイヤルガスライン注入針状態点検</summary>
      CheckNeedle = 22,
      /// <summary>パージ動作</summary>
      Purge = 23,
      /// <summary>保守情報取得</summary>
      Maintenance = 24,
      /// <summary>原点調整</summary>
      AdjustMotor = 25,
      /// <summary>パワーオフシーケンス</summary>
      PowerOff = 26,
      /// <summary>バイヤルガス注入終了待ち(加圧)</summary>
      WaitGCReadyPressurize = 27,
      /// <summary>バイヤルガス注入終了待ち(注入)</summary>
      WaitGCReadyInject = 28,
      /// <summary>GC加熱ヒータ起動完了待ち</summary>
      WaitGCReadyNextSchedule = 29,
      /// <summary>HSコンベア上で移動中状態</summary>
      WaitCarryInVial = 30,
      /// <summary>FBPシステムリークチェック</summary>
      LeakCheck = 31,
      /// <summary>FBPシステム圧力調整</summary>
      AdjustPressure = 32,
      /// <summary>省エネモード</summary>
      SaveMode = 33,
      /// <summary>HS10専用：注入準備空冷中</summary>
      CoolingVial = 34,
      /// <summary>HS10専用:後続プログラム解析中</summary>
      WaitNextVialInputWhenOverlap = 35,
      /// <summary>HS10専用:次バイヤルのボトル位置検索中</summary>
      NextVialSearch = 36
    }

    #endregion

    #region // メンバ変数

    /// <summary>
    /// Status resources supplied by the caller; every key read starts from here.
    /// </summary>
    private IUCResources _resources;                              //リソース情報
    private EHSVialStatusType _statusType;                        //バイヤルステータスのタイプ
    /// <summary>
    /// This is matched against the VialStatus_ElementID string of each collection entry, and is
    /// used only when the status type is Vial, because only then is ParentID set.
    /// </summary>
    private string _vialElementID;                                //バイヤルステータスコレクションのエレメントID（プロパティごとに指定）
    private EHSModelNo _hsModelNo;


    /// <summary>親リソースのID</summary>
    private string ParentID
    {
      get
      {
        // Only the Vial type has a parent collection; every other type gets an empty ParentID and
        // reads its keys directly.
        if (_statusType == EHSVialStatusType.Vial)
        {
          return "VialStatusCollection";
        }
        else
        {

          return string.Empty;
        }
      }
    }

    #endregion
    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="resources">デバイス設定のリソースインスタンス</param>
    /// <param name="statusType">バイヤルステータスのタイプ</param>
    /// <param name="vialElementID">バイヤルステータスコレクションのエレメントID（プロパティごとに指定）</param>
    public VialStatusResourceValue(IUCResources resources, EHSVialStatusType statusType, string vialElementID ,EHSModelNo hsModelNo)
    {
      // Nothing is read here; the resources are queried on each GetVialStatus call.
      _resources = resources;
      _statusType = statusType;
      _vialElementID = vialElementID;
      _hsModelNo = hsModelNo;
    }
    #endregion

    #region 公開メソッド

    /// <summary>
    ///  GCからバイヤルの状態を取得
    /// </summary>
    /// <returns>ACからバイヤルの状態</returns>
    public EVialStatus GetVialStatus()
    {
      EVialStatus vialState;

      // Only HS20 takes the multi-key reader; every other model number takes the ModeID-based
      // reader.
      if (_hsModelNo == EHSModelNo.HS20)
      {
        vialState = GetVialStatusHS20();
      }
      else
      {
        vialState = GetVialStatusHS10();
      }

      return vialState;
    }
    #endregion

    #region プライベートメソッド


    /// <summary>
    ///  HS20 GCからバイヤルの状態を取得
    /// </summary>
    /// <returns>ACからバイヤルの状態</returns>
    private EVialStatus GetVialStatusHS20()
    {
      string actionPhase, injectionPhase, ovenEquilExtendedReason;

      //リソースプロバイダから、デバイスリソースを取得
      if (EHSVialStatusType.Transport == _statusType)
      {
        // Transport has only an action-phase key. The other two strings are set empty so they are
        // assigned, and with them an Equilib phase maps to plain Equilib and an Inject phase maps
        // to Idle.
        injectionPhase          = "";
        ovenEquilExtendedReason = "";        
        
        if (TryGetPrimitiveValue<string>("TransportStatus_ActionPhase", out actionPhase) == false)
        {
          return EVialStatus.Idle;
        }

        // For transport a carry-out is shown as no vial, unlike the Vial and Injector types, which
        // report CarryOut.
        if (actionPhase == "CarryOut")
        {
          return EVialStatus.Idle;  //ステータスが搬出中なら、バイヤルなしとします
        }
      }
      else if (EHSVialStatusType.Injector == _statusType)
      {
        // Injector keys are top-level; if any one of the three cannot be read as a string, the
        // whole status is Idle.
        if (TryGetPrimitiveValue<string>("InjectorStatus_ActionPhase", out actionPhase) == false
         || TryGetPrimitiveValue<string>("InjectorStatus_InjectionPhase", out injectionPhase) == false
         || TryGetPrimitiveValue<string>("InjectorStatus_OvenEquilExtendedReason", out ovenEquilExtendedReason) == false)
        {
          return EVialStatus.Idle;
        }
      }
      else
      {
        // Every type other than Transport and Injector reads these VialStatus keys, which go
        // through the collection lookup when the type is Vial.
        if (TryGetPrimitiveValue<string>("VialStatus_ActionPhase", out actionPhase) == false
         || TryGetPrimitiveValue<string>("VialStatus_InjectionPhase", out injectionPhase) == false
         || TryGetPrimitiveValue<string>("VialStatus_OvenEquilExtendedReason", out ovenEquilExtendedReason) == false)
        {
          return EVialStatus.Idle;
        }
      }




      // These are exact, case-sensitive string comparisons; an action phase matching none of the
      // branches, including null, ends in Idle.
      if (actionPhase == "CarryIn")
      {
        return EVialStatus.CarryIn;
      }
      else if (actionPhase == "CarryOut")
      {
        return EVialStatus.CarryOut;
      }
      else if (actionPhase == "Cool")
      {
        return EVialStatus.VialCooling;
      }
      else if (actionPhase == "Idle")
      {
        return EVialStatus.Idle;
      }
      else if (actionPhase == "Return")
      {
        return EVialStatus.VialReturning;
      }
      else if (actionPhase == "Wait")
      {
        return EVialStatus.WaitToCarryOut;
      }
      else if (actionPhase == "Equilib")
      {
      	// Within Equilib the reason picks the variant: GCNotReady gives Equilib_GCReady, either
      	// carry reason gives Equilib_Carry, and NotExtended or an unlisted reason gives plain
      	// Equilib.
      	if (ovenEquilExtendedReason == "NotExtended")
        {
          return EVialStatus.Equilib;
        }
        else if (ovenEquilExtendedReason == "GCNotReady")
        {
          return EVialStatus.Equilib_GCReady;
        }
        else if (ovenEquilExtendedReason == "CarryOutVial")
        {
          return EVialStatus.Equilib_Carry;
        }
        else if (ovenEquilExtendedReason == "CarryInVial")
        {
          return EVialStatus.Equilib_Carry;
        }
        else if (ovenEquilExtendedReason == "TrapNotReady")
        {
          return EVialStatus.Equilib_TrapNotReady;
        }
        else
        {
          return EVialStatus.Equilib;
        }
      }
      else if (actionPhase == "Inject")
      {
        // Within Inject the injection phase picks the step; an Idle injection phase maps to
        // VialTransferring, while an unlisted phase gives Idle.
        if (injectionPhase == "DryPurge")
        {
          return EVialStatus.DryPurge;
        }
        else if (injectionPhase == "Injecting")
        {
          return EVialStatus.Injecting;
        }
        else if (injectionPhase == "LoadEquilib")
        {
          return EVialStatus.LoadEquilib;
        }
        else if (injectionPhase == "Loading")
        {
          return EVialStatus.Loading;
        }
        else if (injectionPhase == "PressEquilib")
        {
          return EVialStatus.PressurizeEquilib;
        }
        else if (injectionPhase == "Pressurize")
        {
          return EVialStatus.Pressurize;
        }
        else if (injectionPhase == "Idle")
        {
          return EVialStatus.VialTransferring;
        }
        else
        {
          return EVialStatus.Idle;
        }
      }
      else
      {
        return EVialStatus.Idle;
      }
    }

    /// <summary>
    ///  HS10 GCからバイヤルの状態を取得
    /// </summary>
    /// <returns>ACからバイヤルの状態</returns>
    private EVialStatus GetVialStatusHS10()
    {
      string actionPhase;
      ModeID mode;

      //リソースプロバイダから、デバイスリソースを取得
      if (TryGetPrimitiveValue<string>("VialStatus_ActionPhase", out actionPhase) == false)
      {
        // This reader uses only the action-phase key; the Vial type reads it from the collection
        // entry, and other types read it at the top level.
        return EVialStatus.Idle;
      }

      try
      {
        // Enum.Parse matches the ModeID member name case-sensitively, so Inject gives
        // ModeID.Inject; a name that is not a member throws and ends in the catch below.
        mode = (ModeID)System.Enum.Parse(typeof(ModeID), actionPhase);
        switch (mode)
        {
          // The explicit cases handle exactly the ModeID names that have no member of the same
          // name in EVialStatus, mapping each of them to a chosen GC-side state.
          case ModeID.CarryInVial:
            return EVialStatus.CarryIn;

          case ModeID.CarryOutVial:            
            return EVialStatus.CarryOut;

          case ModeID.WaitGCReadyPressurize:          
            return EVialStatus.Equilib_GCReady;
          
          case ModeID.Sampling:          
          case ModeID.WaitFinishSampling:
            return EVialStatus.Loading;
          
          case ModeID.SamplingEquilib:          
            return EVialStatus.LoadEquilib;
          
          case ModeID.Inject:          
            return EVialStatus.Injecting;          
          
          default:
            // Every other ModeID has a same-named EVialStatus member, so the conversion goes by
            // name, not number: ModeID.Ready (8) becomes EVialStatus.Ready (23), and
            // ModeID.InjectEquilib (21) becomes EVialStatus.InjectEquilib (29).
            return (EVialStatus)System.Enum.Parse(typeof(EVialStatus),mode.ToString()); 
        }
      }
      catch (System.Exception)
      {

        // An unparseable or null action phase lands here, because Enum.Parse throws for both, and
        // the state is reported as Idle.
        return EVialStatus.Idle;
      }

    }

    private IUCKeyValueCollection GetVialStatusStruct(IUCKeyValue keyValue)
    {
      IUCKeyValueCollection vialStatusStructValue = keyValue as IUCKeyValueCollection;
      if (null == vialStatusStructValue)
      {
        return null;
      }

      // Only entries that are themselves collections are searched; the first whose
      // VialStatus_ElementID string equals the stored element ID is returned, so with duplicate
      // IDs the earlier entry wins.
      foreach (var vialStatus in vialStatusStructValue.Entries.OfType<IUCKeyValueCollection>())
      {
        var vialID = vialStatus.Entries.OfType<IUCKeyValueString>()
          .FirstOrDefault(one => one.ID == "VialStatus_ElementID");
        if (vialID != null && vialID.Value == _vialElementID)
        {
          return vialStatus;
        }
      }

      // No matching vial, or a key-value that is not a collection, gives null, which
      // TryGetPrimitiveValue treats as a failed read.
      return null;
    }

    /// <summary>
    /// 指定したIDのバイヤル状態を取る
    /// </summary>
    /// <remarks>
    /// 戻り値[bool]をみて処理するか判断してください
    /// </remarks>
    /// <param name="elementID">必ず element ID</param>
    /// <param name="value">戻り値[T]</param>
    /// <returns>true:正常に処理できた
    ///          false:処理途中でエラーがあったので、取得できなかった</returns>  
    public bool TryGetPrimitiveValue<T>(string elementID, out T value)
    {
      //プロパティを取得
      IUCKeyValue elementValue;
      // With a parent, the collection is fetched under ParentID and the requested key is looked up
      // inside the matching vial entry; without one, elementID is read directly.
      var result = string.IsNullOrEmpty(ParentID) ?
        _resources.GetResourceProperty(elementID, out elementValue) :
        _resources.GetResourceProperty(ParentID, out elementValue);
      // A non-OK result or a missing value fails the read with default(T).
      if (result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK || elementValue == null)
      {
        value = default(T);
        return false;
      }

      if (string.IsNullOrEmpty(ParentID))
      {
        //GC直下のキーはタイプが変わらない
        object valueTemp = GetPrimitiveValue(elementValue);
        try
        {
          // The cast unboxes exactly, so it succeeds only when T is the stored type: an int value
          // asked for as double throws, is caught, and returns false. A null value cast to string
          // succeeds with null.
          value = (T)valueTemp;
          return true;
        }
        catch
        {
          value = default(T);
          return false;
        }
      }
      else
      {
        //親IDを取得。（バイヤル毎）
        var vialStatus = GetVialStatusStruct(elementValue);
        if (vialStatus == null)
        {
          value = default(T);
          return false;
        }
        
        // A key missing from the vial entry gives a null child, which GetPrimitiveValue turns into
        // null. For string T that is returned as a successful null read, which the HS20 and HS10
        // readers then map to Idle.
        var child = vialStatus.Entries.FirstOrDefault(one => one.ID == elementID);
        object valueTemp = GetPrimitiveValue(child);
        try
        {
          value = (T)valueTemp;
          return true;
        }
        catch
        {
          value = default(T);
          return false;
        }

      }
    }

    /// <summary>
    /// 戻り値を取得
    /// </summary>
    /// <param name="elementValue">プロパティ情報</param>
    /// <returns>戻り値</returns>
    private object GetPrimitiveValue(IUCKeyValue elementValue)
    {
      // Returns the boxed value of the first of int, bool, double or string that the key-value
      // implements, checked in that order.
      IUCKeyValueInt intValue = elementValue as IUCKeyValueInt;
      if (null != intValue)
      {
        return intValue.Value;
      }

      IUCKeyValueBool boolValue = elementValue as IUCKeyValueBool;
      if (null != boolValue)
      {
        return boolValue.Value;
      }

      IUCKeyValueDouble doubleValue = elementValue as IUCKeyValueDouble;
      if (null != doubleValue)
      {
        return doubleValue.Value;
      }

      IUCKeyValueString stringValue = elementValue as IUCKeyValueString;
      if (null != stringValue)
      {
        return stringValue.Value;
      }
      // Any other kind of key-value, or null, gives null.
      return null;
    }
    #endregion
    #region 状態変換

    /// <summary>
    /// 状態が注入中でのみ1(True)
    /// </summary>
    public static int IsInjectionStatus(EVialStatus status)
    {
      int isInject = 0;

      // Only Injecting and InjectEquilib count as injecting; the HS20 reader never returns
      // InjectEquilib, so for HS20 only Injecting gives 1.
      if (EVialStatus.Injecting == status
       || EVialStatus.InjectEquilib == status)
      {
        isInject = 1;
      }

      return isInject;
    }

    /// <summary>
    /// カウント時間を持った状態か
    /// </summary>
    /// <remarks>
    /// 残りのカウントは、GCから取れないので
    /// ドライバ側で計算する
    /// 計算時はそのステータスを待つ
    /// </remarks>
    /// <returns>ture:カウント時間を持つ have, false:カウント時間を持たない not have</returns>
    public bool HasCountingTime(EVialStatus status)
    {
      bool result = false;

      // For HS20 only the four equilibration variants count; every other model counts nine states,
      // from equilibration through loading, injection and mixing.
      if (_hsModelNo == EHSModelNo.HS20)
      {
        //平衡化
        if ((EVialStatus.Equilib == status)
         || (EVialStatus.Equilib_Carry == status)
         || (EVialStatus.Equilib_GCReady == status)
         || (EVialStatus.Equilib_TrapNotReady == status))
        {
          result = true;
        }
      }
      else
      {
        //平衡化
        if ((EVialStatus.Equilib == status)
         || (EVialStatus.Equilib_GCReady == status)
         || (EVialStatus.Pressurize == status)
         || (EVialStatus.Loading == status)
         || (EVialStatus.LoadEquilib == status)
         || (EVialStatus.Injecting == status)
         || (EVialStatus.InjectEquilib == status)
         || (EVialStatus.Mixing == status)
         || (EVialStatus.MixingEquilib == status))
        {
          result = true;
        }
      }

      return result;
    }


    #endregion
  }
}
