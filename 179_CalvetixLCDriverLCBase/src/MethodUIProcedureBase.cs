/*
 * Static helpers for method UI code. One obtains default method settings from a process interface,
 * and the other adds a section name to an error message.
 */
using System;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase.Properties;

namespace Calvetix.LCDriver.LCBase
{
    public class MethodUIProcedureBase
    {
       public static void SetDefaultMethodSetting( IUCProcessIFBase processIF, string xmlConfigSetting,
                                                   out String xmlMethodSetting )
        {
            var procIF = processIF as IUCProcessIFMethod;
            xmlMethodSetting = "";
            // Both the method interface and a non-empty config are required, otherwise an argument
            // exception is thrown. The config is applied before the defaults are read.
            if (procIF == null || String.IsNullOrEmpty(xmlConfigSetting))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            processIF.SetConfigSettings( xmlConfigSetting );
            procIF.GetDefaultMethodSettings(out xmlMethodSetting);
        }

       public static string AddSectionName(string message, string sectionName)
       {
           // With no section name, the message is returned unchanged.
           if (String.IsNullOrEmpty(sectionName))
           {
               return message;
           }
           return String.Format(Properties.Resources.ErrorMessage_MethodUI, message, sectionName);
       }
    }
}
