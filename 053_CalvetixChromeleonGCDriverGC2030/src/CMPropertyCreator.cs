/*
 * Builds driver properties from universal-control resources. The constructor fixes the logical
 * device ID, control-interface ID, type factory, help list and resource descriptions, and each
 * public call passes a UC ID, a DDK ID and a DDK device to the shared Create. Create asks the
 * factory for a type built from the stored resources and the UC ID with the requested read-only
 * flag. It then builds a property ID from the stored IDs plus the DDK ID, looks up help text for
 * that ID, and lets the type create the property on the device.
 */
using ICMSymbol        = Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMSymbol;

using UCIFUniqueID     = Calvetix.ChromeleonGCDriver.AbstructConfig.UCIFUniqueID;
using CMPropertyId     = Calvetix.ChromeleonGCDriver.CMDriverProperty.CMPropertyId;

using ISymbol           = Dionex.Chromeleon.Symbols.ISymbol;
using IDevice           = Dionex.Chromeleon.Symbols.IDevice;

using IUCResources      = Calvetix.UniversalControl.ResourceInterfaces.IUCResources;

using IDDKTypeFactory   = Calvetix.ChromeleonGCDriver.CMDriverDevice.DDKPropertyTypeFactory;
using IUCResourceDescriptions = Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions;
using _Sym              = Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
  /// <summary>
  /// プロパティ作成クラス
  /// </summary>
  public class CMPropertyCreator 
  {
    /// <summary>ドライバプロパティのIDを作成するのに使用</summary>
    private string                   _logicalDeviceID = null;

    /// <summary>制御IFの個別ID</summary>
    private UCIFUniqueID             _uid             = null;

    /// <summary>DDKの型を生成する型</summary>
    private IDDKTypeFactory          _typeFactory     = null;

    /// <summary>ヘルプリスト</summary>
    private PropertyHelpList         _helpList        = null;

    /// <summary>情報取得先のリソース ex）対象デバイスのデバイス情報 </summary>
    private IUCResourceDescriptions       _resources       = null;
    

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="logicalDeviceID">ドライバプロパティのIDを作成するのに使用する</param>
    /// <param name="uid">ユーザ制御IFの個別ID</param>
    /// <param name="typeFactory">制御IFリソースから、ドライバのプロパティを生成するのに使用する</param>
    /// <param name="helpList">リストアクセスするのに使用するヘルプリスト</param>
    /// <param name="resources">情報取得先のリソース ex）対象デバイスのデバイス情報</param>
    public CMPropertyCreator(string  logicalDeviceID, UCIFUniqueID uid,  IDDKTypeFactory typeFactory, PropertyHelpList helpList,IUCResourceDescriptions resources)
    {      
      // The values are stored unchecked and shared by every later call; a null typeFactory or
      // helpList fails only when a property is first created, on the line that dereferences it.
      _logicalDeviceID    = logicalDeviceID;
      _uid                = uid;
      _typeFactory        = typeFactory;
      _helpList           = helpList;
      _resources          = resources;     
    }

    /// <summary>
    /// プロパティ作成
    /// </summary>
    /// <param name="ucID">ユニバーサルコントロールのID</param>
    /// <param name="ddkID">DDKのID</param>
    /// <param name="ddkDevice">DDKデバイス</param>
    /// <param name="isReadonly">読み出し専用</param>
    /// <returns>生成したプロパティ</returns>
    private ICMSymbol Create(string ucID, string ddkID, _Sym.IDevice ddkDevice, bool isReadonly)
    {

      //タイプ作成
      var type = _typeFactory.Create(_resources, ucID, isReadonly);

      //プロパティID作成
      CMPropertyId propID = new CMPropertyId(_uid, _logicalDeviceID, false, false, true, ddkID, string.Empty);

      //プロパティ作成
      return type.CreateCMProeprty(ddkDevice, propID,_helpList.Get(propID));
    }

    /// <summary>
    /// Readonlyのプロパティ作成
    /// </summary>
    /// <param name="ucID">ユニバーサルコントロールのID</param>
    /// <param name="ddkID">DDKのID</param>
    /// <param name="ddkDevice">DDKデバイス</param>
    /// <returns>生成したプロパティ</returns>
    public ICMSymbol   CreateReadOnly(string ucID, string ddkID, _Sym.IDevice ddkDevice)
    {
      // Same path as CreateWritable; only the read-only flag handed to the type factory differs,
      // so both kinds get property IDs built the same way from the stored IDs and ddkID.
      return Create(ucID, ddkID, ddkDevice, true);
    }
    
    /// <summary>
    /// Writableのプロパティ作成
    /// </summary>
    /// <param name="ucID">ユニバーサルコントロールのID</param>
    /// <param name="ddkID">DDKのID</param>
    /// <param name="ddkDevice">DDKデバイス</param>
    /// <returns>生成したプロパティ</returns>
    public ICMSymbol CreateWritable(string ucID, string ddkID, _Sym.IDevice ddkDevice)
    {
      // Passing false asks the factory for a type the user may set.
      return Create(ucID, ddkID, ddkDevice, false);
    }

  }
}
