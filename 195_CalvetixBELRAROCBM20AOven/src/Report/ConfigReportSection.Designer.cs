namespace Calvetix.BELRARO.CBM20A.Oven.Report
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class ConfigReportSection
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal ConfigReportSection()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string ColumnSettings_Member
		{
			get
			{
				return ResourceManager.GetString("ColumnSettings_Member", resourceCulture);
			}
		}

		internal static string ColumnSettings_Name
		{
			get
			{
				return ResourceManager.GetString("ColumnSettings_Name", resourceCulture);
			}
		}

		internal static string General_Member
		{
			get
			{
				return ResourceManager.GetString("General_Member", resourceCulture);
			}
		}

		internal static string General_Name
		{
			get
			{
				return ResourceManager.GetString("General_Name", resourceCulture);
			}
		}

		internal static string SystemCheckSettings_Member
		{
			get
			{
				return ResourceManager.GetString("SystemCheckSettings_Member", resourceCulture);
			}
		}

		internal static string SystemCheckSettings_Name
		{
			get
			{
				return ResourceManager.GetString("SystemCheckSettings_Name", resourceCulture);
			}
		}

		internal static string ValveL_Member
		{
			get
			{
				return ResourceManager.GetString("ValveL_Member", resourceCulture);
			}
		}

		internal static string ValveL_Name
		{
			get
			{
				return ResourceManager.GetString("ValveL_Name", resourceCulture);
			}
		}

		internal static string ValveR_Member
		{
			get
			{
				return ResourceManager.GetString("ValveR_Member", resourceCulture);
			}
		}

		internal static string ValveR_Name
		{
			get
			{
				return ResourceManager.GetString("ValveR_Name", resourceCulture);
			}
		}
	}
}
