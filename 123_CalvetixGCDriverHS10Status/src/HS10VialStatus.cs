/*
 * Holds one vial's schedule entry: whether a vial is present, its number, its action phase and its
 * oven equilibration time. HS10StatusData creates one entry for each oven holder and fills it
 * through UpdateByStatus. Every child item ID is built from this entry's ID, while the element ID
 * names the entry. CreateSummary and GetSummaryID turn the current values into a summary for the
 * host.
 */
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10Status
{
    /// <summary>
    /// HS10のバッチにおける個別のバイアルの状態を保持する。
    /// </summary>
    public class HS10VialStatus : StructDataBase<HS10VialStatus>, IHS10VialStatus
    {
        //要素識別子
        public StringData ElementID { get; private set; }

        #region バイアル状態項目
        /// <summary>
        /// バイアルが居るかどうか
        /// </summary>
        public BoolData HasVial { get; private set; }

        /// <summary> バイアル番号 </summary>
        public IntData VialNo { get; private set; }

        /// <summary>
        /// 実行ステータス
        /// </summary>
        public EnumData ActionPhase { get; private set; }

        /// <summary> オーブン平衡時間 </summary>
        public DoubleData OvenEquilTime { get; private set; }
        #endregion

        /// <summary>
        /// バイアル番号の識別子に付加する文字列
        /// </summary>
        public static readonly string VIAL_NO_APPEND_ID = "_VilaNo";

        /// <summary>
        /// Builds an entry with the given element ID and a displayable vial number; HS10StatusData
        /// uses this form.
        /// </summary>
        public HS10VialStatus(string id, string displayName, string elementID):
            base(id, displayName, true, false)
        {
            Initialize(elementID, true);
        }

        /// <summary>
        /// Uses the entry ID itself as the element ID and makes the vial number not displayable.
        /// </summary>
        public HS10VialStatus(string id, string displayName):
            base(id, displayName, true, false)
        {
            Initialize(id, false);
        }

        /// <summary>
        /// Takes the display choice for the vial number from isVial.
        /// </summary>
        public HS10VialStatus(string id, string displayName, string elementID, bool isVial):
            base(id, displayName, true, false)
        {
            Initialize(elementID, isVial);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Copies keep the ID, the display name, the element ID and whether the vial number is
            // shown, matching the four-argument constructor.
            return CreateChangedWithParams(value, GetID(), GetDisplayName(), ElementID.GetStringValue(), VialNo.IsAvailable());
        }

        /// <summary>
        /// Every child ID is the entry ID plus a suffix; with the ID VialStatus the number item
        /// becomes VialStatus_VilaNo. The element ID item is built from the statusID argument.
        /// </summary>
        private void Initialize(string statusID, bool isVial)
        {
            IEnumResourceProvider enumResourceProvider = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
            var unitStrings = new UnitStrings();
            //当Statusのid
            ElementID = new StringData(GetID() + "_ElementID",
                                                  StatusResource.VialStatus_ID,
                                                  string.Empty,
                                                  true,
                                                  true,
                                                  statusID);

            //バイアルが居るかどうか
            HasVial = new BoolData(GetID() + "_HasVial",
                                                 StatusResource.VialStatus_HasVial,
                                                 false,
                                                 true,   //表示可能か
                                                 true    //未接続状態を表示するか
                                                 );
            //バイアル番号
            VialNo = new IntData(GetID() + VIAL_NO_APPEND_ID,
                                                StatusResource.VialStatus_VialNo,
                                                0,
                                                string.Empty,
                                                int.MinValue,       //Min
                                                int.MaxValue,       //Max
                                                1,                  //Step
                                                isVial,             //表示可能か
                                                true                //未接続状態を表示するか
                                                );
            //実行ステータス
            ActionPhase = new EnumData(GetID() + "_ActionPhase",
                                          StatusResource.VialStatus_ActionPhase,
                                          typeof(ModeID),
                                          enumResourceProvider,
                                          true,   //表示可能か
                                          true    //未接続状態を表示するか
                                          );
            //オーブン平衡時間
            OvenEquilTime = new DoubleData(GetID() + "_OvenEquilTime",
                                                    StatusResource.VialStatus_OvenEquilTime,
                                                    0,
                                                    unitStrings.Get(UnitStrings.Eid.Unit_min),
                                                    double.MinValue,    //Min
                                                    double.MaxValue,    //Max
                                                    0.1,                //Step
                                                    true,               //表示可能か
                                                    true                //未接続状態を表示するか
                                                    );
        }

        /// <summary>
        /// A null status leaves all four items unchanged.
        /// </summary>
        public void UpdateByStatus(HS10BatchActionStatus status)
        {
            if (status == null)
            {
                return;
            }
            HasVial.UpdateByBoolValue(status.HasVial);
            // Comes from VialNumber.
            VialNo.UpdateByIntValue(status.VialNumber);
            // The phase is stored against the ModeID enum that ActionPhase was built with.
            ActionPhase.Update(status.ActionPhase);
            OvenEquilTime.UpdateByDoubleValue(status.OvenEquilTime);
        }

        /// <summary>
        /// An entry is valid only while a vial is present; the number, phase and time do not affect
        /// this.
        /// </summary>
        public bool IsValid()
        {
            //状態フラグ
            return HasVial.GetBoolValue();
        }

        /// <summary>
        /// HS10バイアルのサマリーを作成します
        /// </summary>
        /// <returns></returns>
        public HS10VialStatusSummary CreateSummary()
        {
            // Looks up the title format as VialStatusSummaryTitle_ plus the entry ID and inserts
            // the vial number at {0}. With a format such as "Vial {0}" and vial number 3, the
            // message is "Vial 3". string.Format throws if the resource lookup returns null, so
            // the key must exist for each entry ID in use.
            var sourceStr = StatusResource.ResourceManager.GetString("VialStatusSummaryTitle_" + GetID());
            var message = string.Format(sourceStr, VialNo.GetIntValue());
            var exist = HasVial.GetBoolValue();
            return new HS10VialStatusSummary(ElementID.GetStringValue(), message, exist, ActionPhase.GetEnumValue<ModeID>(),OvenEquilTime.GetDoubleValue());
        }

        /// <summary>
        /// サマリー送信用IDを返していいます
        /// </summary>
        /// <returns></returns>
        public string GetSummaryID()
        {
            // Returns the same element ID that CreateSummary puts into the summary, so the host
            // can match an ID to its summary.
            return ElementID.GetStringValue();
        }
    }
}
