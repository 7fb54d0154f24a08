/*
 * Copies a value set on a DDK property into the argument resource of a generic item. SetArg finds
 * the item's resources provider and its args resource interface, then reads the key-value named by
 * the item's ID. Depending on whether that key-value holds a bool, int or double, it takes the new
 * value from the matching set-event arguments, updates the DDK property with it and stores it in
 * the key-value, which is then written back to the resources. It returns false when the provider,
 * the resource interface, or the matching event-argument or property type is missing.
 */
using System;
using IUCResources = Calvetix.UniversalControl.ResourceInterfaces.IUCResources;
using IUCKeyValue = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue;
using IUCKeyValueBool = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool;
using IUCKeyValueInt = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;
using IUCKeyValueDouble = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;
using IUCKeyValueString = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString;
using IUCKeyValueCollection = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection;
using CmGenericPropertyLogicalID = Calvetix.ChromeleonGCDriver.CMDriverProperty.CMPropertyId;
using SetPropertyEventArgs = Dionex.Chromeleon.Symbols.SetPropertyEventArgs;
using SetIntPropertyEventArgs = Dionex.Chromeleon.Symbols.SetIntPropertyEventArgs;
using SetDoublePropertyEventArgs = Dionex.Chromeleon.Symbols.SetDoublePropertyEventArgs;
using Prop_SetEventArgs = Dionex.Chromeleon.Symbols.SetPropertyEventArgs;
using Prop_IntProperty = Dionex.Chromeleon.Symbols.IIntProperty;
using IUCResourcesProvider = Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider;
using IUCGenericItemAction = Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction;
using _Sym = Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
  internal class GenericItemWithOneArg
  {
    #region メンバ変数

    private IUCGenericItemAction _genericItem;
    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="genericItem"></param>      
    public GenericItemWithOneArg(IUCGenericItemAction genericItem)
    {
      _genericItem = genericItem;
    }
    #endregion

    #region 内部メソッド

    /// <summary>
    /// 引数を設定
    /// </summary>
    /// <returns>設定エラーならfalse</returns>
    public bool SetArg(Prop_SetEventArgs args)
    {
      //プロパティから値を取得
      IUCResourcesProvider resourceProvider = _genericItem as IUCResourcesProvider;
      // The item itself must also implement IUCResourcesProvider; if it does not, nothing is read
      // or written.
      if (resourceProvider == null)
      {
        return false;
      }

      //引数のIDを元にリソースを取得
      IUCResources resources = null;
      resourceProvider.GetResourceInterface("args", out resources);
      if (resources == null)
      {
        return false;  //リソースがなければ、抜ける
      }

      IUCKeyValue value;
      // The key is the generic item's own ID; the returned status is not looked at, so only the
      // type of value decides which branch below runs.
      resources.GetResourceProperty(_genericItem.ID, out value);

      #region bool
      //Int→bool
      IUCKeyValueBool boolValue = value as IUCKeyValueBool;
      if (null != boolValue)
      {
        SetIntPropertyEventArgs argsInt = args as SetIntPropertyEventArgs;
        Prop_IntProperty prop = args.Property as Prop_IntProperty;
        if (null == argsInt || null == prop)
        {
          return false;
        }

        // Both the DDK property and the resource value receive the new value; on a type mismatch
        // the method returns before either is changed.
        prop.Update(argsInt.NewValue);

        // Any positive integer is true: 1 or 5 give true, while 0 or -1 give false.
        boolValue.Value = 0 < argsInt.NewValue.Value;

      }

      #endregion

      #region int
      //Int→Int
      IUCKeyValueInt intValue = value as IUCKeyValueInt;
      if (null != intValue)
      {
        SetIntPropertyEventArgs argsInt = args as SetIntPropertyEventArgs;
        Prop_IntProperty prop = args.Property as Prop_IntProperty;
        if (null == argsInt || null == prop)
        {
          return false;
        }

        prop.Update(argsInt.NewValue);

        intValue.Value = argsInt.NewValue.Value;

      }
      #endregion

      #region double
      //Double→Double
      IUCKeyValueDouble doubleValue = value as IUCKeyValueDouble;
      // Doubles need SetDoublePropertyEventArgs and an IDoubleProperty; an int set event aimed at
      // a double resource returns false.
      if (null != doubleValue)
      {
        SetDoublePropertyEventArgs argsDbl = args as SetDoublePropertyEventArgs;
        _Sym.IDoubleProperty prop = args.Property as _Sym.IDoubleProperty;
        if (null == argsDbl || null == prop)
        {
          return false;
        }

        prop.Update(argsDbl.NewValue);

        doubleValue.Value = argsDbl.NewValue.Value;

      }
      #endregion
      //リソースプロバイダに、リソースインターフェイスを設定
      resources.SetResourceProperty(value);


      // True is also returned when value is none of the three types; it is then written back
      // unchanged.
      return true;

    }

    #endregion
  }
}
