/*
 * Unit type codes are sparse rather than sequential, so convert by value: many numbers between 1
 * and 31 have no entry, and AUX_APC3 is 9 while AUX_APC1 and AUX_APC2 are 27 and 28.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum FlowUnitType{
         None = 0
        ,AFC_PU = 1
        ,DAPC_FID = 3       // 4Ch
        ,DAPC_TCD = 4       // 4Ch
        ,AUX_APC3 = 9
        ,DAPC_FPD = 13      // 4Ch
        ,DAPC_BID = 14
        ,DAFC = 15          // 4Ch
        ,DAMC = 18
        ,AFC_WBI = 21
        ,AFC_PrecutInj = 22
        ,DAPC_ECD = 23      // 4Ch
        ,DAPC_ECD90 = 24    // 4Ch
        ,DAPC_FTD = 25
        ,DAPC_SCD = 26
        ,AUX_APC1 = 27
        ,AUX_APC2 = 28
        ,OTHER = 31
    }
}
