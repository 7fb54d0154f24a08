/*
 * Publishes a read-only 0/1 property showing whether the vial status selected by a status type and
 * number is in an injecting state. The constructor derives the property's DDK ID and, for positive
 * numbers, a per-vial element ID, and creates the property with the value 0. After Initialize has
 * supplied the control-interface collection, each Update reads that interface's status resources.
 * It lets VialStatusResourceValue resolve the vial state for the stored status type, element ID
 * and model, then publishes 1 for Injecting or InjectEquilib and 0 for anything else.
 */
using System;
using System.Collections.Generic;

using ICMSymbol        = Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMSymbol;
using ICMSymbolUseControl = Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMSymbolUseControl;
using ICMSymbolInitialize = Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMSymbolInitialize;
using ICMProperty      = Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMProperty;
using CMPropertyID     = Calvetix.ChromeleonGCDriver.CMDriverProperty.CMPropertyId;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;
using IUCResources        = Calvetix.UniversalControl.ResourceInterfaces.IUCResources;
using UCIFUniqueID        = Calvetix.ChromeleonGCDriver.AbstructConfig.UCIFUniqueID;
using ITypeInt            = Dionex.Chromeleon.Symbols.ITypeInt;
using ISymbol             = Dionex.Chromeleon.Symbols.ISymbol;
using IDDK                = Dionex.Chromeleon.DDK.IDDK;
using _Sym                = Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{ 
  /// <summary>
  /// HS専用: バイヤル状態プロパティ
  /// </summary>
  public class HSSVialStatusTypeProperty : ICMSymbolUseControl, ICMSymbolInitialize, ICMProperty, ICMSymbol
  {
    private CMPropertyID                _id           = null;
    private _Sym.IIntProperty           _property     = null;
    private String                      _elementID    = string.Empty;
    private EHSVialStatusType           _statusType;
    private ControlIFCollection         _controlIFList = null;
    private EHSModelNo                  _hsModelNo;

    /// <summary>
    /// Names and values for the two states; they match the 0..1 range given to the int type below
    /// and the 0 or 1 that IsInjectionStatus returns.
    /// </summary>
    private Dictionary<string, int> NAMED_RANGE = new Dictionary<string, int>()
    {
      {"NotInjecting",0},
      {"Injecting"   ,1},
    };

    /// <summary>
    /// 生成
    /// </summary>
    /// <param name="ifID">制御IFインデックス</param>
    /// <param name="logicalID">ロジカルデバイスID</param>
    /// <param name="ddkIF">DDKのIF</param>
    /// <param name="device">DDKのデバイス</param>
    /// <param name="statusType">バイヤルステータスのタイプ</param>
    /// <param name="number">現在搬送中のバイヤルのIndex</param>
    /// <param name="hsModelNo">HSの機種</param>
    public HSSVialStatusTypeProperty(UCIFUniqueID ifID, string logicalID, IDDK ddkIF,_Sym.IDevice device, EHSVialStatusType statusType,int number,EHSModelNo hsModelNo)
    {
      // Number 3 with status type Vial gives the DDK ID Vial3_Status; 0 or a negative number adds
      // no digits, giving Vial_Status.
      string stNo       =  0 < number ? number.ToString() : string.Empty;
      string DDKID      = statusType.ToString() + stNo + "_Status";
      _id               = new CMPropertyID(ifID, logicalID, false, false, false, DDKID, string.Empty);
      PropertyHelpList list = new PropertyHelpList(ifID);
      string helpString = list.Get(_id);

      ITypeInt statsTypeInt  = ddkIF.CreateInt(0, 1);

      foreach (var val in NAMED_RANGE)
      {
        statsTypeInt.AddNamedValue(val.Key, val.Value);
      }
      // With NamedValuesOnly set, only the 0 and 1 from NAMED_RANGE are valid values.
      statsTypeInt.NamedValuesOnly= true;

      _property           = device.CreateProperty(DDKID, helpString, statsTypeInt);
      // The user cannot set it; only Update changes the value, starting from 0 (NotInjecting).
      _property.Writeable = false;
      _property.Update(0);

      // The model passed by the caller decides which reader VialStatusResourceValue uses, while
      // the vial count for the element ID below comes from the interface's module ID.
      _hsModelNo = hsModelNo;

      // Only positive numbers get an element ID, as for the other vial properties; otherwise it
      // stays empty.
      if (0 < number)
      {

        // Counts back from the last position: with HS20, max 12 and number 2 give "Vial_10"; with
        // any other module, max 6 and number 1 give "Vial_5".
        int max =  ifID.GetModuleID() == "HS20"
              ? 12
              : 6;
        _elementID = "Vial_" + (max - number).ToString();
      }
      _statusType = statusType;
    }

    #region ICMSymbolUseControl メンバ

    public bool NeedMonitoring()
    {
      return true;
    }

    public bool IsInitialized()
    {
      // Initialize is the only place the collection is set, so until it runs Update does nothing
      // and the property keeps its last value.
      return null != _controlIFList;
    }

    public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
    {
      _controlIFList    = controlIFList;
    }

    public void Update()
    {
      if (IsInitialized() == false)
      {
        return;
      }

      // Status is read fresh on every call for the control interface recorded in the property ID.
      IUCResources statusResources = _controlIFList.GetStatusResourceInterface(_id.UCIfID);

      // A new reader is built for each Update, so no vial state is carried between calls.
      VialStatusResourceValue resourceValue = new VialStatusResourceValue(statusResources, _statusType, _elementID,_hsModelNo);

      //　ステータス取得
      VialStatusResourceValue.EVialStatus status = resourceValue.GetVialStatus();

      //　ステータス変換
      int isInject = VialStatusResourceValue.IsInjectionStatus(status);

      //  ステータス状態
      _property.Update(isInject);

    }

    #endregion

    #region ICMProperty メンバ

    public CMPropertyID ID { get { return _id; } }

    public ISymbol Symbol { get { return _property; } }

    #endregion
  }

}
