/*
 * Turns a resource key value into a typed UCValue. A plain key value is wrapped directly. A
 * collection is walked down along the ID's parent keys to the entry named by the ID's own key. The
 * result is null whenever a step cannot be resolved.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class KeyValueToUCValueConverter : IKeyValueToUCValueConverter
	{
		public IUCValueInternal Convert(IUCKeyValue keyValue, UCValueId id)
		{
			var collectionValue = keyValue as IUCKeyValueCollection;
			if (collectionValue == null)
			{
				return CreateByKeyValue(id, keyValue);
			}

			return CreatePropertyValueByKeyValueCollection(collectionValue, id, 1);
		}

		/// <summary>
		/// Asks id for its parent key at position index, starting from 1. While one exists, the
		/// matching entry must itself be a collection, and the walk recurses with index + 1. Once
		/// none exists, id.Key picks the leaf.
		/// </summary>
		private IUCValueInternal CreatePropertyValueByKeyValueCollection(IUCKeyValueCollection keyValueCollection, UCValueId id, int index)
		{
			var parentKey = id.GetParent(index);
			var isFinalID = string.IsNullOrEmpty(parentKey);
			var keyValueID = isFinalID ? id.Key : parentKey;

			var hit = keyValueCollection.Entries.FirstOrDefault(m => m.ID == keyValueID);
			if (hit == null)
			{
				return null;
			}

			if (!isFinalID)
			{
				var child = hit as IUCKeyValueCollection;
				if (child == null)
				{
					return null;
				}

				return CreatePropertyValueByKeyValueCollection(child, id, index + 1);
			}
			else
			{
				return CreateByKeyValue(id, hit);
			}
		}

		/// <summary>
		/// Types are tried in the order double, int, bool, string. A null or empty string becomes
		/// "BlankText", and any other type gives null.
		/// </summary>
		private IUCValueInternal CreateByKeyValue(UCValueId id, IUCKeyValue keyValue)
		{
			var castedDouble = keyValue as IUCKeyValueDouble;
			if (castedDouble != null)
			{
				return new UCValue<double>(id, castedDouble.Value);
			}

			var castedInt = keyValue as IUCKeyValueInt;
			if (castedInt != null)
			{
				return new UCValue<int>(id, castedInt.Value);
			}

			var castedBool = keyValue as IUCKeyValueBool;
			if (castedBool != null)
			{
				return new UCValue<bool>(id, castedBool.Value);
			}

			var castedString = keyValue as IUCKeyValueString;
			if (castedString != null)
			{
				var value = string.IsNullOrEmpty(castedString.Value) ? "BlankText" : castedString.Value;
				return new UCValue<string>(id, value);
			}

			return null;
		}

	}
}
