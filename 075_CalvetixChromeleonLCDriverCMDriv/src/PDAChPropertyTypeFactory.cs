/*
 * Builds DDK types for a PDA channel's wavelength and bunch width, and fills DDK double properties
 * with default values read from UC resource descriptions. The constructor sets the three UC IDs
 * used to look up the min-wavelength, max-wavelength and step descriptions, which replaces the
 * field initializers. The wavelength type takes its limits and precision from the min-wavelength
 * description, while the bunch width type has a fixed range and named values. Each Update method
 * leaves the property unchanged when the matching description has no default.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	public class PDAChPropertyTypeFactory : IPDAChannelPropertyTypeFactory
	{
		/// <summary>
		/// CM-DDKインターフェイス
		/// </summary>
		private IDDK _ddk;
		/// <summary>
		/// UCの説明を参照します。
		/// </summary>
		private IUCResourceDescriptions _resourceDescriptions;

        /// <summary>
        /// 最小波長取得key
        /// </summary>
        private readonly string _minWavelengthUCID = "FromWavelength3D";
        /// <summary>
        /// 最大波長取得key
        /// </summary>
        private readonly string _maxWavelengthUCID = "ToWavelength3D";
        /// <summary>
        /// 波長決定取得key
        /// </summary>
        private readonly string _bunchwidthUCID = "Step";

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ddk">CM-DDKインターフェイス</param>
        /// <param name="resourceDescriptions">UCの説明を参照します</param>
        public PDAChPropertyTypeFactory(IDDK ddk, IUCResourceDescriptions resourceDescriptions, string minWavelengthUCID, string maxWavelengthUCID, string bunchwidthUCID)
		{
			_ddk = ddk;
			_resourceDescriptions = resourceDescriptions;
            // The constructor always overwrites the readonly initializers;
            // PDAChPropertyTypeFactoryCreator passes the same three strings.
            _minWavelengthUCID = minWavelengthUCID;
            _maxWavelengthUCID = maxWavelengthUCID;
            _bunchwidthUCID = bunchwidthUCID;
        }

        /// <summary>
        /// CM-DDKの波長のタイプ作成します。
        /// 最小、最大、精度は、UCの値で決め打ちの実装です。
        /// </summary>
        /// <returns>作成した波長タイプ</returns>
        public ITypeDouble CreateWavelengthType()
        {
            // Both limits and the precision are read from the min-wavelength description only.
            // Without a limit interface the range is 0 to float.MaxValue; without a formatting
            // interface precision is one decimal place. The unit is always nm.
            IUCKeyIdentification keyIdentification = _resourceDescriptions.GetResourceDescription(this._minWavelengthUCID);
            IUCKeyIdentificationLimitDouble limit = keyIdentification as IUCKeyIdentificationLimitDouble;
            var minWavelength = limit != null ? limit.MinValue : 0;
            var maxWavelength = limit != null ? limit.MaxValue : float.MaxValue;
            IUCKeyIdentificationFormattingDouble formatting = keyIdentification as IUCKeyIdentificationFormattingDouble;
            int decimalPlaces = formatting != null ? formatting.DecimalPlaces : 1;
            ITypeDouble wavelength = this._ddk.CreateDouble(minWavelength, maxWavelength, decimalPlaces);
            wavelength.Unit = "nm";

            return wavelength;
        }

        /// <summary>
        /// CM-DDKのバンチ幅タイプ作成します。
        /// 範囲は、UCの値で決め打ちの実装です。
        /// </summary>
        /// <returns>作成したバンチ幅タイプ</returns>
        public ITypeDouble CreateBunchWidthType()
        {
            // The range is fixed at 0.5 to 8 with one decimal place. The nine named values let a
            // width be chosen by name, for example "0p5nm" for 0.5 and "8nm" for 8.
            double bunchwidthMin = 0.5;
            int bunchwidthMax = 8;
            int bunchwidthDecimalPlaces = 1;
            ITypeDouble bunchwidth = this._ddk.CreateDouble(bunchwidthMin, bunchwidthMax, bunchwidthDecimalPlaces);

            bunchwidth.AddNamedValue("0p5nm", 0.5);
            bunchwidth.AddNamedValue("1nm", 1);
            bunchwidth.AddNamedValue("2nm", 2);
            bunchwidth.AddNamedValue("3nm", 3);
            bunchwidth.AddNamedValue("4nm", 4);
            bunchwidth.AddNamedValue("5nm", 5);
            bunchwidth.AddNamedValue("6nm", 6);
            bunchwidth.AddNamedValue("7nm", 7);
            bunchwidth.AddNamedValue("8nm", 8);

            return bunchwidth;
        }

        /// <summary>
        /// 最小値取得設定
        /// </summary>
        /// <param name="property">double値プロパティインターフェイス</param>
        public void UpdateDefaultValueFromWavelength(IDoubleProperty property)
        {
			// 最小波長
			IUCKeyIdentification descriptionMin = this._resourceDescriptions.GetResourceDescription(this._minWavelengthUCID);
			// Only descriptions that provide a default are used; anything else returns before the
			// property is touched.
			if (!(descriptionMin is IUCKeyIdentificationDefault))
			{
				// そもそもデフォルトが無い
				return;
			}
			// The min-wavelength default is read as a double key value.
			IUCKeyValueDouble defaultValueMin = ((IUCKeyIdentificationDefault)descriptionMin).CreateDefaultValue() as IUCKeyValueDouble;

            property.Update(defaultValueMin.Value);
		}

        /// <summary>
        /// 最大値取得設定
        /// </summary>
        /// <param name="property">double値プロパティインターフェイス</param>
        public void UpdateDefaultValueToWavelength(IDoubleProperty property)
        {
            IUCKeyIdentification descriptionMax = this._resourceDescriptions.GetResourceDescription(this._maxWavelengthUCID);
            if (!(descriptionMax is IUCKeyIdentificationDefault))
            {
                // そもそもデフォルトが無い
                return;
            }
            // Mirrors the minimum case, using the max-wavelength description instead.
            IUCKeyValueDouble defaultValueMax = ((IUCKeyIdentificationDefault)descriptionMax).CreateDefaultValue() as IUCKeyValueDouble;

            property.Update(defaultValueMax.Value);
        }

        /// <summary>
        /// バンチ幅取得設定
        /// </summary>
        /// <param name="property">doubleプロパティインターフェイス</param>
        public void UpdateDefaultValueStep(IDoubleProperty property)
        {
            IUCKeyIdentification IucStep = this._resourceDescriptions.GetResourceDescription(this._bunchwidthUCID);
            if (!(IucStep is IUCKeyIdentificationDefault))
            {
                // そもそもデフォルトが無い
                return;
            }
            // The step default is read as an int key value and passed to a double property, so a
            // default of 4 is stored as 4.0.
            IUCKeyValueInt defaultValueStep = ((IUCKeyIdentificationDefault)IucStep).CreateDefaultValue() as IUCKeyValueInt;

            property.Update(defaultValueStep.Value);
        }
    }
}
