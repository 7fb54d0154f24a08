/*
 * Turns a list of signal settings into the single report table for the PDA signals, and renders
 * such a table back into indented text. CreateReportSignalList builds one row per signal, holding
 * name, unit and factor parameters tagged with the IDs below. FormatTableType recognises
 * parameters only by those same IDs, so the two methods must stay in step.
 */
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonDriver.PDA.Configuration
{
    public class PDATableFormatter : ITableFormatter
    {
        /// <summary>
        /// Public so that ReportCreator can register this formatter under the same ID that the
        /// signal table carries.
        /// </summary>
        public static readonly string PDATableID = "Chromeleon_PDA_SiganalTable";
        private static readonly string SignalNameID = "SignalName";
        private static readonly string SignalUnitID = "SignalUnit";
        private static readonly string SignalFactorID = "SinalFactor";

        public List<TableType> CreateReportSignalList(List<SignalSettings> signals)
        {
            int rowIndex = 0;
            List<RowType> rowList = new List<RowType>();
            List<ParameterType> paramList = new List<ParameterType>();
            foreach (SignalSettings signal in signals)
            {
                var signalName = ReportHelper.CreateParmeterType(SignalNameID, ReportString.LabelSignalName, signal.Name);
                var signalUnit = ReportHelper.CreateParmeterType(SignalUnitID, ReportString.LabelSignalsUnit, signal.Unit);
                var signalfactor = ReportHelper.CreateParmeterType(SignalFactorID, ReportString.LabelSignalsFactor, signal.Factor.ToString());
                // The factor text gets fewer decimals as the value grows: 0.5 gives "0.500", 2.5
                // gives "2.50", 50 gives "50.0" and 250.4 gives "250". Values below 0.001 or above
                // 1000 keep the default ToString text set above.
                if (0.001 <= signal.Factor && signal.Factor < 1.01)
                {
                    signalfactor.Value = signal.Factor.ToString("F3");
                }
                else if (1.01 <= signal.Factor && signal.Factor < 10.1)
                {
                    signalfactor.Value = signal.Factor.ToString("F2");
                }
                else if (10.1 <= signal.Factor && signal.Factor < 101)
                {
                    signalfactor.Value = signal.Factor.ToString("F1");
                }
                else if (101 <= signal.Factor && signal.Factor <= 1000)
                {
                    signalfactor.Value = signal.Factor.ToString("0");
                }
                paramList.Add(signalName);
                paramList.Add(signalUnit);
                paramList.Add(signalfactor);
                RowType row = new RowType();
                row.RowIndex = rowIndex;
                // ToArray copies the current parameters, so clearing paramList at the end of the
                // loop leaves this row intact and starts the next row empty.
                row.Parameter = paramList.ToArray();
                rowList.Add(row);
                rowIndex++;
                paramList.Clear();
            }
            TableType tableType = ReportHelper.CreateTableType(PDATableID, ReportString.LabelSignals);
            tableType.Row = rowList.ToArray();
            List<TableType> tableTypeList = new List<TableType>();
            tableTypeList.Add(tableType);
            return tableTypeList;
        }
        public string FormatTableType(int nestDepth, TableType tableType)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Indentation starts at one tab plus one tab per nesting level. At nestDepth 0 the
            // table name gets one tab, the signal name two, and the unit and factor lines three.
            StringBuilder indentation = new StringBuilder("\t");
            for (int i = 0; i < nestDepth; i++)
            {
                indentation.Append("\t");
            }
            stringBuilder.AppendLine(indentation + tableType.Name);
            foreach (RowType row in tableType.Row)
            {
                // Parameters with any other ID produce no output.
                foreach (ParameterType parameter in row.Parameter)
                {
                    if (parameter.ID == SignalNameID)
                    {
                        stringBuilder.AppendLine(indentation + "\t" + parameter.Value);
                    }
                    else if (parameter.ID == SignalUnitID)
                    {
                        stringBuilder.AppendLine(indentation + "\t\t" + parameter.Name + ": " + parameter.Value);
                    }
                    else if (parameter.ID == SignalFactorID)
                    {
                        stringBuilder.AppendLine(indentation + "\t\t" + parameter.Name + ": " + parameter.Value);
                    }
                }
            }
            return stringBuilder.ToString();
        }
    }
}
