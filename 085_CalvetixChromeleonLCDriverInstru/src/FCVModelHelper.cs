/*
 * Converts between FCVModel values and their display names, which are taken from the assembly's
 * resource strings at the time of each call.
 */
using System;

using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    public static class FCVModelHelper
    {
        /// <summary>
        /// Every listed value, None included, maps to its own resource string; any other value,
        /// such as one cast from an undefined integer, throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ToString(FCVModel e)
        {
            switch (e)
            {
                case FCVModel.None:
                    return Properties.Resources.FCVModel_None;
                case FCVModel.LPGEUnit:
                    return Properties.Resources.FCVModel_LPGEUnit;
                case FCVModel.FCV10AL:
                    return Properties.Resources.FCVModel_FCV10AL;
                case FCVModel.FCV10ALvp:
                    return Properties.Resources.FCVModel_FCV10ALvp;
                case FCVModel.FCV11AL:
                    return Properties.Resources.FCVModel_FCV11AL;
                case FCVModel.FCV11ALS:
                    return Properties.Resources.FCVModel_FCV11ALS;
                case FCVModel.FCV15AL:
                    return Properties.Resources.FCVModel_FCV15AL;
                case FCVModel.RSV30A:
                    return Properties.Resources.FCVModel_RSV30A;
                default:
                    throw new ArgumentOutOfRangeException("e");
            }
        }

        /// <summary>
        /// モデル名を列挙型に変更する
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public static FCVModel ToFCVModel(string modelName)
        {
            // Comparison is exact and case-sensitive against the current resource text, and the
            // None text is never compared, so an unmatched name, null or the None text itself
            // returns None. A name saved under one UI language may therefore not map back under
            // another.
            if (modelName == Properties.Resources.FCVModel_LPGEUnit)
                return FCVModel.LPGEUnit;
            else if (modelName == Properties.Resources.FCVModel_FCV10AL)
                return FCVModel.FCV10AL;
            else if (modelName == Properties.Resources.FCVModel_FCV10ALvp)
                return FCVModel.FCV10ALvp;
            else if (modelName == Properties.Resources.FCVModel_FCV11AL)
                return FCVModel.FCV11AL;
            else if (modelName == Properties.Resources.FCVModel_FCV11ALS)
                return FCVModel.FCV11ALS;
            else if (modelName == Properties.Resources.FCVModel_FCV15AL)
                return FCVModel.FCV15AL;
            else if (modelName == Properties.Resources.FCVModel_RSV30A)
                return FCVModel.RSV30A;
            else
                return FCVModel.None;

        }
    }
}
