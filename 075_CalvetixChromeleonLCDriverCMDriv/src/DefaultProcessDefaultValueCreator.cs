/*
 * Produces default method-table entries from Method-category properties and merges step-specific
 * values over them. CreateDefault reads each property's current DDK value under a key made from
 * the module's unique ID and the DDK key. The injected filter decides whether a key is a ramp
 * step, which gets a time-inserted ID at time 0, and whether a finished entry is time-step only,
 * in which case it is dropped. FillByDefault then overlays step values onto such defaults,
 * matching entries by ID and time.
 */
using System;
using System.Collections.Generic;

using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;



namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// Chromeleonのメソッドテーブルのデフォルト値を生成するクラスのデフォルト実装
	/// </summary>
	public class DefaultProcessDefaultValueCreator : IProcessDefaultValueCreator
	{
		private IPropertyFilter _filter;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="filter">デバイスに関わるプロパティでなければ除外するプロパティのフィルタ</param>
		public DefaultProcessDefaultValueCreator(IPropertyFilter filter)
		{
			_filter = filter;
		}

		/// <summary>
		/// Chromeleonのメソッドテーブルのデフォルト値を生成します。
		/// </summary>
		/// <param name="uid">モジュールのユニークID</param>
		/// <param name="allProperties">制御群に渡す制御パラメータ</param>
		/// <param name="processIf">UCのProcessIFメソッドオブジェクト</param>
		/// <returns>Chromeleonのメソッドテーブルのデフォルト値</returns>
		public List<IPropertyValueInternal> CreateDefault(ModuleUniqueID uid, List<ICMProperty> allProperties, IUCProcessIFMethod processIf)
		{
			var defaultList = new List<IPropertyValueInternal>();

			foreach (var pro in allProperties)
			{
				// Properties outside the Method category are skipped, and so is any property that
				// yields no value.
				if (pro.PropertyType.Category == PropertyCategory.Method)
				{
					IPropertyValueInternal oneProperty = CreateByProperty(uid, pro);

					if (oneProperty != null && !_filter.IsTimeStepOnly(oneProperty))
					{
						defaultList.Add(oneProperty);
					}
				}
			}

			return defaultList;
		}

		private IPropertyValueInternal CreateByProperty(ModuleUniqueID uid, ICMProperty cmProperty)
		{
			var pro = cmProperty.Symbol;
			// The key joins the unique ID string and the DDK key with a dot; for example, U and
			// Flow give "U.Flow".
			var key = uid.GetUniqueIDString() + "." + cmProperty.DDKKey;

			// For ramp steps the ID goes through CreateTimeInsertedIfNeed, and the value is
			// created with a time of 0.
			bool needTimeInsertPrefix = _filter.IsRampStep(key);

			// Types are tried in order: int, double, string, then command. An int or double
			// property without a value falls through to the later checks and ends with null unless
			// it also matches one of them.
			var intPro = pro as IIntProperty;

			if (intPro != null)
			{
				if (intPro.Value.HasValue)
				{
					if (needTimeInsertPrefix)
					{
						return new PropertyValue<int>(PropertyIDCreator.CreateTimeInsertedIfNeed(key), 0, intPro.Value.Value);
					}
					else
					{
						return new PropertyValue<int>(key, intPro.Value.Value);
					}
				}
			}

			var doublePro = pro as IDoubleProperty;

			if (doublePro != null)
			{
				if (doublePro.Value.HasValue)
				{
					if (needTimeInsertPrefix)
					{
						return new PropertyValue<double>(PropertyIDCreator.CreateTimeInsertedIfNeed(key), 0, doublePro.Value.Value);
					}
					else
					{
						return new PropertyValue<double>(key, doublePro.Value.Value);
					}
				}
			}

			var strPro = pro as IStringProperty;
			if (strPro != null)
			{
				if (strPro.Value != null)
				{
					if (needTimeInsertPrefix)
					{
						return new PropertyValue<string>(PropertyIDCreator.CreateTimeInsertedIfNeed(key), 0, strPro.Value);
					}
					else 
					{
						return new PropertyValue<string>(key, strPro.Value);
					}
				}
			}
			// A command has no value of its own, so it is recorded as the int 1.
			if (pro is ICommand)
			{
				if (needTimeInsertPrefix)
				{
					return new PropertyValue<int>(PropertyIDCreator.CreateTimeInsertedIfNeed(key), 0, 1);
				}
				else
				{
					return new PropertyValue<int>(key, 1);
				}
			}

			// Null means an unsupported symbol type or a missing value; CreateDefault leaves such
			// properties out.
			return null;
		}

		/// <summary>
		/// デフォルトのメソッドテーブルに、ステップ指定値を埋めるメソッドです。
		/// </summary>
		/// <param name="uid">モジュールのユニークID</param>
		/// <param name="stepValueCollection">ステップ指定値のリスト</param>
		/// <param name="defaultInitialCollection">デフォルトのメソッドテーブルの値のリスト</param>
		/// <returns></returns>
		public List<IPropertyValueInternal> FillByDefault(ModuleUniqueID uid, List<IPropertyValueInternal> stepValueCollection, List<IPropertyValueInternal> defaultInitialCollection)
		{
			// Defaults are copied first. Each step then removes every entry with the same ID and a
			// time within 1e-05 of its own, and the step is appended, so a later step with the
			// same ID and time also replaces an earlier one. For example, default ("K", 0, 5) and
			// step ("K", 0.000001, 7) leave only the step. Replaced entries therefore end up after
			// the untouched defaults.
			var all = new List<IPropertyValueInternal>();

			all.AddRange(defaultInitialCollection);

			foreach (var oneStep in stepValueCollection)
			{
				// 既に同じIDのプロパティーが有れば、ステップ値で上書
				all.RemoveAll(one => one.ID == oneStep.ID && Math.Abs(one.Time - oneStep.Time) < 1e-05);

				all.Add(oneStep);
			}

			return all;
		}
	}
}
