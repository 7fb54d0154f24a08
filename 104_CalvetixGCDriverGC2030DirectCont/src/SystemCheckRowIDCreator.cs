/*
 * Turns each system check result item into a row ID string made of a result type name, an
 * underscore and a value ID name, so items of the same kind share a prefix and differ by the value
 * that names the unit. ToRowID maps items through a fixed table and reads the GC configuration
 * only for detector makeup and H2 control items. ToHeatSensorUsedTimeRowID gives the temperature
 * sensor items a second row ID with the used-time prefix. Both build their strings through
 * CreateRowID and fall back to the item's own enum name when an item has no case. The class holds
 * no state, so calls can come in any order.
 */
using System.Text;
using Calvetix.GCDriver.GC2030Config;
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
            // Start from the enum name so any item without a case below comes back as its own
            // member name. A numeric value outside the enum's defined members gives its number as
            // text, as Enum.ToString does.
            string rowID = resultItem.ToString();

            // Every case sets rowID through CreateRowID and breaks, and there is no default, so
            // the line above is the only path for unlisted items. The pair of result type and
            // value ID keeps row IDs apart: CAR1Septum and CAR1Insert share Inj1 but differ by
            // type, giving Septum_Inj1 and Insert_Inj1.
            switch (resultItem)
            {
                // Carrier numbers 1 to 4 map to injector value IDs Inj1 to Inj4, so CAR3Septum
                // becomes Septum_Inj3. The prime pressure, flow controller and flow control groups
                // below use the same numbering.
                case ESystemCheckResultItemID.CAR1Septum: rowID = CreateRowID(ESystemCheckResultType.Septum, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.CAR2Septum: rowID = CreateRowID(ESystemCheckResultType.Septum, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.CAR3Septum: rowID = CreateRowID(ESystemCheckResultType.Septum, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.CAR4Septum: rowID = CreateRowID(ESystemCheckResultType.Septum, ESystemCheckValueID.Inj4); break;

                // Insert items reuse the Inj value IDs of the septum items, so only the Insert
                // prefix tells these rows from the septum rows.
                case ESystemCheckResultItemID.CAR1Insert: rowID = CreateRowID(ESystemCheckResultType.Insert, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.CAR2Insert: rowID = CreateRowID(ESystemCheckResultType.Insert, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.CAR3Insert: rowID = CreateRowID(ESystemCheckResultType.Insert, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.CAR4Insert: rowID = CreateRowID(ESystemCheckResultType.Insert, ESystemCheckValueID.Inj4); break;

                // The oven item uses the Column value ID and the second item uses Inj2, so OvenCRG
                // becomes CRG_Column and INJ2CRG becomes CRG_Inj2.
                case ESystemCheckResultItemID.OvenCRG: rowID = CreateRowID(ESystemCheckResultType.CRG, ESystemCheckValueID.Column); break;
                case ESystemCheckResultItemID.INJ2CRG: rowID = CreateRowID(ESystemCheckResultType.CRG, ESystemCheckValueID.Inj2); break;

                // Temperature sensor items use Heater-prefixed value IDs rather than the plain Inj
                // and Det IDs, so INJ1TempSensor becomes HeatSensor_HeaterInj1. The oven sensor
                // shares Column with OvenCRG but gets the HeatSensor prefix.
                // ToHeatSensorUsedTimeRowID maps these same nine items to the same value IDs, so
                // keeping both lists in step keeps each sensor's two rows on one suffix.
                case ESystemCheckResultItemID.OvenTempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.Column); break;
                case ESystemCheckResultItemID.INJ1TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterInj1); break;
                case ESystemCheckResultItemID.DET1TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterDet1); break;
                case ESystemCheckResultItemID.SateTempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.SateOven); break;

                // The remaining sensors follow the same rule, with AUX3 to AUX5 mapping to
                // HeaterAUX3 to HeaterAUX5.
                case ESystemCheckResultItemID.INJ2TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterInj2); break;
                case ESystemCheckResultItemID.DET2TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterDet2); break;
                case ESystemCheckResultItemID.AUX3TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterAUX3); break;
                case ESystemCheckResultItemID.AUX4TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterAUX4); break;
                case ESystemCheckResultItemID.AUX5TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensor, ESystemCheckValueID.HeaterAUX5); break;


                // LCD and fan share one result type and are told apart only by their value IDs,
                // giving LCDAndFan_LCD and LCDAndFan_Fan.
                case ESystemCheckResultItemID.LCD: rowID = CreateRowID(ESystemCheckResultType.LCDAndFan, ESystemCheckValueID.LCD); break;
                case ESystemCheckResultItemID.Fan: rowID = CreateRowID(ESystemCheckResultType.LCDAndFan, ESystemCheckValueID.Fan); break;

                // The item DC_15V maps to the value ID DCm15V, so its row ID is DC_DCm15V. The
                // item's own underscore does not carry into the row ID.
                case ESystemCheckResultItemID.DC5V: rowID = CreateRowID(ESystemCheckResultType.DC, ESystemCheckValueID.DC5V); break;
                case ESystemCheckResultItemID.DC24V: rowID = CreateRowID(ESystemCheckResultType.DC, ESystemCheckValueID.DC24V); break;
                case ESystemCheckResultItemID.DC_15V: rowID = CreateRowID(ESystemCheckResultType.DC, ESystemCheckValueID.DCm15V); break;

                // The row ID text is the enum member name itself, so AtmPress becomes
                // Environment_AtomosphericPressure. Renaming either enum member changes the row ID
                // string.
                case ESystemCheckResultItemID.RoomTemp: rowID = CreateRowID(ESystemCheckResultType.Environment, ESystemCheckValueID.RoomTemperature); break;
                case ESystemCheckResultItemID.AtmPress: rowID = CreateRowID(ESystemCheckResultType.Environment, ESystemCheckValueID.AtomosphericPressure); break;

                // Prime pressure items follow the carrier-to-injector numbering, so CAR2PrimPress
                // becomes PrimePressure_Inj2.
                case ESystemCheckResultItemID.CAR1PrimPress: rowID = CreateRowID(ESystemCheckResultType.PrimePressure, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.CAR2PrimPress: rowID = CreateRowID(ESystemCheckResultType.PrimePressure, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.CAR3PrimPress: rowID = CreateRowID(ESystemCheckResultType.PrimePressure, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.CAR4PrimPress: rowID = CreateRowID(ESystemCheckResultType.PrimePressure, ESystemCheckValueID.Inj4); break;

                // CPU and RTC register checks share the CPU result type, giving CPU_CPU and
                // CPU_RTC.
                case ESystemCheckResultItemID.CPURegister: rowID = CreateRowID(ESystemCheckResultType.CPU, ESystemCheckValueID.CPU); break;
                case ESystemCheckResultItemID.RTCRegister: rowID = CreateRowID(ESystemCheckResultType.CPU, ESystemCheckValueID.RTC); break;

                // Detector groups map DET1 to DET4 onto Det1 to Det4. ROM and ADC register items
                // for one detector differ only by the DetROM and DetAD prefixes, so DET2Rom is
                // DetROM_Det2 and DET2ADCRegister is DetAD_Det2.
                case ESystemCheckResultItemID.DET1Rom: rowID = CreateRowID(ESystemCheckResultType.DetROM, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2Rom: rowID = CreateRowID(ESystemCheckResultType.DetROM, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3Rom: rowID = CreateRowID(ESystemCheckResultType.DetROM, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4Rom: rowID = CreateRowID(ESystemCheckResultType.DetROM, ESystemCheckValueID.Det4); break;
                case ESystemCheckResultItemID.DET1ADCRegister: rowID = CreateRowID(ESystemCheckResultType.DetAD, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2ADCRegister: rowID = CreateRowID(ESystemCheckResultType.DetAD, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3ADCRegister: rowID = CreateRowID(ESystemCheckResultType.DetAD, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4ADCRegister: rowID = CreateRowID(ESystemCheckResultType.DetAD, ESystemCheckValueID.Det4); break;

                // High voltage items give DetHighVoltage_Det1 through DetHighVoltage_Det4.
                case ESystemCheckResultItemID.DET1HighVoltage: rowID = CreateRowID(ESystemCheckResultType.DetHighVoltage, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2HighVoltage: rowID = CreateRowID(ESystemCheckResultType.DetHighVoltage, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3HighVoltage: rowID = CreateRowID(ESystemCheckResultType.DetHighVoltage, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4HighVoltage: rowID = CreateRowID(ESystemCheckResultType.DetHighVoltage, ESystemCheckValueID.Det4); break;

                // Ignite pulse and ignite items use separate result types, DetIgnitePulse and
                // DetIgniteAction, so DET1IgnitePulse and DET1Ignite do not collide on Det1.
                case ESystemCheckResultItemID.DET1IgnitePulse: rowID = CreateRowID(ESystemCheckResultType.DetIgnitePulse, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2IgnitePulse: rowID = CreateRowID(ESystemCheckResultType.DetIgnitePulse, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3IgnitePulse: rowID = CreateRowID(ESystemCheckResultType.DetIgnitePulse, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4IgnitePulse: rowID = CreateRowID(ESystemCheckResultType.DetIgnitePulse, ESystemCheckValueID.Det4); break;

                case ESystemCheckResultItemID.DET1Ignite: rowID = CreateRowID(ESystemCheckResultType.DetIgniteAction, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2Ignite: rowID = CreateRowID(ESystemCheckResultType.DetIgniteAction, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3Ignite: rowID = CreateRowID(ESystemCheckResultType.DetIgniteAction, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4Ignite: rowID = CreateRowID(ESystemCheckResultType.DetIgniteAction, ESystemCheckValueID.Det4); break;

                // Frequency items are keyed under the ECDCell type, so DET4ECDFrequency becomes
                // ECDCell_Det4.
                case ESystemCheckResultItemID.DET1ECDFrequency: rowID = CreateRowID(ESystemCheckResultType.ECDCell, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2ECDFrequency: rowID = CreateRowID(ESystemCheckResultType.ECDCell, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3ECDFrequency: rowID = CreateRowID(ESystemCheckResultType.ECDCell, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4ECDFrequency: rowID = CreateRowID(ESystemCheckResultType.ECDCell, ESystemCheckValueID.Det4); break;

                // Flow controller ROM checks split into three result types by item group. Carrier
                // items use FlowROMonInj with Inj IDs, detector items use FlowROMonDet with Det
                // IDs, and APC items use FlowROMonAPC.
                case ESystemCheckResultItemID.CAR1FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonInj, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.CAR2FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonInj, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.CAR3FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonInj, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.CAR4FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonInj, ESystemCheckValueID.Inj4); break;

                case ESystemCheckResultItemID.DET1FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonDet, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonDet, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonDet, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonDet, ESystemCheckValueID.Det4); break;

                // Each APC ROM item covers a group of three channels and maps to a range value ID,
                // so AuxAPC7_9FlowControllerRom becomes FlowROMonAPC_APC7to9. Six items span APC1
                // to APC18.
                case ESystemCheckResultItemID.AuxAPC1_3FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC1to3); break;
                case ESystemCheckResultItemID.AuxAPC4_6FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC4to6); break;
                case ESystemCheckResultItemID.AuxAPC7_9FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC7to9); break;
                case ESystemCheckResultItemID.AuxAPC10_12FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC10to12); break;
                case ESystemCheckResultItemID.AuxAPC13_15FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC13to15); break;
                case ESystemCheckResultItemID.AuxAPC16_18FlowControllerRom: rowID = CreateRowID(ESystemCheckResultType.FlowROMonAPC, ESystemCheckValueID.APC16to18); break;

                // ADC checks mirror the ROM groups with FlowADon prefixes, so
                // CAR1FlowControllerADC becomes FlowADonInj_Inj1 and differs from its ROM row only
                // by prefix.
                case ESystemCheckResultItemID.CAR1FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonInj, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.CAR2FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonInj, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.CAR3FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonInj, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.CAR4FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonInj, ESystemCheckValueID.Inj4); break;

                case ESystemCheckResultItemID.DET1FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonDet, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonDet, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonDet, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonDet, ESystemCheckValueID.Det4); break;

                // APC ADC items use the same three-wide range value IDs as the ROM items, such as
                // FlowADonAPC_APC16to18.
                case ESystemCheckResultItemID.AuxAPC1_3FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC1to3); break;
                case ESystemCheckResultItemID.AuxAPC4_6FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC4to6); break;
                case ESystemCheckResultItemID.AuxAPC7_9FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC7to9); break;
                case ESystemCheckResultItemID.AuxAPC10_12FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC10to12); break;
                case ESystemCheckResultItemID.AuxAPC13_15FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC13to15); break;
                case ESystemCheckResultItemID.AuxAPC16_18FlowControllerADC: rowID = CreateRowID(ESystemCheckResultType.FlowADonAPC, ESystemCheckValueID.APC16to18); break;

                // Carrier flow control and purge control items both use Inj IDs and are kept apart
                // by the FlowControlOfCarrier and FlowControlOfPurge prefixes.
                case ESystemCheckResultItemID.CAR1FlowControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfCarrier, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.CAR2FlowControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfCarrier, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.CAR3FlowControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfCarrier, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.CAR4FlowControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfCarrier, ESystemCheckValueID.Inj4); break;

                case ESystemCheckResultItemID.CAR1PurgeControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfPurge, ESystemCheckValueID.Inj1); break;
                case ESystemCheckResultItemID.CAR2PurgeControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfPurge, ESystemCheckValueID.Inj2); break;
                case ESystemCheckResultItemID.CAR3PurgeControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfPurge, ESystemCheckValueID.Inj3); break;
                case ESystemCheckResultItemID.CAR4PurgeControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfPurge, ESystemCheckValueID.Inj4); break;

                // Makeup control is the one group whose result type is not fixed.
                // GetMakeupControlResultType reads the matching detector's configuration, so the
                // same item can yield FlowControlOfECDGas_Det1, FlowControlOfBID_Det1 or
                // FlowControlOfMakeup_Det1 depending on config. These cases dereference
                // config.Modules.GCDets, so config and that chain must be non-null when such an
                // item is converted.
                case ESystemCheckResultItemID.DET1MakeupControl: rowID = CreateRowID(GetMakeupControlResultType(config.Modules.GCDets.Det1), ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2MakeupControl: rowID = CreateRowID(GetMakeupControlResultType(config.Modules.GCDets.Det2), ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3MakeupControl: rowID = CreateRowID(GetMakeupControlResultType(config.Modules.GCDets.Det3), ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4MakeupControl: rowID = CreateRowID(GetMakeupControlResultType(config.Modules.GCDets.Det4), ESystemCheckValueID.Det4); break;

                // H2 control items also pass the detector configuration and so also dereference
                // config. GetH2ControlResultType returns one type for every detector, so
                // DET3H2Control becomes FlowControlOfH2_Det3 under any configuration.
                case ESystemCheckResultItemID.DET1H2Control: rowID = CreateRowID(GetH2ControlResultType(config.Modules.GCDets.Det1), ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2H2Control: rowID = CreateRowID(GetH2ControlResultType(config.Modules.GCDets.Det2), ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3H2Control: rowID = CreateRowID(GetH2ControlResultType(config.Modules.GCDets.Det3), ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4H2Control: rowID = CreateRowID(GetH2ControlResultType(config.Modules.GCDets.Det4), ESystemCheckValueID.Det4); break;


                // Air control items use a fixed type, giving FlowControlOfAir_Det1 through
                // FlowControlOfAir_Det4.
                case ESystemCheckResultItemID.DET1AirControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAir, ESystemCheckValueID.Det1); break;
                case ESystemCheckResultItemID.DET2AirControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAir, ESystemCheckValueID.Det2); break;
                case ESystemCheckResultItemID.DET3AirControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAir, ESystemCheckValueID.Det3); break;
                case ESystemCheckResultItemID.DET4AirControl: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAir, ESystemCheckValueID.Det4); break;

                // APC control items map one to one onto Apc1 to Apc18, unlike the ROM and ADC
                // groups, which use three-wide ranges. AuxAPC12Control becomes
                // FlowControlOfAPC_Apc12.
                case ESystemCheckResultItemID.AuxAPC1Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc1); break;
                case ESystemCheckResultItemID.AuxAPC2Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc2); break;
                case ESystemCheckResultItemID.AuxAPC3Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc3); break;
                case ESystemCheckResultItemID.AuxAPC4Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc4); break;
                case ESystemCheckResultItemID.AuxAPC5Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc5); break;
                case ESystemCheckResultItemID.AuxAPC6Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc6); break;
                case ESystemCheckResultItemID.AuxAPC7Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc7); break;
                case ESystemCheckResultItemID.AuxAPC8Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc8); break;
                case ESystemCheckResultItemID.AuxAPC9Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc9); break;
                case ESystemCheckResultItemID.AuxAPC10Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc10); break;
                case ESystemCheckResultItemID.AuxAPC11Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc11); break;
                case ESystemCheckResultItemID.AuxAPC12Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc12); break;
                case ESystemCheckResultItemID.AuxAPC13Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc13); break;
                case ESystemCheckResultItemID.AuxAPC14Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc14); break;
                case ESystemCheckResultItemID.AuxAPC15Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc15); break;
                case ESystemCheckResultItemID.AuxAPC16Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc16); break;
                case ESystemCheckResultItemID.AuxAPC17Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc17); break;
                case ESystemCheckResultItemID.AuxAPC18Control: rowID = CreateRowID(ESystemCheckResultType.FlowControlOfAPC, ESystemCheckValueID.Apc18); break;
                // OverHeat uses the same member name for type and value, giving OverHeat_OverHeat.
                case ESystemCheckResultItemID.OverHeat: rowID = CreateRowID(ESystemCheckResultType.OverHeat, ESystemCheckValueID.OverHeat); break;
                // The two syringe items give AOCSyringe_AOC1 and AOCSyringe_AOC2.
                case ESystemCheckResultItemID.AOC1Syringe: rowID = CreateRowID(ESystemCheckResultType.AOCSyringe, ESystemCheckValueID.AOC1); break;
                case ESystemCheckResultItemID.AOC2Syringe: rowID = CreateRowID(ESystemCheckResultType.AOCSyringe, ESystemCheckValueID.AOC2); break;
            }

            // Returns either the built Type_Value string or the enum name set before the switch.
            // Neither path yields null, because both come from ToString.
            return rowID;
        }

        /// <summary>
        /// Joins two enum names with an underscore. StringBuilder.Append takes each enum as an
        /// object and appends its ToString text, so Septum and Inj1 give Septum_Inj1. Two value IDs
        /// that are both undefined members would show as numbers instead.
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
        /// Returns FlowControlOfH2 without reading detConfig, so H2 control row IDs depend only on
        /// the detector number.
        /// </summary>
        private static ESystemCheckResultType GetH2ControlResultType(DetModuleConfig detConfig)
        {
            return ESystemCheckResultType.FlowControlOfH2;
        }

        /// <summary>
        /// Picks the makeup result type from one detector's configuration. The checks run in order
        /// and the first match wins, so a detector for which HasECDGas is true gets
        /// FlowControlOfECDGas even if its unit type is BID.
        /// </summary>
        private static ESystemCheckResultType GetMakeupControlResultType(DetModuleConfig detConfig)
        {
            if (detConfig.HasECDGas())
            {
                return ESystemCheckResultType.FlowControlOfECDGas;
            }
            // Reached only when HasECDGas is false. The unit type is compared as an enum value
            // against Det_ID.BID, so a BID detector in the Det2 slot yields FlowControlOfBID_Det2.
            if (detConfig.UnitType.GetEnumValue() == Det_ID.BID)
            {
                return ESystemCheckResultType.FlowControlOfBID;
            }

            // Any other detector falls through to the general makeup type, for example
            // FlowControlOfMakeup_Det1.
            return ESystemCheckResultType.FlowControlOfMakeup;
        }

        /// <summary>
        /// Convert ESystemCheckResultItemID to HeatSensor Used Time RowID.　
        /// </summary>
        public static string ToHeatSensorUsedTimeRowID(ESystemCheckResultItemID itemID)
        {
            // As in ToRowID, unlisted items come back as their own enum name. Only the nine
            // temperature sensor items have cases here, so CAR1Septum, for example, returns the
            // text CAR1Septum.
            string rowID = itemID.ToString();

            // Each case uses the value ID that ToRowID gives the same item, with
            // HeatSensorUsedTime in place of HeatSensor. So OvenTempSensor has the rows
            // HeatSensor_Column and HeatSensorUsedTime_Column, which share the Column suffix. No
            // configuration is taken because none of these cases depends on the detector.
            switch (itemID)
            {
                case ESystemCheckResultItemID.OvenTempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.Column); break;
                case ESystemCheckResultItemID.INJ1TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterInj1); break;
                case ESystemCheckResultItemID.DET1TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterDet1); break;
                case ESystemCheckResultItemID.INJ2TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterInj2); break;
                case ESystemCheckResultItemID.DET2TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterDet2); break;
                case ESystemCheckResultItemID.AUX3TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterAUX3); break;
                case ESystemCheckResultItemID.AUX4TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterAUX4); break;
                case ESystemCheckResultItemID.AUX5TempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.HeaterAUX5); break;
                // SateTempSensor is listed last here but fourth in ToRowID. Case order has no
                // effect in a switch, so the mapping matches.
                case ESystemCheckResultItemID.SateTempSensor: rowID = CreateRowID(ESystemCheckResultType.HeatSensorUsedTime, ESystemCheckValueID.SateOven); break;
            }

            // The result is either HeatSensorUsedTime, an underscore and the sensor's value ID, or
            // the item's own name.
            return rowID;
        }

    }
}
