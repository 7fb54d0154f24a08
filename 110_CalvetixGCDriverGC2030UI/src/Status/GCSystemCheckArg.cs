/*
 * Groups seven system-check settings into one parameter set with the ID "SystemCheck": a logging
 * flag, plus an external user name, a system name and a node name, each with its own enable flag.
 * The constructor creates every item with a key, a caption, two fixed flags and a
 * GCZUnifiedTileView data ID. SetView then gives the same tile view to all seven items. The
 * properties have private setters and only the constructor assigns them, so each item reference
 * stays fixed for the object's lifetime.
 */
using System;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
	/// GC-2030 システムチェック Argumentクラス
	/// </summary>
public class GCSystemCheckArg : StructDataBase<GCSystemCheckArg>
    {

        #region プロパティ


        #region SystemCheck.EnableLog プロパティ
        /// <summary>
        /// System Check : Enable logging プロパティ＞
        /// </summary>
        public SystemCheckBoolData EnableLog
        {
            // Assigned once in the constructor and read-only to outside code, like every property
            // below.
            get;
            private set;
        }
        #endregion SystemCheck.EnableLog プロパティ


        #region SystemCheck.EnableExtUserName プロパティ
        /// <summary>
        /// System Check : Enable User name (external) プロパティ＞
        /// </summary>
        public SystemCheckBoolData EnableExtUserName
        {
            get;
            private set;
        }
        #endregion SystemCheck.EnableExtUserName プロパティ


        #region SystemCheck.ExtUserName プロパティ
        /// <summary>
        /// System Check : User name (external) プロパティ＞
        /// </summary>
        public SystemCheckStringData ExtUserName
        {
            get;
            private set;
        }
        #endregion SystemCheck.ExtUserName プロパティ


        #region SystemCheck.EnableSystemName プロパティ
        /// <summary>
        /// System Check : Enable System name プロパティ＞
        /// </summary>
        public SystemCheckBoolData EnableSystemName
        {
            get;
            private set;
        }
        #endregion SystemCheck.EnableSystemName プロパティ


        #region SystemCheck.SystemName プロパティ
        /// <summary>
        /// System Check : System name プロパティ＞
        /// </summary>
        public SystemCheckStringData SystemName
        {
            get;
            private set;
        }
        #endregion SystemCheck.SystemName プロパティ


        #region SystemCheck.EnableNodeName プロパティ
        /// <summary>
        /// System Check : Enable Node name プロパティ＞
        /// </summary>
        public SystemCheckBoolData EnableNodeName
        {
            get;
            private set;
        }
        #endregion SystemCheck.EnableNodeName プロパティ


        #region SystemCheck.NodeName プロパティ
        /// <summary>
        /// System Check : Node name プロパティ＞
        /// </summary>
        public SystemCheckStringData NodeName
        {
            get;
            private set;
        }
        #endregion SystemCheck.NodeName プロパティ


        #endregion プロパティ



        #region コンストラクタ
        /// <summary>
        /// The base arguments name the parameter set, show its section title and leave out a struct
        /// index from the section.
        /// </summary>
        public GCSystemCheckArg()
            :base(                "SystemCheck",                  // strParamSetID
                                  "System check",                 // strParamSetName
                                  true,                           // enableSectionDisplayTitle
                                  false                           // addSectionStructIndex
                 )
        {
                // In each item, the third argument is false for flags and string.Empty for names,
                // and the fourth and fifth arguments are true and false for all seven items. The
                // last argument links the item to its GCZUnifiedTileView data ID.
                this.         EnableLog        = new SystemCheckBoolData("EnableLog",        "Enable logging",               false,           true,        false,        GCZUnifiedTileView.EExtDataID.EnableLog);
                // The key and caption say "User name", but the tile-view ID is
                // EnableExtOperatorName, so a search for one name will not find the other.
                this.         EnableExtUserName = new SystemCheckBoolData("EnableExtUserName",        "Enable User name (external)",               false,           true,        false,        GCZUnifiedTileView.EExtDataID.EnableExtOperatorName);
                // Paired with EnableExtUserName above and mapped to ExtOperatorName, which also
                // mixes UserName and OperatorName naming.
                this.         ExtUserName      = new SystemCheckStringData("ExtUserName",        "User name (external)",           string.Empty,       true,        false,        GCZUnifiedTileView.EExtDataID.ExtOperatorName);
                // System name and node name follow the same pattern as the external user name: a
                // flag item comes first, then its string item.
                this.         EnableSystemName = new SystemCheckBoolData("EnableSystemName",   "Enable System name",           false,           true,        false,        GCZUnifiedTileView.EExtDataID.EnableSystemName);
                this.         SystemName       = new SystemCheckStringData("SystemName",        "System name",           string.Empty,       true,        false,        GCZUnifiedTileView.EExtDataID.SystemName);
                this.         EnableNodeName   = new SystemCheckBoolData("EnableNodeName",   "Enable Node name",           false,           true,        false,        GCZUnifiedTileView.EExtDataID.EnableNodeName);
                this.         NodeName         = new SystemCheckStringData("NodeName",        "Node name",           string.Empty,       true,        false,        GCZUnifiedTileView.EExtDataID.NodeName);




        }

        /// <summary>
        /// Hands the same view to all seven items in declaration order. Any item added to the
        /// constructor must also be added here, or it never receives the view.
        /// </summary>
        public void SetView(GCZUnifiedTileView tileView)
        {
            this.EnableLog.SetTileView(tileView);
            this.EnableExtUserName.SetTileView(tileView);
            this.ExtUserName.SetTileView(tileView);
            this.EnableSystemName.SetTileView(tileView);
            this.SystemName.SetTileView(tileView);
            this.EnableNodeName.SetTileView(tileView);
            this.NodeName.SetTileView(tileView);
        }
        #endregion コンストラクタ
    }
}
