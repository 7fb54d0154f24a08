using System.Text;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2030;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// Class to get RowID for saving DB from ESystemCheckResultItemID .　
    /// </summary>
    public static class SystemCheckRowIDCreator
    {
        /// <summary>
        /// Convert ESystemCheckResultItemID to RowID.　
        /// </summary>
        public static string ToRowID(ESystemCheckResultItemID resultItem, GCZConfigData config)
        {
            // Items with no case below keep their plain enum name as the key, for example
            // "SomeItem" with no underscore. Adding a new item without a case therefore still
            // yields a key, but in a different form from the mapped ones.
            string rowID = resultItem.ToString();

            switch (resultItem)
            {
                case ESystemCheckResultItemID.SeptumInj1: rowID = CreateRowID(ESystemCheckResultType.Septum, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.SeptumInj2: rowID = CreateRowID(ESystemCheckResultType.Septum, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.SeptumInj3: rowID = CreateRowID(ESystemCheckResultType.Septum, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.SeptumInj4: rowID = CreateRowID(ESystemCheckResultType.Septum, ESystemCheckValueID.Inj4); break;

                case ESystemCheckResultItemID.InsertInj1: rowID = CreateRowID(ESystemCheckResultType.Insert, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.InsertInj2: rowID = CreateRowID(ESystemCheckResultType.Insert, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.InsertInj3: rowID = CreateRowID(ESystemCheckResultType.Insert, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.InsertInj4: rowID = CreateRowID(ESystemCheckResultType.Insert, ESystemCheckValueID.Inj4); break;

                case ESystemCheckResultItemID.CRGColumn: rowID = CreateRowID(ESystemCheckResultType.CRG, ESystemCheckValueID.Column); break;
                // CRG keys exist only for Column and Inj2. Other CRG slots return their plain item
                // name.
                case ESystemCheckResultItemID.CRGInj2: rowID = CreateRowID(ESystemCheckResultType.CRG, ESystemCheckValueID.Inj2); break;

                // These heat sensor items also have usage-time keys in ToHeatSensorUsedTimeRowID.
                // Keep the two lists in step.
                case ESystemCheckResultItemID.HeatSensorColumn: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.Column); break;
                case ESystemCheckResultItemID.HeatSensorHeaterInj1: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterInj1); break;
                case ESystemCheckResultItemID.HeatSensorHeaterDet1: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterDet1); break;
                case ESystemCheckResultItemID.HeatSensorSateOven: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.SateOven); break;

                case ESystemCheckResultItemID.HeatSensorHeaterInj2: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterInj2); break;
                case ESystemCheckResultItemID.HeatSensorHeaterDet2: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterDet2); break;
                case ESystemCheckResultItemID.HeatSensorHeaterAUX3: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterAUX3); break;
                case ESystemCheckResultItemID.HeatSensorHeaterAUX4: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterAUX4); break;
                case ESystemCheckResultItemID.HeatSensorHeaterAUX5: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterAUX5); break;


                case ESystemCheckResultItemID.LCDAndFanLCD: rowID = CreateRowID(ESystemCheckResultType.LCDAndFan, ESystemCheckValueID.LCD); break;
                case ESystemCheckResultItemID.LCDAndFanFan: rowID = CreateRowID(ESystemCheckResultType.LCDAndFan, ESystemCheckValueID.Fan); break;

                case ESystemCheckResultItemID.DCDC5V: rowID = CreateRowID(ESystemCheckResultType.DC, ESystemCheckValueID.DC5V); break;
                case ESystemCheckResultItemID.DCDC24V: rowID = CreateRowID(ESystemCheckResultType.DC, ESystemCheckValueID.DC24V); break;
                // The item name and the value ID differ here. The key is "DC_DCm15V", built from
                // the value ID and not from the item name.
                case ESystemCheckResultItemID.DC15V: rowID = CreateRowID(ESystemCheckResultType.DC, ESystemCheckValueID.DCm15V); break;

                case ESystemCheckResultItemID.EnvironmentRoomTemperature: rowID = CreateRowID(ESystemCheckResultType.Environment, ESystemCheckValueID.RoomTemperature); break;
                // The key uses the value ID's spelling, which is
                // "Environment_AtomosphericPressure".
                case ESystemCheckResultItemID.EnvironmentAtmosphericPressure: rowID = CreateRowID(ESystemCheckResultType.Environment, ESystemCheckValueID.AtomosphericPressure); break;

                case ESystemCheckResultItemID.PrimePressureInj1: rowID = CreateRowID(ESystemCheckResultType.PrimePressure, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.PrimePressureInj2: rowID = CreateRowID(ESystemCheckResultType.PrimePressure, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.PrimePressureInj3: rowID = CreateRowID(ESystemCheckResultType.PrimePressure, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.PrimePressureInj4: rowID = CreateRowID(ESystemCheckResultType.PrimePressure, ESystemCheckValueID.Inj4); break;

                // CPU and RTC both sit under the CPU result type, giving "CPU_CPU" and "CPU_RTC".
                case ESystemCheckResultItemID.CPU: rowID = CreateRowID(ESystemCheckResultType.CPU, ESystemCheckValueID.CPU); break;
                case ESystemCheckResultItemID.RTC: rowID = CreateRowID(ESystemCheckResultType.CPU, ESystemCheckValueID.RTC); break;

                case ESystemCheckResultItemID.DetROMDet1: rowID = CreateRowID(ESystemCheckResultType.DetROM, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DetROMDet2: rowID = CreateRowID(ESystemCheckResultType.DetROM, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DetROMDet3: rowID = CreateRowID(ESystemCheckResultType.DetROM, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DetROMDet4: rowID = CreateRowID(ESystemCheckResultType.DetROM, ESystemCheckValueID.Det4); break;
                case ESystemCheckResultItemID.DetADDet1: rowID = CreateRowID(ESystemCheckResultType.DetAD, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DetADDet2: rowID = CreateRowID(ESystemCheckResultType.DetAD, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DetADDet3: rowID = CreateRowID(ESystemCheckResultType.DetAD, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DetADDet4: rowID = CreateRowID(ESystemCheckResultType.DetAD, ESystemCheckValueID.Det4); break;

                case ESystemCheckResultItemID.DetHighVoltageDet1: rowID = CreateRowID(ESystemCheckResultType.DetHighVoltage, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DetHighVoltageDet2: rowID = CreateRowID(ESystemCheckResultType.DetHighVoltage, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DetHighVoltageDet3: rowID = CreateRowID(ESystemCheckResultType.DetHighVoltage, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DetHighVoltageDet4: rowID = CreateRowID(ESystemCheckResultType.DetHighVoltage, ESystemCheckValueID.Det4); break;

                case ESystemCheckResultItemID.DetIgnitePulseDet1: rowID = CreateRowID(ESystemCheckResultType.DetIgnitePulse, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DetIgnitePulseDet2: rowID = CreateRowID(ESystemCheckResultType.DetIgnitePulse, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DetIgnitePulseDet3: rowID = CreateRowID(ESystemCheckResultType.DetIgnitePulse, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DetIgnitePulseDet4: rowID = CreateRowID(ESystemCheckResultType.DetIgnitePulse, ESystemCheckValueID.Det4); break;

                case ESystemCheckResultItemID.DetIgniteActionDet1: rowID = CreateRowID(ESystemCheckResultType.DetIgniteAction, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DetIgniteActionDet2: rowID = CreateRowID(ESystemCheckResultType.DetIgniteAction, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DetIgniteActionDet3: rowID = CreateRowID(ESystemCheckResultType.DetIgniteAction, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DetIgniteActionDet4: rowID = CreateRowID(ESystemCheckResultType.DetIgniteAction, ESystemCheckValueID.Det4); break;

                case ESystemCheckResultItemID.ECDCellDet1: rowID = CreateRowID(ESystemCheckResultType.ECDCell, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.ECDCellDet2: rowID = CreateRowID(ESystemCheckResultType.ECDCell, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.ECDCellDet3: rowID = CreateRowID(ESystemCheckResultType.ECDCell, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.ECDCellDet4: rowID = CreateRowID(ESystemCheckResultType.ECDCell, ESystemCheckValueID.Det4); break;

                case ESystemCheckResultItemID.FlowROMonInjectorInj1: rowID = CreateRowID(ESystemCheckResultType.FlowROMonInj, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.FlowROMonInjectorInj2: rowID = CreateRowID(ESystemCheckResultType.FlowROMonInj, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.FlowROMonInjectorInj3: rowID = CreateRowID(ESystemCheckResultType.FlowROMonInj, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.FlowROMonInjectorInj4: rowID = CreateRowID(ESystemCheckResultType.FlowROMonInj, ESystemCheckValueID.Inj4); break;

                case ESystemCheckResultItemID.FlowROMonDetectorDet1: rowID = CreateRowID(ESystemCheckResultType.FlowROMonDet, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.FlowROMonDetectorDet2: rowID = CreateRowID(ESystemCheckResultType.FlowROMonDet, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.FlowROMonDetectorDet3: rowID = CreateRowID(ESystemCheckResultType.FlowROMonDet, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.FlowROMonDetectorDet4: rowID = CreateRowID(ESystemCheckResultType.FlowROMonDet, ESystemCheckValueID.Det4); break;

                // APC flow ROM keys cover groups of three channels, for example
                // "FlowROMonAPC_APC1to3". Per-channel APC keys appear only under FlowControlOfAPC.
                case ESystemCheckResultItemID.FlowROMonAPC1to3: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC1to3); break;
                case ESystemCheckResultItemID.FlowROMonAPC4to6: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC4to6); break;
                case ESystemCheckResultItemID.FlowROMonAPC7to9: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC7to9); break;
                case ESystemCheckResultItemID.FlowROMonAPC10to12: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC10to12); break;
                case ESystemCheckResultItemID.FlowROMonAPC13to15: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC13to15); break;
                case ESystemCheckResultItemID.FlowROMonAPC16to18: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC16to18); break;

                case ESystemCheckResultItemID.FlowADonInjectorInj1: rowID = CreateRowID(ESystemCheckResultType.FlowADonInj, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.FlowADonInjectorInj2: rowID = CreateRowID(ESystemCheckResultType.FlowADonInj, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.FlowADonInjectorInj3: rowID = CreateRowID(ESystemCheckResultType.FlowADonInj, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.FlowADonInjectorInj4: rowID = CreateRowID(ESystemCheckResultType.FlowADonInj, ESystemCheckValueID.Inj4); break;

                case ESystemCheckResultItemID.FlowADonDetectorDet1: rowID = CreateRowID(ESystemCheckResultType.FlowADonDet, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.FlowADonDetectorDet2: rowID = CreateRowID(ESystemCheckResultType.FlowADonDet, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.FlowADonDetectorDet3: rowID = CreateRowID(ESystemCheckResultType.FlowADonDet, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.FlowADonDetectorDet4: rowID = CreateRowID(ESystemCheckResultType.FlowADonDet, ESystemCheckValueID.Det4); break;

                case ESystemCheckResultItemID.FlowADonAPC1to3: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC1to3); break;
                case ESystemCheckResultItemID.FlowADonAPC4to6: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC4to6); break;
                case ESystemCheckResultItemID.FlowADonAPC7to9: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC7to9); break;
                case ESystemCheckResultItemID.FlowADonAPC10to12: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC10to12); break;
                case ESystemCheckResultItemID.FlowADonAPC13to15: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC13to15); break;
                case ESystemCheckResultItemID.FlowADonAPC16to18: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC16to18); break;

                case ESystemCheckResultItemID.FlowControlOfCarrierInj1: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfCarrier, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.FlowControlOfCarrierInj2: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfCarrier, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.FlowControlOfCarrierInj3: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfCarrier, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.FlowControlOfCarrierInj4: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfCarrier, ESystemCheckValueID.Inj4); break;

                case ESystemCheckResultItemID.FlowControlOfPurgeInj1: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfPurge, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.FlowControlOfPurgeInj2: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfPurge, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.FlowControlOfPurgeInj3: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfPurge, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.FlowControlOfPurgeInj4: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfPurge, ESystemCheckValueID.Inj4); break;

                // Only the makeup and H2 cases read config. These cases need config and the
                // matching detector entry to be present. For all other items, config is never
                // touched.
                case ESystemCheckResultItemID.FlowControlOfMakeupDet1: rowID = CreateRowID(GetMakeupControlResultType(config.Modules.GCDets.Det1), ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.FlowControlOfMakeupDet2: rowID = CreateRowID(GetMakeupControlResultType(config.Modules.GCDets.Det2), ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.FlowControlOfMakeupDet3: rowID = CreateRowID(GetMakeupControlResultType(config.Modules.GCDets.Det3), ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.FlowControlOfMakeupDet4: rowID = CreateRowID(GetMakeupControlResultType(config.Modules.GCDets.Det4), ESystemCheckValueID.Det4); break;

                case ESystemCheckResultItemID.FlowControlOfH2Det1: rowID = CreateRowID(GetH2ControlResultType(config.Modules.GCDets.Det1), ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.FlowControlOfH2Det2: rowID = CreateRowID(GetH2ControlResultType(config.Modules.GCDets.Det2), ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.FlowControlOfH2Det3: rowID = CreateRowID(GetH2ControlResultType(config.Modules.GCDets.Det3), ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.FlowControlOfH2Det4: rowID = CreateRowID(GetH2ControlResultType(config.Modules.GCDets.Det4), ESystemCheckValueID.Det4); break;


                // Air keys use a fixed prefix, with no dependence on the detector type.
                case ESystemCheckResultItemID.FlowControlOfAirDet1: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAir, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.FlowControlOfAirDet2: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAir, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.FlowControlOfAirDet3: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAir, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.FlowControlOfAirDet4: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAir, ESystemCheckValueID.Det4); break;

                // One key per APC channel, 1 through 18, for example "FlowControlOfAPC_Apc7".
                case ESystemCheckResultItemID.FlowControlOfAPC1: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc1); break;
                case ESystemCheckResultItemID.FlowControlOfAPC2: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc2); break;
                case ESystemCheckResultItemID.FlowControlOfAPC3: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc3); break;
                case ESystemCheckResultItemID.FlowControlOfAPC4: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc4); break;
                case ESystemCheckResultItemID.FlowControlOfAPC5: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc5); break;
                case ESystemCheckResultItemID.FlowControlOfAPC6: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc6); break;
                case ESystemCheckResultItemID.FlowControlOfAPC7: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc7); break;
                case ESystemCheckResultItemID.FlowControlOfAPC8: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc8); break;
                case ESystemCheckResultItemID.FlowControlOfAPC9: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc9); break;
                case ESystemCheckResultItemID.FlowControlOfAPC10: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc10); break;
                case ESystemCheckResultItemID.FlowControlOfAPC11: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc11); break;
                case ESystemCheckResultItemID.FlowControlOfAPC12: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc12); break;
                case ESystemCheckResultItemID.FlowControlOfAPC13: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc13); break;
                case ESystemCheckResultItemID.FlowControlOfAPC14: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc14); break;
                case ESystemCheckResultItemID.FlowControlOfAPC15: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc15); break;
                case ESystemCheckResultItemID.FlowControlOfAPC16: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc16); break;
                case ESystemCheckResultItemID.FlowControlOfAPC17: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc17); break;
                case ESystemCheckResultItemID.FlowControlOfAPC18: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc18); break;
                // OverHeat uses the same name for both parts, giving "OverHeat_OverHeat".
                case ESystemCheckResultItemID.OverHeat: rowID = CreateRowID(ESystemCheckResultType.OverHeat, ESystemCheckValueID.OverHeat); break;
                case ESystemCheckResultItemID.AOCSyringeAOC1: rowID = CreateRowID(ESystemCheckResultType.AOCSyringe, ESystemCheckValueID.AOC1); break;
                case ESystemCheckResultItemID.AOCSyringeAOC2: rowID = CreateRowID(ESystemCheckResultType.AOCSyringe, ESystemCheckValueID.AOC2); break;
            }

            return rowID;
        }

        /// <summary>
        /// Builds the key as "&lt;type&gt;_&lt;valueID&gt;" using the enum names. Example: (Septum,
        /// Inj1) gives "Septum_Inj1". The string form of each enum member is the stored key, so
        /// renaming a member in either enum changes the keys written to the database.
        /// </summary>
        private static string CreateRowID(ESystemCheckResultType type, ESystemCheckValueID valueID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(type);
            builder.Append("_");
            builder.Append(valueID);
            return builder.ToString();
        }

        /// <summary>
        /// Returns the same prefix for every detector configuration, so H2 keys always look like
        /// "FlowControlOfH2_DetN".
        /// </summary>
        private static ESystemCheckResultType GetH2ControlResultType(DetModuleConfig detConfig)
        {
            return ESystemCheckResultType.FlowControlOfH2;
        }

        /// <summary>
        /// Picks the result-type prefix for a makeup flow check from the detector fitted in that
        /// slot. Example: a BID detector without ECD gas gives "FlowControlOfBID_Det2" for
        /// FlowControlOfMakeupDet2.
        /// </summary>
        private static ESystemCheckResultType GetMakeupControlResultType(DetModuleConfig detConfig)
        {
            // The ECD gas check runs before the BID check, so a detector that reports ECD gas gets
            // the ECDGas key whatever its unit type. Swapping these two checks would change stored
            // keys for such a detector.
            if (detConfig.HasECDGas())
            {
                return ESystemCheckResultType.FlowControlOfECDGas;
            }
            if (detConfig.UnitType.GetEnumValue() == Det_ID.BID)
            {
                return ESystemCheckResultType.FlowControlOfBID;
            }

            // Any detector that has no ECD gas and is not a BID keeps the plain makeup prefix, for
            // example "FlowControlOfMakeup_Det1".
            return ESystemCheckResultType.FlowControlOfMakeup;
        }

        /// <summary>
        /// Convert ESystemCheckResultItemID to HeatSensor Used Time RowID.　
        /// </summary>
        public static string ToHeatSensorUsedTimeRowID(ESystemCheckResultItemID itemID)
        {
            // Items that are not heat sensors fall through and return their own enum name
            // unchanged.
            string rowID = itemID.ToString();

            switch (itemID)
            {
                // These are the same heat sensor items handled in ToRowID. A heat sensor added
                // there without a case here gets no usage-time key and falls back to its plain
                // name.
                case ESystemCheckResultItemID.HeatSensorColumn: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.Column); break;
                case ESystemCheckResultItemID.HeatSensorHeaterInj1: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterInj1); break;
                case ESystemCheckResultItemID.HeatSensorHeaterDet1: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterDet1); break;
                case ESystemCheckResultItemID.HeatSensorHeaterInj2: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterInj2); break;
                case ESystemCheckResultItemID.HeatSensorHeaterDet2: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterDet2); break;
                case ESystemCheckResultItemID.HeatSensorHeaterAUX3: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterAUX3); break;
                case ESystemCheckResultItemID.HeatSensorHeaterAUX4: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterAUX4); break;
                case ESystemCheckResultItemID.HeatSensorHeaterAUX5: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterAUX5); break;
                case ESystemCheckResultItemID.HeatSensorSateOven: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.SateOven); break;
            }

            return rowID;
        }

    }
}
