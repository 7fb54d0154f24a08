/*
 * Turns a time program command into a value for the report. The Rinse, Inject and Spurge command
 * types each map to a string entry with a fixed ID and localized text, which is then wrapped in a
 * one-item collection with ID "SamplerCommand". Any other command gives null.
 */
using System;

using static Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Autosampler.Resources;

namespace Calvetix.LCDriver.LC2030.Autosampler.Report
{
    /// <summary>
    /// タイムプログラム名の実際の値のクラスを管理し、
    /// その値をつくるクラスです。
    /// </summary>
    class TimeProgramCommandValueCreator : IModuleCommand
    {
        /// <summary>
        /// 受け取ったタイムプログラム名の情報をもとに、実際の値のクラスを作り返します。
        /// </summary>
        /// <param name="src">タイムプログラム名の情報が入っている実態のクラス</param>
        /// <returns>タイムプログラム名の実際の値が入ったクラス</returns>
        public IUCKeyValue GetTimeProgramCommandValue(CommandBase src)
        {
            IUCKeyValueString commandValue = null;
            IUCKeyValue returnCollection = null;

            // These checks are separate ifs, not an else-if chain, so if one object matched more
            // than one type, the last match would set the value.
            if (src is Integrated_Autosampler_Command_Rinse)
            {
                commandValue = new KeyValueString_Identification("Rinse", String.Empty, MethodReportStrings.TimeProgram_Rinse);
            }

            if (src is Integrated_Autosampler_Command_Inject)
            {
                commandValue = new KeyValueString_Identification("Inject", String.Empty, MethodReportStrings.TimeProgram_Inject);
            }

            if (src is Integrated_Autosampler_Command_Spurge)
            {
                commandValue = new KeyValueString_Identification("Spurge", String.Empty, MethodReportStrings.TimeProgram_Spurge);
            }

            // Only a matched command gets a collection, and the collection holds that single
            // entry.
            if (commandValue != null)
            {
                returnCollection = UCProperties.CreateCollection();
                returnCollection.ID = "SamplerCommand";
                ((IUCKeyValueCollection)returnCollection).Add(commandValue);
            }

            // The result is null when src is not one of the three types, so callers must handle a
            // null return.
            return returnCollection;
        }
    }
}
