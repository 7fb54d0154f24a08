namespace Calvetix.GCDriver.GC2030UI.Config
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class ConfigUIResources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal ConfigUIResources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources", typeof(ConfigUIResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AOC_GroupCaption_Aoc20iDeviceInfo
        {
            get { return ResourceManager.GetString("AOC_GroupCaption_Aoc20iDeviceInfo", resourceCulture); }
        }

        internal static string AOC_GroupCaption_DeviceInfo
        {
            get { return ResourceManager.GetString("AOC_GroupCaption_DeviceInfo", resourceCulture); }
        }

        internal static string AOC20dMaster
        {
            get { return ResourceManager.GetString("AOC20dMaster", resourceCulture); }
        }

        internal static string AOC20dSlave
        {
            get { return ResourceManager.GetString("AOC20dSlave", resourceCulture); }
        }

        internal static string AOC20i
        {
            get { return ResourceManager.GetString("AOC20i", resourceCulture); }
        }

        internal static string AOC20is
        {
            get { return ResourceManager.GetString("AOC20is", resourceCulture); }
        }

        internal static string Caption_AvailableModules
        {
            get { return ResourceManager.GetString("Caption_AvailableModules", resourceCulture); }
        }

        internal static string Caption_Menu_Property
        {
            get { return ResourceManager.GetString("Caption_Menu_Property", resourceCulture); }
        }

        internal static string Caption_ModulesAnalysis
        {
            get { return ResourceManager.GetString("Caption_ModulesAnalysis", resourceCulture); }
        }

        internal static string DlgTitle_AOC20dMaster
        {
            get { return ResourceManager.GetString("DlgTitle_AOC20dMaster", resourceCulture); }
        }

        internal static string DlgTitle_AOC20dSlave
        {
            get { return ResourceManager.GetString("DlgTitle_AOC20dSlave", resourceCulture); }
        }

        internal static string DlgTitle_AOC20i
        {
            get { return ResourceManager.GetString("DlgTitle_AOC20i", resourceCulture); }
        }

        internal static string DlgTitle_AOC20is
        {
            get { return ResourceManager.GetString("DlgTitle_AOC20is", resourceCulture); }
        }

        internal static string DlgTitle_DetSystemCheck
        {
            get { return ResourceManager.GetString("DlgTitle_DetSystemCheck", resourceCulture); }
        }

        internal static string DlgTitle_General
        {
            get { return ResourceManager.GetString("DlgTitle_General", resourceCulture); }
        }

        internal static string DlgTitle_GeneralSystemCheck
        {
            get { return ResourceManager.GetString("DlgTitle_GeneralSystemCheck", resourceCulture); }
        }

        internal static string DlgTitle_InjSystemCheck
        {
            get { return ResourceManager.GetString("DlgTitle_InjSystemCheck", resourceCulture); }
        }

        internal static string DlgTitle_ValidateError
        {
            get { return ResourceManager.GetString("DlgTitle_ValidateError", resourceCulture); }
        }

        internal static string EMessage_InvalidAPCSettingsInAft
        {
            get { return ResourceManager.GetString("EMessage_InvalidAPCSettingsInAft", resourceCulture); }
        }

        internal static string EMessage_NoDetInLine1
        {
            get { return ResourceManager.GetString("EMessage_NoDetInLine1", resourceCulture); }
        }

        internal static string EMessage_NoInjInLine
        {
            get { return ResourceManager.GetString("EMessage_NoInjInLine", resourceCulture); }
        }

        internal static string GC2030
        {
            get { return ResourceManager.GetString("GC2030", resourceCulture); }
        }

        internal static string HS10
        {
            get { return ResourceManager.GetString("HS10", resourceCulture); }
        }

        internal static string HS20
        {
            get { return ResourceManager.GetString("HS20", resourceCulture); }
        }

        internal static string Inj2CRG
        {
            get { return ResourceManager.GetString("Inj2CRG", resourceCulture); }
        }

        internal static string MainTreeNode_AddFlow
        {
            get { return ResourceManager.GetString("MainTreeNode_AddFlow", resourceCulture); }
        }

        internal static string MainTreeNode_AddHeater
        {
            get { return ResourceManager.GetString("MainTreeNode_AddHeater", resourceCulture); }
        }

        internal static string MainTreeNode_AFT
        {
            get { return ResourceManager.GetString("MainTreeNode_AFT", resourceCulture); }
        }

        internal static string MainTreeNode_AnalyticalLine
        {
            get { return ResourceManager.GetString("MainTreeNode_AnalyticalLine", resourceCulture); }
        }

        internal static string MainTreeNode_Autosampler
        {
            get { return ResourceManager.GetString("MainTreeNode_Autosampler", resourceCulture); }
        }

        internal static string MainTreeNode_Detector
        {
            get { return ResourceManager.GetString("MainTreeNode_Detector", resourceCulture); }
        }

        internal static string MainTreeNode_InjectionPort
        {
            get { return ResourceManager.GetString("MainTreeNode_InjectionPort", resourceCulture); }
        }

        internal static string OvenCRG
        {
            get { return ResourceManager.GetString("OvenCRG", resourceCulture); }
        }
    }
}
