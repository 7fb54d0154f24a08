/*
 * Combines several value providers behind the same interface. Related IDs are merged without
 * duplicates, updates and rebuilds go only to the providers that list the value's ID, and
 * CreateChanged builds a new collection from each provider's changed copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
  public class ValueProviderCollection : IValueProvider
  {
    private List<IValueProvider> _valueProviders = new List<IValueProvider>();

    public ValueProviderCollection(List<IValueProvider> valueProviders)
    {
      // Providers are copied into a private list and used in the given order.
      _valueProviders.AddRange(valueProviders);
    }

    #region IValueProvider メンバ

    public List<string> GetAllRelatedIDList()
    {
      List<string> result = new List<string>();

      foreach (IValueProvider provider in _valueProviders)
      {
        foreach (string id in provider.GetAllRelatedIDList())
        {
          if (!result.Contains(id)) {
            result.Add(id);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// 現在のパラメータを更新し、更新が行われたパラメータのIDのリストを返します。
    /// </summary>
    /// <param name="value"></param>
    public List<string> Update(IValueAbstruct value)
    {
      List<string> result = new List<string>();

      foreach (IValueProvider provider in _valueProviders)
      {
        // Each provider's related ID list is read again on every update. Changed IDs are merged in
        // first-seen order without duplicates.
        if (provider.GetAllRelatedIDList().Contains(value.GetID()))
        {
          List<string> changedList = provider.Update(value);
          foreach (string id in changedList)
          {
            if (!result.Contains(id))
            {
              result.Add(id);
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// すでに登録されている値を使用し、指定されたパラメータを作り直します。
    /// </summary>
    /// <param name="refValue"></param>
    /// <returns></returns>
    public IValueAbstruct CreateUpdated(IValueAbstruct refValue)
    {
      IValueAbstruct result = refValue;
      foreach (IValueProvider provider in _valueProviders)
      {
        if (provider.GetAllRelatedIDList().Contains(result.GetID()))
        {
          // Providers are chained: each matching provider receives the previous provider's output,
          // and later matches are checked against that output's ID. Example: providers A and B
          // that both list X turn x into B.CreateUpdated(A.CreateUpdated(x)).
          result = provider.CreateUpdated(result);
        }
      }
      return result;
    }

    /// <summary>
    /// 値を変更したクラスのコピーを返します。
    /// </summary>
    /// <param name="srcData">変更元のデータ</param>
    public GCKeyValueMetaData.IValueProvider CreateChanged(GCKeyValueMetaData.IIDData srcData)
    {
      List<IValueProvider> providers = new List<IValueProvider>();

      _valueProviders.ForEach(one => providers.Add(one.CreateChanged(srcData)));

      ValueProviderCollection result = new ValueProviderCollection(providers);
      return result;
    }

    #endregion
  }
}
