namespace Calvetix.BELRARO.CBM20A.PDA.Report
{

    /// <summary>Resource からキーに対応するサポートされている言語に従って、フォーマットされたローカライズ文字列を入手する機能をもつ強い型指定のリソース クラスです。</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigReportSection
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigReportSection()
        {
        }

        /// <summary>このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。</summary>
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

        internal static string ConnectionSettings_Member
        {
            get
            {
                return ResourceManager.GetString("ConnectionSettings_Member", resourceCulture);
            }
        }

        internal static string ConnectionSettings_Name
        {
            get
            {
                return ResourceManager.GetString("ConnectionSettings_Name", resourceCulture);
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
    }
}
