/*
 * Builds the settings for one relay or input channel as two linked entries: a trigger selection
 * and a relay polarity. The constructor runs Initialize, which picks the trigger choices from this
 * object's ID string and then builds the polarity choices and their display texts. The polarity's
 * on/off condition is chosen by the generic type argument, not by the ID, and it refers to the
 * Trigger entry's ID. So Trigger must exist before that condition is built. CreateChanged hands
 * this object's identity to the base class so that a copy differs only in its value.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// リレー設定構造体
    /// </summary>
    public class RelaySettings<TEnumTrigger> : StructDataBase<RelaySettings<TEnumTrigger>>
        where TEnumTrigger : struct
    {
        /// <summary>
        /// リレートリガの情報
        /// </summary>
        public EnumData Trigger { get; private set; }

        /// <summary>
        /// リレー電極の情報
        /// </summary>
        public OnOffEnumData<RelayPolarity> Polarity { get; private set; }

        public RelaySettings(string id, string displayName, bool isReadonly)
            :base(id, displayName, true, isReadonly)
        {
            // Trigger and Polarity are assigned only here, so both are set by the time the
            // constructor returns.
            Initialize();
        }

        private void Initialize()
        {
            // Both entries take their IDs from one creator seeded with this structure's ID, which
            // ties each entry to its parent.
            EntryIDCreator entryIDCreator = new EntryIDCreator(GetID());

            List<INamedString> triggerNamedString = new List<INamedString>();
            // The list is filled in place, so the returned reference is not needed.
            CreateTriggerNamedStrings(triggerNamedString);
            // The default trigger is the first choice added. For "Relay1" it is Ready, and for an
            // input ID it is Start. Every branch adds five or six items, so First does not hit an
            // empty list.
            Trigger = new EnumData(
                entryIDCreator.Create(() => Trigger),
                ConfigResource.RelayTrigger,
                triggerNamedString.First().GetValue(),
                triggerNamedString,
                true,
                IsReadonly());

            List<INamedString> polarityNamedString = new List<INamedString>();
            CreatePolarityNamedStrings(polarityNamedString);
            RelayPolarity pwmDefaultValue = RelayPolarity.Close_PtA;
            // This must run after Trigger is assigned, because the output-trigger conditions read
            // Trigger.GetID().
            IOnOffCondition polarityOnOffCondition = CreatePolarityOnOffCondition();
            Dictionary<RelayPolarity, string> dispStr = new Dictionary<RelayPolarity, string>();
            // Each polarity value is mapped to its display text by matching the enum name against
            // the named strings. For "Input1" this gives Close_PtA→"Close" and Open_PtB→"Open".
            // Both branches of CreatePolarityNamedStrings add both values, so Find returns a
            // match.
            dispStr.Add(RelayPolarity.Close_PtA, polarityNamedString.Find((one) => { return one.GetValue() == RelayPolarity.Close_PtA.ToString(); }).GetDisplayValue());
            dispStr.Add(RelayPolarity.Open_PtB, polarityNamedString.Find((one) => { return one.GetValue() == RelayPolarity.Open_PtB.ToString(); }).GetDisplayValue());

            Polarity = new OnOffEnumData<RelayPolarity>(
                entryIDCreator.Create(() => Polarity),
                ConfigResource.Polarity,
                pwmDefaultValue,
                dispStr,
                true,
                IsReadonly(),
                pwmDefaultValue,
                polarityOnOffCondition);
        }

        /// <summary>
        /// 指定する IDData に対し、指定された ID で IValueAbstruct を上書きした IDData を返す
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Reuses this object's ID, display name and read-only flag, so only the value changes
            // in the returned data.
            return CreateChangedWithParams(value, GetID(), GetDisplayName(), IsReadonly());
        }

        /// <summary>
        /// Chooses the trigger set by exact, case-sensitive ID comparison. "Relay1" and "Relay2"
        /// get five output triggers. "Relay3" and "Relay4" add Event91 or Event92 before NoUse, for
        /// six. Any other ID, including a differently cased "relay1", falls through to the input
        /// triggers.
        /// </summary>
        private List<INamedString> CreateTriggerNamedStrings(List<INamedString> triggerNamedString)
        {
            if (GetID().Equals("Relay1") || GetID().Equals("Relay2"))
            {
                triggerNamedString.Add(new NamedString(ERelayOutTrigger.Ready.ToString(), GetDisplayName(ERelayOutTrigger.Ready)));
                triggerNamedString.Add(new NamedString(ERelayOutTrigger.Run.ToString(), GetDisplayName(ERelayOutTrigger.Run)));
                triggerNamedString.Add(new NamedString(ERelayOutTrigger.Start.ToString(), GetDisplayName(ERelayOutTrigger.Start)));
                triggerNamedString.Add(new NamedString(ERelayOutTrigger.Error.ToString(), GetDisplayName(ERelayOutTrigger.Error)));
                triggerNamedString.Add(new NamedString(ERelayOutTrigger.NoUse.ToString(), GetDisplayName(ERelayOutTrigger.NoUse)));
            }
            else if (GetID().Equals("Relay3"))
            {
                triggerNamedString.Add(new NamedString(ERelay3OutTrigger.Ready.ToString(), GetDisplayName(ERelay3OutTrigger.Ready)));
                triggerNamedString.Add(new NamedString(ERelay3OutTrigger.Run.ToString(), GetDisplayName(ERelay3OutTrigger.Run)));
                triggerNamedString.Add(new NamedString(ERelay3OutTrigger.Start.ToString(), GetDisplayName(ERelay3OutTrigger.Start)));
                triggerNamedString.Add(new NamedString(ERelay3OutTrigger.Error.ToString(), GetDisplayName(ERelay3OutTrigger.Error)));
                triggerNamedString.Add(new NamedString(ERelay3OutTrigger.Event91.ToString(), GetDisplayName(ERelay3OutTrigger.Event91)));
                triggerNamedString.Add(new NamedString(ERelay3OutTrigger.NoUse.ToString(), GetDisplayName(ERelay3OutTrigger.NoUse)));
            }
            else if (GetID().Equals("Relay4"))
            {
                triggerNamedString.Add(new NamedString(ERelay4OutTrigger.Ready.ToString(), GetDisplayName(ERelay4OutTrigger.Ready)));
                triggerNamedString.Add(new NamedString(ERelay4OutTrigger.Run.ToString(), GetDisplayName(ERelay4OutTrigger.Run)));
                triggerNamedString.Add(new NamedString(ERelay4OutTrigger.Start.ToString(), GetDisplayName(ERelay4OutTrigger.Start)));
                triggerNamedString.Add(new NamedString(ERelay4OutTrigger.Error.ToString(), GetDisplayName(ERelay4OutTrigger.Error)));
                triggerNamedString.Add(new NamedString(ERelay4OutTrigger.Event92.ToString(), GetDisplayName(ERelay4OutTrigger.Event92)));
                triggerNamedString.Add(new NamedString(ERelay4OutTrigger.NoUse.ToString(), GetDisplayName(ERelay4OutTrigger.NoUse)));
            }
            else
            {
                // The input trigger set is Start, Wait, Prep, Stop and NoUse, and Start becomes
                // the default because it is first.
                triggerNamedString.Add(new NamedString(ERelayInTrigger.Start.ToString(), GetDisplayName(ERelayInTrigger.Start)));
                triggerNamedString.Add(new NamedString(ERelayInTrigger.Wait.ToString(), GetDisplayName(ERelayInTrigger.Wait)));
                triggerNamedString.Add(new NamedString(ERelayInTrigger.Prep.ToString(), GetDisplayName(ERelayInTrigger.Prep)));
                triggerNamedString.Add(new NamedString(ERelayInTrigger.Stop.ToString(), GetDisplayName(ERelayInTrigger.Stop)));
                triggerNamedString.Add(new NamedString(ERelayInTrigger.NoUse.ToString(), GetDisplayName(ERelayInTrigger.NoUse)));
            }
            return triggerNamedString;
        }

        /// <summary>
        /// IDs Relay1, Relay2, Input1 and Input2 use fixed "Open"/"Close" texts with Open listed
        /// first. Every other ID takes both texts from the enum resource provider, with Close
        /// listed first.
        /// </summary>
        private List<INamedString> CreatePolarityNamedStrings(List<INamedString> polarityNamedString)
        {
            if (GetID().Equals("Relay1") || GetID().Equals("Relay2") || GetID().Equals("Input1") || GetID().Equals("Input2"))
            {
                polarityNamedString.Add(new NamedString(RelayPolarity.Open_PtB.ToString(), "Open"));
                polarityNamedString.Add(new NamedString(RelayPolarity.Close_PtA.ToString(), "Close"));
            }
            else
            {
                polarityNamedString.Add(new NamedString(RelayPolarity.Close_PtA.ToString(), GetDisplayName(RelayPolarity.Close_PtA)));
                polarityNamedString.Add(new NamedString(RelayPolarity.Open_PtB.ToString(), GetDisplayName(RelayPolarity.Open_PtB)));
            }
            return polarityNamedString;
        }

        private string GetDisplayName(System.Enum value)
        {
            // A new provider is created on each call, so each trigger and polarity text is looked
            // up separately.
            GCZEnumResourceProvider enumIndexDisplayNameResource = new GCZEnumResourceProvider();
            string displayName = enumIndexDisplayNameResource.Get(value);
            return displayName;
        }

        /// <summary>
        /// リレー1,2は常にOn、リレー3,4は Triggerがリレー3,4間の連動の時だけ Offに切り替える条件
        /// </summary>
        /// <returns>OnOffCondition</returns>
        private IOnOffCondition CreatePolarityOnOffCondition()
        {
            IOnOffCondition ret = null;
            // The condition depends only on the type argument. A "Relay3" ID created with any type
            // other than ERelay3OutTrigger therefore gets AlwaysOnCondition.
            if (typeof(TEnumTrigger).Equals(typeof(ERelay3OutTrigger)))
            {
                // The predicate is true (polarity active) for every Relay3 trigger except Event91.
                // Selecting Event91 switches the polarity entry off.
                ret = new EnumOnOffCondition<ERelay3OutTrigger>(
                    Trigger.GetID(),
                    (triggerType) => { return (ERelay3OutTrigger.Event91 != triggerType); });
            }
            else if (typeof(TEnumTrigger).Equals(typeof(ERelay4OutTrigger)))
            {
                // Works the same way for Relay4: polarity turns off only when Event92 is selected.
                ret = new EnumOnOffCondition<ERelay4OutTrigger>(
                    Trigger.GetID(),
                    (triggerType) => { return (ERelay4OutTrigger.Event92 != triggerType); });
            }
            else
            {
                // Any other type argument, such as the input or Relay1/2 trigger enums, leaves
                // polarity always on.
                ret = new AlwaysOnCondition();
            }
            return ret;
        }
    }
}
