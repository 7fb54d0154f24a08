/*
 * Enums for the post-auto-configuration choices: OptionRelay, InjModel, DetModel, AFTModel and
 * DemoModel, plus HPCIndex. Every member except those of HPCIndex, prefixed with its enum name,
 * matches a key in GC2030PostAutoConfigResources, for example AFTModel_BackFlush.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    internal enum OptionRelay {
        None,
        AB,
        AC
    }

    internal enum InjModel {
        None = 0,
        SPL = 1,
        WBI = 2,
        PTV = 3,
        OCI = 4,
        SINJ = 5,
        Flow = 6
    }

    internal enum DetModel {
        None = 0,
        FID = 1,
        TCD_S = 2,
        FTD = 3,
        FPD = 4,
        BID = 5,
        ECD = 6,
        AD = 7,
        ADWide = 8
    }

    internal enum AFTModel {
        None = 0,
        Divider2_APC = 1,
        Divider2_NoAPC = 2,
        Divider3 = 3,
        BackFlush = 4,
        BackFlush_x2 = 5,
        HeartCut = 6,
        Switch = 7
    }

    internal enum DemoModel {
        AF, AT, ATF, AFBID, AFDual, Custom
    }

    enum HPCIndex { He1, He2 }
}
