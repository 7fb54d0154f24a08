/*
 * Flattens a tree of IUCKeyIdentification entries into path strings: the given identifier, then
 * '@' and a top-level ID, then '.' before each nested ID. GetPropertyList handles the top level
 * and GetCollection recurses into collections. Only leaf entries produce strings, so a collection
 * with no entries adds nothing.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
	/// <summary>
	/// リソースの展開処理提供クラス
	/// </summary>
	public class ResourceExpander
	{
		private static readonly char ID_SEPARATOR  = '@';
		private static readonly char TREE_SEPARATOR = '.';
		/// <summary>
		///  プライベートな引数無しのコンストラクタ.
		/// </summary>
		private ResourceExpander()
		{
		}

		static public List<string> GetPropertyList(string identifier,IUCKeyIdentification[] keyIDs)
		{
			// A null array yields null rather than an empty list, so callers must check for it.
			if (keyIDs == null)
			{
				return null;
			}
			List<string> propertyList = new List<string>();
			foreach(IUCKeyIdentification  id in keyIDs)
			{
				IUCKeyIdentificationCollection idc = id as IUCKeyIdentificationCollection;
				// not collection
				if (idc == null)
				{
					propertyList.Add(identifier + ID_SEPARATOR.ToString() + id.ID);
				}
				else
				{
					GetCollection(propertyList,identifier + ID_SEPARATOR.ToString() +idc.ID,idc);
				}
			}
			return propertyList;
		}

		/// <summary>
		/// IUCKeyIdentificationCollection から IUCKeyIdentification を探し出します.
		/// </summary>
		/// <param name="propertyList">見つかったIUCKeyIdentification格納先.</param>
		/// <param name="root">ディレクトリ</param>
		/// <param name="collectionId">探し出すべきIUCKeyIdentificationCollection.</param>
		static private void GetCollection(List<string> propertyList, string root, IUCKeyIdentificationCollection collectionId)
		{
			foreach(IUCKeyIdentification id in collectionId.Entries)
			{
				IUCKeyIdentificationCollection idc = id as IUCKeyIdentificationCollection;
				// not collection
				if (idc == null)
				{
					propertyList.Add(root + TREE_SEPARATOR.ToString() + id.ID);
				}
				else
				{
					GetCollection(propertyList,root + TREE_SEPARATOR.ToString() + idc.ID,idc);
				}
			}
		}
	}
}
