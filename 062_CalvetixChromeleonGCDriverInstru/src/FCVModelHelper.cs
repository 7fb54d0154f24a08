/*
 * Maps FCVModel values to their display names in the resource strings and back. ToString throws
 * ArgumentOutOfRangeException for any value without a case. ToFCVModel never throws and falls back
 * to None for any text it does not recognise. A value survives ToString followed by ToFCVModel as
 * long as the resource strings differ from one another.
 */
using System;
using Calvetix.ChromeleonGCDriver.InstrumentDomain.Properties;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public static class FCVModelHelper
    {
        public static string ToString(FCVModel e)
        {
            switch(e)
            {
                case FCVModel.None:
                    return Resources.FCVModel_None;
                case FCVModel.LPGEUnit:
                    return Resources.FCVModel_LPGEUnit;
                case FCVModel.FCV10AL:
                    return Resources.FCVModel_FCV10AL;
                case FCVModel.FCV10ALvp:
                    return Resources.FCVModel_FCV10ALvp;
                case FCVModel.FCV11AL:
                    return Resources.FCVModel_FCV11AL;
                case FCVModel.FCV11ALS:
                    return Resources.FCVModel_FCV11ALS;
                case FCVModel.FCV15AL:
                    return Resources.FCVModel_FCV15AL;
                case FCVModel.RSV30A:
                    return Resources.FCVModel_RSV30A;
                default :
                    throw new ArgumentOutOfRangeException("e");
            }
        }

        /// <summary>
        /// The None text itself is never compared. It reaches the final branch along with any
        /// unmatched or null string, and that branch also returns None.
        /// </summary>
        public static FCVModel ToFCVModel(string modelName)
        {
            if (modelName == Resources.FCVModel_LPGEUnit)
            {
                return (FCVModel.LPGEUnit);
            }
            else if(modelName == Resources.FCVModel_FCV10AL)
            {
                return (FCVModel.FCV10AL);
            }
            else if (modelName == Resources.FCVModel_FCV10ALvp)
            {
                return (FCVModel.FCV10ALvp);
            }
            else if (modelName == Resources.FCVModel_FCV11AL)
            {
                return (FCVModel.FCV11AL);
            }
            else if (modelName == Resources.FCVModel_FCV11ALS)
            {
                return (FCVModel.FCV11ALS);
            }
            else if (modelName == Resources.FCVModel_FCV15AL)
            {
                return (FCVModel.FCV15AL);
            }
            else if (modelName == Resources.FCVModel_RSV30A)
            {
                return (FCVModel.RSV30A);
            }
            else{
                return FCVModel.None;
            }
        }
    }
}
