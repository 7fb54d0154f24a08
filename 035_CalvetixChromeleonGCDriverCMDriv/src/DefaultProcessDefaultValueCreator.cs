/*
 * Builds the initial values of a method timeline from a device's properties and merges them with
 * the values of the timeline steps. CreateDefault takes each method-category property and reads
 * its current value. That value is identified by the device's unique ID string joined to the DDK
 * key. The filter decides whether a value gets the extra 0 argument and whether it is kept at all.
 * FillByDefault then starts from those defaults and, for each step, drops the untimed entries with
 * the step's ID before appending the step's value.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// プロセスタイムラインの初期値を作成するクラス.
    /// </summary>
    public class DefaultProcessDefaultValueCreator : IProcessDefaultValueCreator
    {
        /// <summary>
        /// The filter answers two questions: which IDs are ramp steps, and which finished values
        /// count as time-step-only and so are left out of the defaults.
        /// </summary>
        private IPropertyFilter _filter;

        public DefaultProcessDefaultValueCreator(IPropertyFilter filter)
        {
            _filter = filter;
        }

        /// <summary>
        /// 装置のプロパティ一覧からデフォルト値一覧を作成する.
        /// </summary>
        /// <param name="uid">装置</param>
        /// <param name="allProperties">装置で管理しているプロパティ</param>
        /// <returns>プロパティのデフォルト値一覧</returns>
        public List<IPropertyValueInternal> CreateDefault(ModuleUniqueID uid, List<ICMProperty> allProperties)
        {
            List<IPropertyValueInternal> defaultValues = new List<IPropertyValueInternal>();
            IPropertyValueInternal value;
            foreach (var p in allProperties)
            {
                // Status と SystemType のプロパティはメソッドタイムラインデータに含まないため対象外.
                if (p.PropertyType.Category != PropertyCategory.Method)
                {
                    continue;
                }

                // Status and system properties are skipped before this call, so only
                // method-category properties can produce a default.
                value = CreateByProperty(uid, p);
                // A null result comes from a symbol with no value, or from a symbol that is not an
                // int, double, string or command, and nothing is added for it.
                if (value != null)
                {
                    // メソッドタイムラインの時間は含まないものはデフォルト値対象外
                    if (!_filter.IsTimeStepOnly(value))
                    {
                        // Values the filter marks as time-step-only are dropped. All others are
                        // added in the order of allProperties.
                        defaultValues.Add(value);
                    }
                }
            }

            return defaultValues;
        }

        /// <summary>
        /// プロパティからデフォルト値を作成する.
        /// </summary>
        /// <param name="cmProperty">プロパティ</param>
        /// <returns>デフォルト値</returns>
        private IPropertyValueInternal CreateByProperty(ModuleUniqueID uid, ICMProperty cmProperty)
        {
            var symbol = cmProperty.Symbol;
            // The ID joins the device's unique ID string and the DDK key with a dot. For example,
            // unique ID "GC1" and key "Flow" give "GC1.Flow", which FillByDefault later compares
            // against step IDs.
            var id = uid.GetUniqueIDString() + "." + cmProperty.DDKKey;

            // ランプステップを含まないプロパティの場合は遷移しないため、初期値を設定する.
            bool isLamp = !_filter.IsRampStep(id);   // ランプステップを含まないプロパティの場合はtrue

            // isLamp is true when the ID is not a ramp step. In that case the value is built from
            // the ID and value alone; otherwise it is built with an extra 0 argument ahead of the
            // value. The kinds are tried in the order int, double, string, command, and the first
            // match with a value wins. An int or double symbol whose value is null goes on to the
            // later checks instead of returning at once.
            var intProperty = symbol as IIntProperty;
            if (intProperty != null)
            {
                if (intProperty.Value != null)
                {
                    if (!isLamp)
                    {
                        return new PropertyValue<Int32>(id, 0, intProperty.Value.Value);
                    }
                    else
                    {
                        return new PropertyValue<Int32>(id, intProperty.Value.Value);
                    }
                }
            }

            var doubleProperty = symbol as IDoubleProperty;
            if (doubleProperty != null)
            {
                if (doubleProperty.Value != null)
                {
                    if (!isLamp)
                    {
                        return new PropertyValue<Double>(id, 0, doubleProperty.Value.Value);
                    }
                    else
                    {
                        return new PropertyValue<Double>(id, doubleProperty.Value.Value);
                    }
                }
            }

            var stringProperty = symbol as IStringProperty;
            if ((stringProperty != null) && (stringProperty.Value != null))
            {
                if (!isLamp)
                {
                    return new PropertyValue<String>(id, 0, stringProperty.Value);
                }
                else
                {
                    return new PropertyValue<String>(id, stringProperty.Value);
                }
            }

            var command = symbol as ICommand;
            if (command != null)
            {
                if (!isLamp)
                {
                    // A command holds no stored value, so its default is the integer 1, built in
                    // the same two forms as the other kinds.
                    return new PropertyValue<Int32>(id, 0, 1);
                }
                else
                {
                    return new PropertyValue<Int32>(id, 1);
                }
            }

            // Returning null tells CreateDefault to skip this property.
            return null;
        }

        /// <summary>
        /// デフォルト値リストで補完する.
        /// </summary>
        /// <param name="stepValueCollection">メソッドタイムラインの値コレクション</param>
        /// <param name="defaultInitialCollection">デフォルト値のリスト</param>
        /// <returns>補完後の値リスト</returns>
        public List<IPropertyValueInternal> FillByDefault(ModuleUniqueID uid, List<IPropertyValueInternal> stepValueCollection, List<IPropertyValueInternal> defaultInitialCollection)
        {
            // The result starts as a copy of the defaults list, so RemoveAll and Add below change
            // only the new list and never the caller's.
            var result = new List<IPropertyValueInternal>();
            result.AddRange(defaultInitialCollection);

            foreach (var oneStep in stepValueCollection)
            {
                // For each step, every entry already in the result with the same ID and no time is
                // removed, and entries with a time are kept. This also removes an untimed step
                // added in an earlier pass, so when several untimed steps share an ID, only the
                // last one remains.
                result.RemoveAll(
                    one =>
                    {
                        // 同じIDを持っているかどうか.
                        if (one.ID != oneStep.ID)
                        {
                            return false;
                        }

                        // 時間を持っていないかどうか.
                        double time = 0.0;
                        if (one.TryGetTime(out time))
                        {
                            return false;
                        }

                        // 削除対象.
                        return true;
                    });

                // Steps are appended after the surviving defaults, in their original order. For
                // example, untimed defaults A and B plus one step for B give A followed by that
                // step.
                result.Add(oneStep);
            }

            return result;
        }
    }
}
