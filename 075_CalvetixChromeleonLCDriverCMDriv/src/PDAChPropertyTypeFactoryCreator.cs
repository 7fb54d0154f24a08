/*
 * Creates the PDA channel type factory from the Method-category resource descriptions and passes
 * it fixed UC IDs for the from-wavelength, to-wavelength and step descriptions. It returns null
 * when the map has no Method entry or that entry is null, so callers have to handle a missing
 * factory.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// PDA検知器チャンネルのCM-DDK型生成クラスを生成するクラスです。
	/// </summary>
	public class PDAChPropertyTypeFactoryCreator : IPDAChannelPropertyTypeFactoryCreator
	{
		private IEnumValueTableFactory _factory;
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="factory">EnumValueTable作成ファクトリ</param>
		public PDAChPropertyTypeFactoryCreator(IEnumValueTableFactory factory)
		{
			_factory = factory;
		}
		/// <summary>
		/// CM-DDK型生成クラスを生成するメソッドです。
		/// </summary>
		/// <param name="ddk">CM-DDKインターフェイス</param>
		/// <param name="resourseMap">カテゴリと属性情報のマップです</param>
		/// <returns>生成したPDA検知器チャンネル型生成クラス</returns>
		public IPDAChannelPropertyTypeFactory Create(IDDK ddk, Dictionary<PropertyCategory, IUCResourceDescriptions> resourseMap)
		{
			// A missing Method key and a null Method entry both lead to null; the DDK argument is
			// not checked.
			if (!resourseMap.ContainsKey(PropertyCategory.Method))
			{
				return null;
			}

			var methodInfo = resourseMap[PropertyCategory.Method];

			if (methodInfo == null)
			{
				return null;
			}

			// These three IDs match the field initializers in PDAChPropertyTypeFactory.
			return new PDAChPropertyTypeFactory(ddk, methodInfo, "FromWavelength3D", "ToWavelength3D", "Step");
		}
	}
}
