/*
 * Classifies internal property IDs for the data converters. IsTimeStepOnly checks a property name
 * against a table of names allowed per unit type, with AcqOn and AcqOff accepted for any unit.
 * IsRampStep and IsRampStepDDKName check whether a property name is one of the four flow and
 * gradient percentage names. The two ID-based checks split the ID with
 * PropertyIDCreator.CreatePropertyName before matching.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class PropertyFilter : IPropertyFilter
    {
        /// <summary>
        /// Keys are the letter part of the unit ID as cut out by _regEX; names are compared exactly
        /// and are case-sensitive.
        /// </summary>
        private Dictionary<string, List<string>> _unitIDNamesTable = new Dictionary<string, List<string>>()
        {
            { 
                "SYSCON", new List<string>() 
                {"Start","LCStop","PumpPurge"}
            },
            { 
                "PUMP", new List<string>() 
                { "PumpPurge", "SolenoidValve","FlowProgram_Stop" } 
            },
            {
                "SAMPLER", new List<string>() 
                { "Purge","Wash","PerformInject","OvenOff" }
            },
            {
                "UVD", new List<string>() 
                { "Waste","Autozero" }
            },
            {
                "FLD", new List<string>() 
                { "RFPlot","Autozero","Mark" }
            },
            {
                "RID", new List<string>() 
                { "RIDPurgeStart","RIDPurgeEnd","Autozero","Mark" }
            }
            ,
            {
                "OVEN", new List<string>() 
                { "OvenOff" }
            }
        };

        private List<string> _rampStepDDKNames = new List<string>()
            {
                "Flow.Nominal",
                "%B.Value",
                "%C.Value",
                "%D.Value"
            };

        /// <summary>
        /// Takes the first run of letters in the unit ID, so a unit ID such as "UVD1" is looked up
        /// as "UVD".
        /// </summary>
        private Regex _regEX = new Regex("[A-Za-z]+");

        public bool IsTimeStepOnly(IPropertyValueInternal ddkInternalValue)
        {
            string ddkName;

            // ここのUnitIDはChromeleonCVの独自のUnitIDでIDResolverで使われているUnitIDとは異なる
            // ChromeleonCVのDDKIDのユニークなUnitIDをつくるために使われている
            string unitID;
            string unitOrder;

            PropertyIDCreator.CreatePropertyName(ddkInternalValue.ID, out unitID, out unitOrder, out ddkName);

            // Acquisition on and off count as time-step-only whatever the unit is, before the unit
            // table is consulted.
            if (ddkName == "AcqOn" || ddkName == "AcqOff") { return true; }

            string unitIDCompareString = _regEX.Match(unitID).Value;

            // A unit type missing from the table never has time-step-only properties.
            if (!(_unitIDNamesTable.ContainsKey(unitIDCompareString))) { return false; }

            // Names are matched as the plain property name; the unit order is not part of it.
            string DDKID = ddkName;

            
            return _unitIDNamesTable[unitIDCompareString].Contains(DDKID);
        }

        /// バージョン3.5で追加
        /// <summary>
        /// 変更されるとRampStepが生成されるプロパティかどうか
        /// </summary>
        public bool IsRampStep(string internalDDKid)
        {
            string ddkName;
            string UnitID;
            string UnitOrder;

            // Only the property name is compared; the unit ID and unit order parts are ignored.
            PropertyIDCreator.CreatePropertyName(internalDDKid, out UnitID, out UnitOrder, out ddkName);

            return _rampStepDDKNames.Contains(ddkName);
        }

        public bool IsRampStepDDKName(string ddkName)
        {
            return _rampStepDDKNames.Contains(ddkName);
        }
    }
}
