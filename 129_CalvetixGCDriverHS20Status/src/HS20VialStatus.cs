/*
 * Holds one vial's batch progress as typed data fields: batch line, vial number, action and
 * injection phase, agitation run time, oven equilibration time and its extension reason. Each
 * constructor calls Initialize, which builds every field with an ID made of this record's ID plus
 * a suffix. UpdateByStatus copies values from an HS20BatchActionStatus into those fields.
 * CreateSummary then reads them back into an HS20VialStatusSummary with a localized title.
 * CreateChanged hands the constructor arguments to the base class so a changed record keeps the
 * same ID, display name, element ID and vial flag.
 */
using System;
using System.Linq;
using System.Text;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.HS20Status
{
    public class HS20VialStatus : StructDataBase<HS20VialStatus>, IHS20VilaStatus
    {
        /// <summary>
        /// Forms the VialNo field's ID when appended to this record's ID, so a record with ID
        /// "VialStatus" gets a field named "VialStatus_VilaNo".
        /// </summary>
        public static readonly String VIAL_NO_APPEND_ID = "_VilaNo";

        public StringData ElementID { get; private set; }

        public IntData BatchLineNumber { get; private set; }

        public IntData VialNo { get; private set; }

        public EnumData ActionPhase { get; private set; }

        public EnumData InjectionPhase { get; private set; }

        public IntData AgitateRunTime { get; private set; }

        public DoubleData OvenEquilTime { get; private set; }

        public EnumData OvenEquilExtendedReason { get; private set; }

        /// <summary>
        /// Stores elementID in ElementID and marks VialNo as available, so CreateSummary requires a
        /// vial number above 0.
        /// </summary>
        public HS20VialStatus(String id, String displayName, String elementID)
            : base(id, displayName, true, false)
        {
            this.Initialize(elementID, true);
        }

        /// <summary>
        /// Uses id as the element ID and marks VialNo unavailable, so CreateSummary reports the
        /// record as valid whatever the vial number.
        /// </summary>
        public HS20VialStatus(String id, String displayName)
            : base(id, displayName, true, false)
        {
            this.Initialize(id, false);
        }

        /// <summary>
        /// Lets the caller choose both the element ID and whether VialNo is available.
        /// </summary>
        public HS20VialStatus(String id, String displayName, String elementID, bool isVial)
            :base(id, displayName, true, false)
        {
            this.Initialize(elementID, isVial);
        }

        /// <summary>
        /// 値を指定して、IIDData インスタンスを生成する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // These values follow the four-parameter constructor's order. VialNo.IsAvailable()
            // supplies its isVial argument, so the flag carries over to the changed instance.
            return this.CreateChangedWithParams(value, new Object[]
                                                {
                                                    this.GetID(),
                                                    this.GetDisplayName(),
                                                    this.ElementID.GetStringValue(),
                                                    this.VialNo.IsAvailable(),
                                                });
        }

        /// <summary>
        /// Every property stays null until this runs, so each constructor must call it before any
        /// other member is used. The three EnumData fields share rp, which looks up their enum
        /// display text in StatusResource.
        /// </summary>
        private void Initialize(String statusID, Boolean isVial)
        {
            IEnumResourceProvider rp = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
            UnitStrings unit = new UnitStrings();

            // The value is statusID, which is either the given element ID or the record ID itself.
            this.ElementID = new StringData(this.GetID() + "_ElementID",
                                            StatusResource.VialStatus_ID,
                                            String.Empty,
                                            true,
                                            true,
                                            statusID);

            // The range is 0 to Int32.MaxValue in steps of 1, and the default is 0.
            this.BatchLineNumber = new IntData(this.GetID() + "_BatchLineNo",
                                               StatusResource.VialStatus_BatchLineNo,
                                               0,
                                               String.Empty,
                                               0,
                                               Int32.MaxValue,
                                               1,
                                               true,
                                               true);
            // The allowed range is Int32.MinValue to Int32.MaxValue, while IsValid and CreateSummary need a
            // value above 0 to count as valid. The isVial flag decides whether this field is
            // available.
            this.VialNo = new IntData(this.GetID() + VIAL_NO_APPEND_ID,
                                      StatusResource.VialStatus_VialNo,
                                      0,
                                      String.Empty,
                                      Int32.MinValue,
                                      Int32.MaxValue,
                                      1,
                                      isVial,
                                      true);

            this.ActionPhase = new EnumData(GetID() + "_ActionPhase",
                                            StatusResource.VialStatus_ActionPhase,
                                            typeof(BatchActionPhase),
                                            rp,
                                            true,
                                            true);

            this.InjectionPhase = new EnumData(GetID() + "_InjectionPhase",
                                               StatusResource.VialStatus_InjectionPhase,
                                               typeof(BatchInjectionPhase),
                                               rp,
                                               true,
                                               true);

            // The range is 0 to int.MaxValue and the default is 0. No unit string is given, unlike
            // OvenEquilTime.
            this.AgitateRunTime = new IntData(GetID() + "_AgitateRunTime",
                                              StatusResource.VialStatus_AgitateRunTime,
                                              0,
                                              String.Empty,
                                              0,
                                              int.MaxValue,
                                              1,
                                              true,
                                              true);

            // Steps are 0.1 and the unit is minutes. Negative values are allowed.
            this.OvenEquilTime = new DoubleData(GetID() + "_OvenEquilTime",
                                                StatusResource.VialStatus_OvenEquilTime,
                                                0.0d,
                                                unit.Get(UnitStrings.Eid.Unit_min),
                                                double.MinValue,
                                                double.MaxValue,
                                                0.1,
                                                true,
                                                true);


            this.OvenEquilExtendedReason = new EnumData(GetID() + "_OvenEquilExtendedReason",
                                               StatusResource.VialStatus_OvenEquilExtendedReason,
                                               typeof(OvenEquilExtendedReasons),
                                               rp,
                                               true,
                                               true);
        }

        public void UpdateByStatus(HS20BatchActionStatus status)
        {
            // A null status leaves every field at its previous value.
            if (status == null)
            {
                return;
            }

            this.BatchLineNumber.UpdateByIntValue(status.BatchLineNumber);
            this.VialNo.UpdateByIntValue(status.VialNumber);
            this.ActionPhase.Update<BatchActionPhase>(status.ActionPhase);
            this.InjectionPhase.Update<BatchInjectionPhase>(status.InjectionPhase);
            // If the source is a floating type, Convert.ToInt32 rounds it to the nearest integer,
            // with ties going to even. A source value outside the Int32 range throws
            // OverflowException.
            this.AgitateRunTime.UpdateByIntValue(Convert.ToInt32(status.AgitateRunTime));
            this.OvenEquilTime.UpdateByDoubleValue(status.OvenEquilTime);
            this.OvenEquilExtendedReason.Update<OvenEquilExtendedReasons>(status.OvenEquilExtendedReason);
        }

        /// <summary>
        /// The record counts as valid only when the vial number is positive, so the default 0 or
        /// any negative value returns false. Unlike CreateSummary, this ignores whether VialNo is
        /// available.
        /// </summary>
        public bool IsValid()
        {
            return (0 < this.VialNo.GetIntValue());
        }

        public HS20VialStatusSummary CreateSummary()
        {
            // The resource key is built from the record ID. For example, ID "VialStatus" gives
            // "VialStatusSummaryTitle_VialStatus", and its {0} is filled with the vial number. The
            // "TransportStatus" title has no placeholder, so the number is dropped. If no resource
            // matches the ID, GetString returns null and String.Format throws
            // ArgumentNullException.
            String key = String.Concat("VialStatusSummaryTitle_", this.GetID());
            String title = String.Format(StatusResource.ResourceManager.GetString(key), this.VialNo.GetIntValue());

            // With isVial false the summary is valid for any number. With isVial true, vial 0
            // gives false and vial 3 gives true.
            bool isValid = (this.VialNo.IsAvailable() == false) ||
                           (0 < this.VialNo.GetIntValue());

            return new HS20VialStatusSummary(this.ElementID.GetStringValue(),
                                             title,
                                             isValid,
                                             this.ActionPhase.GetEnumValue<BatchActionPhase>(),
                                             this.InjectionPhase.GetEnumValue<BatchInjectionPhase>(),
                                             this.OvenEquilExtendedReason.GetEnumValue<OvenEquilExtendedReasons>(),
                                             this.OvenEquilTime.GetDoubleValue());
        }


        /// <summary>
        /// This returns the same element ID that CreateSummary passes as the summary's first
        /// argument.
        /// </summary>
        public String GetSummaryID()
        {
            return this.ElementID.GetStringValue();
        }
    }
}
