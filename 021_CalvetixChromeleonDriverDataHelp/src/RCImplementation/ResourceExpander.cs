/*
 * Flattens key identification trees into path strings, one per leaf key. GetPropertyList writes
 * each top-level key as identifier@ID and hands each collection to GetCollection, which recurses
 * depth first, adds one dot-separated segment per level and appends to the same list.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
	public class ResourceExpander {

		private static readonly char ID_SEPARATOR = '@';
		private static readonly char TREE_SEPARATOR = '.';

		private ResourceExpander () {}

		/// <summary>
		/// 各DDKのプロパティのリストを取得する。
		/// </summary>
		/// <param name="identifier">Config or Method</param>
		/// <param name="keyIDs">数値＋Y.Between</param>
		public static List<string> GetPropertyList(string identifier, IUCKeyIdentification[] keyIDs) { 
			// A null array gives null rather than an empty list, while an empty array gives an
			// empty list.
			if (keyIDs == null) return null;

			List<string> propertyList = new List<string>();
			foreach (IUCKeyIdentification id in keyIDs) {
				IUCKeyIdentificationCollection collectionId = id as IUCKeyIdentificationCollection;
				if (collectionId == null) {
					propertyList.Add(identifier + ID_SEPARATOR + id.ID);
				} else {
					GetCollection(propertyList, identifier + ID_SEPARATOR + collectionId.ID, collectionId);
				}
			}
			return propertyList;
		}

		private static void GetCollection(List<string> propertyList, string root, IUCKeyIdentificationCollection collectionId) {
			foreach (IUCKeyIdentification id in collectionId.Entries) {
				IUCKeyIdentificationCollection cId = id as IUCKeyIdentificationCollection;
				if (cId == null) {
					propertyList.Add(root + TREE_SEPARATOR + id.ID);
				} else {
					GetCollection(propertyList, root + TREE_SEPARATOR + cId.ID, cId);
				}
			}
		}
	}
}
