namespace Calvetix.BELRARO.CBM20A.Oven.Report
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class ReportSection
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal ReportSection()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.Report.ReportSection", typeof(ReportSection).Assembly);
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

		internal static string Advanced_Member
		{
			get
			{
				return ResourceManager.GetString("Advanced_Member", resourceCulture);
			}
		}

		internal static string Advanced_Name
		{
			get
			{
				return ResourceManager.GetString("Advanced_Name", resourceCulture);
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

		internal static string Valve_Member
		{
			get
			{
				return ResourceManager.GetString("Valve_Member", resourceCulture);
			}
		}

		internal static string Valve_Name
		{
			get
			{
				return ResourceManager.GetString("Valve_Name", resourceCulture);
			}
		}
	}
}
