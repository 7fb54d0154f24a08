/*
 * Holds up to three restrictor settings plus a restrictor count, all shaped by the current AFT
 * type and APC port. Initialize reads both stored fields to choose which entries are enabled and
 * which counts are offered; at construction both fields hold their type defaults. UpdateMetaData
 * changes these fields, rebuilds every child entry, and puts the previous values back. UpdateBy
 * fills the count, lengths and inner diameters from a GCZAFTConfig.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Config
{
    public class RestrictorSettings : StructDataBase<RestrictorSettings>
    {
        public EnumDataSimple<ENumOfRestrictor> NumberOfRestrictors { get; private set; }
        public RestrictorSwDiv Restrictor1 { get; private set; }
        public RestrictorSwDiv Restrictor2 { get; private set; }
        public RestrictorSwNo3 Restrictor3 { get; private set; }

        /// <summary>
        /// Read by Initialize and set only in UpdateMetaData, so a newly built object uses the enum
        /// defaults until UpdateMetaData is called.
        /// </summary>
        private AFTType _aftType;
        private FlowPort_General _apcPort;

        public RestrictorSettings(string id, bool isReadOnly) : base(id, ConfigResource.Restrictor, true, isReadOnly)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Availability is recalculated on every rebuild, from the AFT type alone.
            var isAvailable = _aftType != AFTType.None;
            SetAvailable(isAvailable);

            EntryIDCreator idCreator = new EntryIDCreator(this.GetID());
            GCZEnumResourceProvider resource = new GCZEnumResourceProvider();

            List<ENumOfRestrictor> restrictorNum = new List<ENumOfRestrictor>()
            {
                ENumOfRestrictor.Two
            };
            // Three restrictors are offered only when no APC port is assigned; Two is always
            // offered.
            if (_apcPort == FlowPort_General.None)
            {
                restrictorNum.Add(ENumOfRestrictor.Three);
            }
            // Example: with an APC port set, Two is the only choice and the count cannot be edited
            // even when the object itself is writable.
            bool isNumReadonly = this.IsReadonly() || _apcPort != FlowPort_General.None;
            NumberOfRestrictors = new EnumDataSimple<ENumOfRestrictor>(idCreator.Create(() => this.NumberOfRestrictors),
                ConfigResource.NumberOfRestrictors, ENumOfRestrictor.Two, restrictorNum, resource, _aftType == AFTType.Divider, isNumReadonly);

            // Example: HeartCut disables Restrictor1 even though the settings remain available.
            bool enableRestrictor1 = (isAvailable && _aftType != AFTType.HeartCut);

            string restrictor1Name = (_aftType == AFTType.Switch || _aftType == AFTType.Divider) ? ConfigResource.Restrictor1 : ConfigResource.Restrictor;
            Restrictor1 = new RestrictorSwDiv(idCreator.Create(() => this.Restrictor1), restrictor1Name, enableRestrictor1, this.IsReadonly());

            bool enableRestrictor2 = (_aftType == AFTType.Switch || _aftType == AFTType.Divider);
            Restrictor2 = new RestrictorSwDiv(idCreator.Create(() => this.Restrictor2), ConfigResource.Restrictor2, enableRestrictor2, this.IsReadonly());

            // Example: Divider with an APC port enables only Restrictors 1 and 2, matching the
            // single Two choice above.
            bool enableRestrictor3 = (_aftType == AFTType.Divider && _apcPort == FlowPort_General.None);
            // Restrictor3 receives the count entry's ID, tying it to the chosen number of
            // restrictors.
            Restrictor3 = new RestrictorSwNo3(idCreator.Create(() => this.Restrictor3), enableRestrictor3, this.IsReadonly(), NumberOfRestrictors.GetID());
        }

        public void UpdateMetaData(AFTType aftType, FlowPort_General aftAPC)
        {
            // The values are taken before Initialize replaces all child entries with fresh ones,
            // then written back with Update. Without this, every meta data change would reset the
            // values entered by the user.
            var currentValue = GetValue();
            _aftType = aftType;
            _apcPort = aftAPC;
            Initialize();
            Update(currentValue);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            var changed = new RestrictorSettings(this.GetID(), this.IsReadonly());
            // Meta data is applied first so that the incoming value lands on entries built for the
            // current AFT type and port.
            changed.UpdateMetaData(_aftType, _apcPort);
            changed.Update(value);

            return changed;
        }

        internal void UpdateBy(GCZAFTConfig aftConfig)
        {
            // Any RegistNum other than 3, including 0 or 1, maps to Two.
            var restrictorNum = (aftConfig.RegistNum == 3) ? ENumOfRestrictor.Three : ENumOfRestrictor.Two;
            this.NumberOfRestrictors.UpdateByEnum(restrictorNum);
            // All three restrictors are written regardless of the count or of which entries are
            // enabled; each float goes through decimal, as in the heater conversion.
            this.Restrictor1.Length.UpdateByDoubleValue((double)(decimal)aftConfig.Regist1Length);
            this.Restrictor1.InnerDiameter.UpdateByDoubleValue((double)(decimal)aftConfig.Regist1InnerDiameter);
            this.Restrictor2.Length.UpdateByDoubleValue((double)(decimal)aftConfig.Regist2Length);
            this.Restrictor2.InnerDiameter.UpdateByDoubleValue((double)(decimal)aftConfig.Regist2InnerDiameter);
            this.Restrictor3.Length.UpdateByDoubleValue((double)(decimal)aftConfig.Regist3Length);
            this.Restrictor3.InnerDiameter.UpdateByDoubleValue((double)(decimal)aftConfig.Regist3InnerDiameter);
        }
    }
}
