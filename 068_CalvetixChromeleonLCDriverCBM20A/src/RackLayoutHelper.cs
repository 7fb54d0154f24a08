/*
 * Decides which rack layout a sampler module uses from its configuration XML and maps each layout
 * to a fixed tray-type count. GetRackLayout builds the module's config interface and applies the
 * XML before it reads options and resource properties, so the layout reflects the given XML.
 */
using System;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public static class RackLayoutHelper
    {
        /// <summary>
        /// 使用するラッキングのレイアウトを指定し、ラック数とラックの位置情報を返す。
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="moduleID">ユニットのID</param>
        /// <param name="configXML">ユニットの設定XML</param>
        public static RackLayout GetRackLayout(string packageKey, string moduleID, string configXML)
        {
            UCCreator creator = new UCCreator(packageKey);
            var con = creator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            con.SetConfigSettings(configXML);
            IUCConfigOptions uco;
            con.GetConfigOptions(out uco); 

            // Any module ID containing ACMP is classed as MP before any rack-changer property is
            // consulted.
            if (uco.ModuleID.Contains("ACMP"))
            {
                return RackLayout.MP;
            }

            IUCResources resource;
            (con as IUCResourcesProvider).GetResourceInterface(((UCResourceIdentifier.Config)).ToStringExt(), out resource);
            IUCKeyValue resourceValue;
            resource.GetResourceProperty("Attribute_RackChangerInstalled", out resourceValue);
            IUCKeyValueBool keyvalue = resourceValue as IUCKeyValueBool;
            // A missing or non-boolean property counts as false, so the layout falls back to
            // Normal.
            if (keyvalue == null || !keyvalue.Value)
            {
                return RackLayout.Normal;
            }

            // Changer needs both the installed attribute and the UseRackChanger setting to be
            // true; a changer that is installed but not used still gives Normal.
            resource.GetResourceProperty("UseRackChanger", out resourceValue);
            keyvalue = resourceValue as IUCKeyValueBool;
            if (keyvalue == null || !keyvalue.Value)
            {
                return RackLayout.Normal;
            }

            return RackLayout.Changer;
        }

        /// <summary>
        /// None and any unlisted enum value give 0. GetRackLayout itself only ever returns MP,
        /// Normal or Changer.
        /// </summary>
        public static int GetTotalTrayTypes(RackLayout layout)
        {
            switch (layout)
            {
                case RackLayout.None:
                    return 0;

                case RackLayout.Normal:
                    return 8;

                case RackLayout.Changer:
                    return 5;

                case RackLayout.MP:
                    return 5;                

                default:
                    return 0;
            }
        }

    }
}
