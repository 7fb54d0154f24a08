/*
 * Pairs a property category with option flags and offers four preset factories. Config properties
 * are marked invalid, method properties carry no option, status properties need monitoring and
 * action properties are executable.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// プロパティのカテゴリー
	/// </summary>
	public class PropertyType
	{
		private readonly PropertyCategory _category;
		private readonly PropertyOption _option;
		public PropertyType(PropertyCategory category, PropertyOption option)
		{
			_category = category;
			_option = option;
		}

		#region General settings of PropertyType

		public static PropertyType GeneralConfigType()
		{
			return new PropertyType(PropertyCategory.Config, PropertyOption.IsInvalid);
		}

		public static PropertyType GeneralMethodType()
		{
			return new PropertyType(PropertyCategory.Method, PropertyOption.None);
		}

		public static PropertyType GeneralStatusType()
		{
			return new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring); ;
		}

		public static PropertyType GeneralCommandType()
		{
			return new PropertyType(PropertyCategory.Action, PropertyOption.Executable);
		}

		#endregion

		public PropertyCategory Category { get { return _category; } }

		/// <summary>
		/// Each flag test masks _option with one flag, so a combined option reports every flag it
		/// contains; for IsInvalid | NeedsMonitoring, both IsInvarid and NeedsMonitoring return
		/// true.
		/// </summary>
		public bool IsInvarid { get { return (PropertyOption.IsInvalid == (_option & PropertyOption.IsInvalid)); } }

		public bool NeedsMonitoring { get { return (PropertyOption.NeedsMonitoring == (_option & PropertyOption.NeedsMonitoring)); } }

		public bool IsSystemCehckProperty { get { return (PropertyOption.IsSystemCehckProperty == (_option & PropertyOption.IsSystemCehckProperty)); } }
	}
}
