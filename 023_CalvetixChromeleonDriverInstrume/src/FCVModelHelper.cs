/*
 * Maps each FCVModel value to its display name from the localized resources, and maps such a name
 * back to the enum value. Names are compared with exact, case-sensitive equality against the
 * strings the resources return at the time of the call. A name saved under one UI culture may
 * therefore not match under another. Any string that matches no listed model name falls through to
 * FCVModel.None.
 */
using System;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// FCVタイプ
    /// </summary>
    public static class FCVModelHelper
    {
        /// <summary>
        /// FCVModelのローカライズ名を返す。
        /// </summary>
        /// <param name="e">FCVModel</param>
        /// <returns>ローカライズ名</returns>
        public static string ToString(FCVModel e)
        {
            // A value not handled by any case below, such as an integer cast to FCVModel, throws
            // ArgumentOutOfRangeException instead of returning a name.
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
        /// FCVModelのローカライズ名 からFCVModelを返す。
        /// </summary>
        /// <param name="modelName">FCVモデル名</param>
        /// <returns></returns>
        public static FCVModel ToFCVModel(string modelName)
        {
            // The checks run in order and the first match wins. There is no separate check for the
            // None name, because the fall-through result is already None.
            if (modelName == Properties.Resources.FCVModel_LPGEUnit)
            {
                return FCVModel.LPGEUnit;
            }
            if (modelName == Properties.Resources.FCVModel_FCV10AL)
            {
                return FCVModel.FCV10AL;
            }
            if (modelName == Properties.Resources.FCVModel_FCV10ALvp)
            {
                return FCVModel.FCV10ALvp;
            }
            if (modelName == Properties.Resources.FCVModel_FCV11AL)
            {
                return FCVModel.FCV11AL;
            }
            if (modelName == Properties.Resources.FCVModel_FCV11ALS)
            {
                return FCVModel.FCV11ALS;
            }
            if (modelName == Properties.Resources.FCVModel_FCV15AL)
            {
                return FCVModel.FCV15AL;
            }
            if (modelName == Properties.Resources.FCVModel_RSV30A)
            {
                return FCVModel.RSV30A;
            }
            // None doubles as the result for unknown names, so a caller cannot tell an
            // unrecognized name from the None entry.
            return FCVModel.None;
        }
    }
}
