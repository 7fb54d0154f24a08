/*
 * Publishes an integer Chromeleon property named "StatusType" that reduces the device's status
 * string to one of five named states. The constructor registers the five names, restricts the
 * property to them and starts at NotConnected. Initialize stores the ControlIFCollection, and
 * Update does nothing until that has happened. After that, each Update reads the status string
 * stored under the key ID given to the constructor from the interface's status resource and maps
 * it to one state. NotifyDisconnected resets the value to NotConnected whatever was last shown.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
    /// <summary>
    /// ステータス種別プロパティ
    /// </summary>
    public class HSSStatusTypeProperty : ICMPropertyActionOnConnect, ICMSymbolUseControl
    {
        #region プロパティ情報
        /// <summary>
        /// プロパティID
        /// </summary>
        private CMPropertyId _id;

        /// <summary>
        /// IntProperty
        /// </summary>
        private IIntProperty _property;

        /// <summary>
        /// DDK名
        /// </summary>
        private readonly string DDK_NAME = "StatusType";

        /// <summary>
        /// キー項目ID
        /// </summary>
        private string _keyValueID;
        #endregion

        #region コントロールIFデバイス情報
        /// <summary>
        /// コントロールIFリスト
        /// </summary>
        private ControlIFCollection _controlIFList;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ifID">UCIF固有ID</param>
        /// <param name="logicalID">論理ID</param>
        /// <param name="ddkIF">DDKインスタンス</param>
        /// <param name="device">ドライバインスタンス</param>
        public HSSStatusTypeProperty(
            UCIFUniqueID ifID, 
            string logicalID, 
            IDDK ddkIF, 
            IDevice device,
            string keyValueID)
        {
            // ドライバヘルプ中に参照する情報
            PropertyHelpList helpList = new PropertyHelpList(ifID);

            // The id carries the DDK name, and the help lookup below uses it.
            _id = new CMPropertyId(
                ifID,
                logicalID,
                false,
                false,
                false,
                DDK_NAME,
                string.Empty);

            // Update uses this key to pick the status string out of the resource.
            _keyValueID = keyValueID;

            // プロパティ生成
            ITypeInt property = ddkIF.CreateInt(0, 4);

            // プロパティ項目
            Dictionary<int, string> statusTypeDic = new Dictionary<int, string>
            {
                { (int)EHSStatusType.NotConnected, "NotConnected" },
                { (int)EHSStatusType.Standby, "Standby" },
                { (int)EHSStatusType.Preparing, "Preparing" },
                { (int)EHSStatusType.Running, "Running" },
                { (int)EHSStatusType.Error, "Error" },
            };

            // プロパティ項目登録
            foreach (var item in statusTypeDic)
            {
                // The range 0 to 4 given to CreateInt has to contain each of the five integers
                // registered here.
                property.AddNamedValue(item.Value, item.Key);
            }
            // Restricts the property to the five registered values, so only these named states can
            // be shown.
            property.NamedValuesOnly = true;

            // ドライバヘルプ中に参照する情報
            string helpValue = helpList.Get(_id);

            // プロパティ
            _property = device.CreateProperty(DDK_NAME, helpValue, property);
            // The property reads NotConnected until the first successful Update.
            _property.Update((int)EHSStatusType.NotConnected);
        }
        
        /// <summary>
        /// 切断通知
        /// </summary>
        public void NotifyDisconnected()
        {
            // Called on disconnection, so no stale state stays visible.
            _property.Update((int)EHSStatusType.NotConnected);
        }

        #region コントロールシンボル共通処理

        /// <summary>
        /// デバイスからのモニタを有効とするか
        /// </summary>
        /// <returns>true:有効 false:無効</returns>
        public bool NeedMonitoring()
        {
            // Always true, so this property is always included in monitoring.
            return true;
        }

        /// <summary>
        /// 初期化済みか
        /// </summary>
        /// <returns>true: 初期化済み false: 初期化済みでない</returns>
        public bool IsInitialized()
        {
            // Becomes true once Initialize has stored a non-null collection.
            return (null == _controlIFList) ? false : true;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="controlIFList">初期化済みのコントロールIFPublishサービス</param>
        public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
        {
            // The controlState argument is not used here.
            _controlIFList = controlIFList;
        }

        /// <summary>
        /// プロパティ更新
        /// </summary>
        public void Update()
        {
            if (IsInitialized() == false)
            {
                // Before Initialize, the property keeps its previous value.
                return;
            }

            // コントロールIFPublishリソース
            IUCResources resource = _controlIFList.GetStatusResourceInterface(_id.UCIfID);

            // コントロールIFPublishリソース
            UCResourceValue resourceValue = new UCResourceValue(resource);

            // ステータス取得
            KeyValuePair<bool, string> result = resourceValue.GetPrimitiveValue<string>(_keyValueID);
            if (result.Key == false)
            {
                // A failed read leaves the shown state unchanged rather than resetting it.
                return;
            }

            // The comparisons are exact and case-sensitive; note that the device string "Ready" is
            // shown as Standby.
            if (result.Value == "NotConnected")
            {
                _property.Update((int)EHSStatusType.NotConnected);
            }
            else if (result.Value == "Ready")
            {
                _property.Update((int)EHSStatusType.Standby);
            }
            else if (result.Value == "Error")
            {
                _property.Update((int)EHSStatusType.Error);
            }
            else if (result.Value == "Loading" ||
                    result.Value == "LoadEquilib" ||
                    result.Value == "DryPurging" ||
                    result.Value == "Injecting" ||
                    result.Value == "Running")
            {
                // Five device strings all collapse into the single Running state.
                _property.Update((int)EHSStatusType.Running);
            }
            else
            {
                // Any string not matched above, including an empty one, is shown as Preparing.
                _property.Update((int)EHSStatusType.Preparing);
            }
        }
        #endregion
        #region ICMProperty メンバ

        /// <summary>
        /// プロパティ情報
        /// </summary>
        public CMPropertyId ID
        {
            get { return _id; }
        }

        /// <summary>
        /// Chromeleonシンボル
        /// </summary>
        public ISymbol Symbol
        {
            get { return _property; }
        }
        #endregion
    }
}
