/*
 * Validates the reference wavelength and bandwidth by reusing SignalWavelengthRangeValidator,
 * which expects the IDs of a full signal. The IDs the reference settings lack, such as
 * chromatogram type, acquisition on/off, and min/max, are filled with extra reference IDs. These
 * are removed from the reported targets and, for three of them, supplied with fixed values when
 * validation runs.
 */
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    public class ReferenceWavelengthRangeValidator : IPropertyValidator
    {
        /// <summary>
        /// These IDs exist only for the wrapped validator and are filtered out of
        /// GetTargetPropertyIDs.
        /// </summary>
        private static readonly string DummmyChromatogramType = "@Signal#Reference.ChromatogramType";
        private static readonly string DummmyAcqOn = "@Signal#Reference.AcqOn";
        private static readonly string DummmyAcqOff = "@Signal#Reference.AcqOff";
        private static readonly string DummmyMin = "@Signal#Reference.MinWavelength";
        private static readonly string DummmyMax = "@Signal#Reference.MaxWavelength";

        private SignalWavelengthRangeValidator _base;

        public ReferenceWavelengthRangeValidator(ModuleUniqueID uniqueID, string id, IUCProcessIFBase processIF)
        {
            var wavelengthValidator = new SignalWavelengthRangeValidator.SignalWavelengthRangeData();

            wavelengthValidator.UniqueID = uniqueID;
            wavelengthValidator.ValidatorID = id;
            // The same reference IDs that PropertyItemValidator requires.
            wavelengthValidator.CenterID = PropertyItemValidator.ReferenceWavelength;
            wavelengthValidator.BandwidthID = PropertyItemValidator.ReferenceBandwidth;
            wavelengthValidator.ProcessIF = processIF;

            wavelengthValidator.AcqOffID = DummmyAcqOff;
            wavelengthValidator.AcqOnID = DummmyAcqOn;
            wavelengthValidator.ChromatogramTypeID = DummmyChromatogramType;
            wavelengthValidator.MaxID = DummmyMax;
            wavelengthValidator.MinID = DummmyMin;

            _base = new SignalWavelengthRangeValidator(wavelengthValidator);
        }

        //--------------------------------------------------------------------------
        #region IPropertyValidator メンバ

        public string ValidatorID
        {
            get { return _base.ValidatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            var res = _base.GetTargetPropertyIDs();
            // Matching uses Contains because the wrapped validator's IDs may carry a device prefix
            // in front of these names.
            res.RemoveAll(m => m.Contains(DummmyAcqOff));
            res.RemoveAll(m => m.Contains(DummmyAcqOn));
            res.RemoveAll(m => m.Contains(DummmyChromatogramType));
            res.RemoveAll(m => m.Contains(DummmyMax));
            res.RemoveAll(m => m.Contains(DummmyMin));

            return res;
        }

        public ValidateResult ValidateValues(List<IPropertyValue> targetCollection)
        {
            // このクラスで利用しないプロパティを、ダミー値で補う
            var chromatogramTypeID = _base.GetTargetPropertyIDs().FirstOrDefault(m => m.Contains(DummmyChromatogramType));
            var aon = _base.GetTargetPropertyIDs().FirstOrDefault(m => m.Contains(DummmyAcqOn));
            var aoff = _base.GetTargetPropertyIDs().FirstOrDefault(m => m.Contains(DummmyAcqOff));

            // Type 0 is the type under which PropertyItemValidator requires Wavelength and
            // Bandwidth. The entries are appended to the caller's list, so the caller sees them
            // after the call, and each call on the same list adds them again.
            targetCollection.Add(new PropertyValue<double>(chromatogramTypeID, 0));
            // The acquisition on/off entries are added with fixed arguments. The min/max IDs get
            // no entries.
            targetCollection.Add(new PropertyValue<double>(aon, 0, 1));
            targetCollection.Add(new PropertyValue<double>(aoff, 1, 1));

            return _base.ValidateValues(targetCollection);
        }

        #endregion
    }
}
