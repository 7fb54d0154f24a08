/*
 * Holds the state of one status tile: the component it stands for, its display type and state,
 * string-keyed status controls, and string-keyed generic item UIs. The enabled flags of those item
 * UIs are folded into one button-enable flag. GetPriority turns a component ID into a rank, and
 * GetKey builds the dictionary key for a component and port. Item UIs added through
 * AddActionInstrumentInformation are hooked so that each Changed callback recomputes the flag, and
 * ActionStateChanged fires only when it flips. ShowInstrumentInformation takes the "PDA" entry and
 * shows it in a modal frame when that is allowed.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.UnifiedStatus;
using Calvetix.UniversalControl.GenericInterfaces;

#endregion

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    [Serializable]
    public class TileFrameData
    {
        #region DataMember

        #region ぐるぐるが止まったからボタンON可能を通知
        /// <summary>
        /// Raised only from actionUI_Changed, and only when the combined enabled flag actually
        /// changes value; it carries Activate and the new flag.
        /// </summary>
        public event EventHandler<ActionStateChangedEventArgs> ActionStateChanged;
        #endregion

        [System.ComponentModel.NotifyParentProperty(true)]
		public EnumComponentID ComponentID
		{
			get { return _componentID; }
			set { _componentID = value; }
		}
		/// <summary>
		/// The constructor overwrites this Unknown default with IntegratedLC, so a newly built
		/// instance reports IntegratedLC.
		/// </summary>
		private EnumComponentID _componentID = EnumComponentID.Unknown;
		
		[System.ComponentModel.NotifyParentProperty(true)]
		public string ModuleName { get; set; } //CBMからもらってくるNameは分かりづらいので、別途作りました
        [System.ComponentModel.NotifyParentProperty(true)]
        public EnumTileFrameType TileFrameType { get; set; }
        [System.ComponentModel.NotifyParentProperty(true)]
		public EnumTileState PanelState { get; set; }
        public Dictionary<string, UserControl> StatusUIList { get; set; }

        #region 装置情報
		/// <summary>
		/// Entries get their Changed and Close handlers only when added through
		/// AddActionInstrumentInformation; writing to the dictionary directly skips that hookup and
		/// the flag recompute.
		/// </summary>
		public Dictionary<string, Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemUI> ActionInstrumentInformationList
        {
            get;
            set;
        }
        #endregion


		[System.ComponentModel.NotifyParentProperty(true)]
		public string CurrentKey { get; set; }
		public bool StandAlone { get; set; }
        #endregion


        #region Contructor
        public TileFrameData()
        {
			ComponentID = EnumComponentID.IntegratedLC;//初期状態では何でも無しで作る
			StatusUIList = new Dictionary<string, UserControl>();
			ActionInstrumentInformationList = new Dictionary<string, IUCGenericItemUI>();
            StandAlone = false;
        }
        #endregion

        /// <summary>
        /// Unknown gives -1, pumps and gradient units 1, IntegratedLC 2, sampler 3, the listed
        /// detectors 4, oven 5, and any ID not listed 6; for example PDA ranks 4 and RF also 4.
        /// </summary>
        public static int GetPriority(EnumComponentID componentID)
        {
            int retVal = 0;
            switch (componentID)
            {
                case EnumComponentID.Unknown:
                    retVal = -1;
                    break;
                case EnumComponentID.PUMP:
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.LPGE:
                    retVal = 1;
                    break;
                case EnumComponentID.IntegratedLC:
                    retVal = 2;
                    break;
                case EnumComponentID.SAMPLER:
                    retVal = 3;
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.RID:
                case EnumComponentID.AD:
                case EnumComponentID.PDA:
                    retVal = 4;
                    break;
                case EnumComponentID.OVEN:
                    retVal = 5;
                    break;
                default:
                    retVal = 6;
                    break;
            }
			return retVal;
        }

		/// <summary>
		/// Ranks this tile by its current ComponentID, so changing ComponentID changes the result.
		/// </summary>
		public int GetPriority()
		{
			return GetPriority(ComponentID);
		}

        /// <summary>
        /// コンポーネントIDとポートを指定して、一意となるKeyを検索する
        /// </summary>
        public static string GetKey(EnumComponentID componentID, EnumModulePort port, bool isContainsPort = true)
        {
            // Example: UV on a port gives "Detector_" plus the port name, or just "Detector" when
            // isContainsPort is false, so all UV, RF and RID units then share one key; PDA falls
            // to the default and yields "PDA", the key ShowInstrumentInformation looks up.
            string retVal = "";
            switch (componentID)
            {
                case EnumComponentID.Unknown:
                case EnumComponentID.IntegratedLC:
                    retVal = componentID.ToString();
                    break;

                case EnumComponentID.PUMP:
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.LPGE:
                case EnumComponentID.SAMPLER:
                case EnumComponentID.TGE:
                    // These components are keyed by port name alone, so two of them on the same
                    // port produce the same key.
                    retVal = port.ToString();
                    break;

                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.RID:
                    if (isContainsPort) 
                    {
                        retVal = string.Format("{0}_{1}", ChangedDetectorEventArgs.EnumDetectorType.Detector, port);
                    }
                    else
                    {
                        retVal = string.Format("{0}", ChangedDetectorEventArgs.EnumDetectorType.Detector);
                    }
                    break;
                case EnumComponentID.AD:
                    if (isContainsPort) 
                    {
                        retVal = string.Format("{0}_{1}", ChangedDetectorEventArgs.EnumDetectorType.AnalogInput, port);
                    }
                    else 
                    {
                        retVal = string.Format("{0}", ChangedDetectorEventArgs.EnumDetectorType.AnalogInput);
                    }
                    break;
               
                case EnumComponentID.OVEN:
                    retVal = port.ToString();
                    break;
                
                default:
                    retVal = componentID.ToString();
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// タイルの表示種
        /// </summary>
        public enum EnumTileFrameType
        {
            /// <summary>
            /// 表示かどうか未設定
            /// </summary>
            Unknown,
            /// <summary>
            /// ベース
            /// </summary>
            Base,
            /// <summary>
            /// ページ
            /// </summary>
            Page,
            /// <summary>
            /// 装置の表示タイル
            /// </summary>
            Detector,            
        }


        #region １ｘ４ボタン表示
        internal void ShowInstrumentInformation()
        {
            // Without a "PDA" entry the flag is forced false here directly, which raises no
            // ActionStateChanged, and nothing is shown.
            if (!ActionInstrumentInformationList.ContainsKey("PDA"))
            {
                //なければだめ。
                ShowInstrumentInformationEnabled = false;
                return;
            }           

            IUCGenericItemUI action = ActionInstrumentInformationList["PDA"];
            ExecuteShowUIAction(action);           
        }

        /// <summary>
        /// エラー等の案内をするダイアログを出す
        /// </summary>
        private void ExecuteShowUIAction(IUCGenericItemUI action)
        {
            // Only an enabled action in Modal mode reaches the dialog; null, disabled or NonModal
            // actions return before any form is created.
            if (action == null) return;  //ないからださない。
            if (!action.Enabled) return; //ぐるぐるなら出さない
            if (action.Mode == EUIMode.NonModal) return;
            ActionFrameUI showUI = new ActionFrameUI();
            showUI.AddControl(action, "");
            // The frame was already built, so it is disposed before returning when it may not be
            // shown.
            if (!showUI.CanShow)
            {
                //表示権がなかった
                showUI.Dispose();//フォームを破棄しないといけない
                return;
            }

            if (action.Mode == EUIMode.Modal)
            {
                // Blocks the caller until the dialog is closed.
                showUI.ShowDialog();
            }
        }

        internal void AddActionInstrumentInformation(string key, IUCGenericItemUI actionUI)
        {
            // Add throws on a duplicate key before any handler is attached, leaving the list and
            // subscriptions unchanged.
            ActionInstrumentInformationList.Add(key, actionUI);
            actionUI.Changed += actionUI_Changed;
            actionUI.Close += actionUI_Close;
            // Runs the recompute at once so the flag and event reflect the new entry without
            // waiting for its first Changed callback.
            actionUI_Changed();
        }

        void actionUI_Close()
        {

        }

        private bool _showInstrumentInformationEnabled;
        public bool ShowInstrumentInformationEnabled
        {
            set { _showInstrumentInformationEnabled = value; }
            get { return _showInstrumentInformationEnabled; }
        }

        /// <summary>
        /// The flag is true if any entry is Enabled and false for an empty list; e.g. flag false
        /// and one entry turns enabled gives true plus an event, while later changes that keep some
        /// entry enabled raise nothing.
        /// </summary>
        public void actionUI_Changed()
        {
            bool value = false;
            foreach (var pair in ActionInstrumentInformationList)
            {
                if (pair.Value.Enabled)
                {
                    value = true;//一つでもEnabledならOK                    
                    break;
                }
            }

            // This early return keeps subscribers from getting repeated notifications of an
            // unchanged state.
            if (ShowInstrumentInformationEnabled == value) return;

            ShowInstrumentInformationEnabled = value;


            #region ぐるぐるが止まったからボタンON可能を通知
            // Null when nobody has subscribed, so the event is raised only when there are
            // handlers.
            if (ActionStateChanged != null)
            {
                ActionStateChanged(this, new ActionStateChangedEventArgs(StatusTileAction.EnumCommnadType.Activate, ShowInstrumentInformationEnabled));
            }
            #endregion
        }
        #endregion

    }
}
