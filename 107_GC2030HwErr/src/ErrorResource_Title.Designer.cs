namespace GC2030HwErr {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorResource_Title {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorResource_Title() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GC2030HwErr.ErrorResource_Title", typeof(ErrorResource_Title).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型付けされたこのリソース クラスを使用して、すべての資源検索に対する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string TITLE_0 {
            get {
                return ResourceManager.GetString("TITLE_0", resourceCulture);
            }
        }
        
        internal static string TITLE_1 {
            get {
                return ResourceManager.GetString("TITLE_1", resourceCulture);
            }
        }
        
        internal static string TITLE_10 {
            get {
                return ResourceManager.GetString("TITLE_10", resourceCulture);
            }
        }
        
        internal static string TITLE_10000 {
            get {
                return ResourceManager.GetString("TITLE_10000", resourceCulture);
            }
        }
        
        internal static string TITLE_10001 {
            get {
                return ResourceManager.GetString("TITLE_10001", resourceCulture);
            }
        }
        
        internal static string TITLE_10002 {
            get {
                return ResourceManager.GetString("TITLE_10002", resourceCulture);
            }
        }
        
        internal static string TITLE_10003 {
            get {
                return ResourceManager.GetString("TITLE_10003", resourceCulture);
            }
        }
        
        internal static string TITLE_10004 {
            get {
                return ResourceManager.GetString("TITLE_10004", resourceCulture);
            }
        }
        
        internal static string TITLE_1001 {
            get {
                return ResourceManager.GetString("TITLE_1001", resourceCulture);
            }
        }
        
        internal static string TITLE_1002 {
            get {
                return ResourceManager.GetString("TITLE_1002", resourceCulture);
            }
        }
        
        internal static string TITLE_1003 {
            get {
                return ResourceManager.GetString("TITLE_1003", resourceCulture);
            }
        }
        
        internal static string TITLE_1004 {
            get {
                return ResourceManager.GetString("TITLE_1004", resourceCulture);
            }
        }
        
        internal static string TITLE_1005 {
            get {
                return ResourceManager.GetString("TITLE_1005", resourceCulture);
            }
        }
        
        internal static string TITLE_1006 {
            get {
                return ResourceManager.GetString("TITLE_1006", resourceCulture);
            }
        }
        
        internal static string TITLE_1007 {
            get {
                return ResourceManager.GetString("TITLE_1007", resourceCulture);
            }
        }
        
        internal static string TITLE_1008 {
            get {
                return ResourceManager.GetString("TITLE_1008", resourceCulture);
            }
        }
        
        internal static string TITLE_1009 {
            get {
                return ResourceManager.GetString("TITLE_1009", resourceCulture);
            }
        }
        
        internal static string TITLE_1010 {
            get {
                return ResourceManager.GetString("TITLE_1010", resourceCulture);
            }
        }
        
        internal static string TITLE_10101 {
            get {
                return ResourceManager.GetString("TITLE_10101", resourceCulture);
            }
        }
        
        internal static string TITLE_10102 {
            get {
                return ResourceManager.GetString("TITLE_10102", resourceCulture);
            }
        }
        
        internal static string TITLE_10103 {
            get {
                return ResourceManager.GetString("TITLE_10103", resourceCulture);
            }
        }
        
        internal static string TITLE_10104 {
            get {
                return ResourceManager.GetString("TITLE_10104", resourceCulture);
            }
        }
        
        internal static string TITLE_10105 {
            get {
                return ResourceManager.GetString("TITLE_10105", resourceCulture);
            }
        }
        
        internal static string TITLE_10106 {
            get {
                return ResourceManager.GetString("TITLE_10106", resourceCulture);
            }
        }
        
        internal static string TITLE_1011 {
            get {
                return ResourceManager.GetString("TITLE_1011", resourceCulture);
            }
        }
        
        internal static string TITLE_10110 {
            get {
                return ResourceManager.GetString("TITLE_10110", resourceCulture);
            }
        }
        
        internal static string TITLE_1012 {
            get {
                return ResourceManager.GetString("TITLE_1012", resourceCulture);
            }
        }
        
        internal static string TITLE_1013 {
            get {
                return ResourceManager.GetString("TITLE_1013", resourceCulture);
            }
        }
        
        internal static string TITLE_1014 {
            get {
                return ResourceManager.GetString("TITLE_1014", resourceCulture);
            }
        }
        
        internal static string TITLE_1015 {
            get {
                return ResourceManager.GetString("TITLE_1015", resourceCulture);
            }
        }
        
        internal static string TITLE_1016 {
            get {
                return ResourceManager.GetString("TITLE_1016", resourceCulture);
            }
        }
        
        internal static string TITLE_1017 {
            get {
                return ResourceManager.GetString("TITLE_1017", resourceCulture);
            }
        }
        
        internal static string TITLE_1018 {
            get {
                return ResourceManager.GetString("TITLE_1018", resourceCulture);
            }
        }
        
        internal static string TITLE_1019 {
            get {
                return ResourceManager.GetString("TITLE_1019", resourceCulture);
            }
        }
        
        internal static string TITLE_1020 {
            get {
                return ResourceManager.GetString("TITLE_1020", resourceCulture);
            }
        }
        
        internal static string TITLE_1021 {
            get {
                return ResourceManager.GetString("TITLE_1021", resourceCulture);
            }
        }
        
        internal static string TITLE_1022 {
            get {
                return ResourceManager.GetString("TITLE_1022", resourceCulture);
            }
        }
        
        internal static string TITLE_1023 {
            get {
                return ResourceManager.GetString("TITLE_1023", resourceCulture);
            }
        }
        
        internal static string TITLE_1024 {
            get {
                return ResourceManager.GetString("TITLE_1024", resourceCulture);
            }
        }
        
        internal static string TITLE_1025 {
            get {
                return ResourceManager.GetString("TITLE_1025", resourceCulture);
            }
        }
        
        internal static string TITLE_1026 {
            get {
                return ResourceManager.GetString("TITLE_1026", resourceCulture);
            }
        }
        
        internal static string TITLE_1027 {
            get {
                return ResourceManager.GetString("TITLE_1027", resourceCulture);
            }
        }
        
        internal static string TITLE_1028 {
            get {
                return ResourceManager.GetString("TITLE_1028", resourceCulture);
            }
        }
        
        internal static string TITLE_1029 {
            get {
                return ResourceManager.GetString("TITLE_1029", resourceCulture);
            }
        }
        
        internal static string TITLE_1030 {
            get {
                return ResourceManager.GetString("TITLE_1030", resourceCulture);
            }
        }
        
        internal static string TITLE_1031 {
            get {
                return ResourceManager.GetString("TITLE_1031", resourceCulture);
            }
        }
        
        internal static string TITLE_1032 {
            get {
                return ResourceManager.GetString("TITLE_1032", resourceCulture);
            }
        }
        
        internal static string TITLE_1033 {
            get {
                return ResourceManager.GetString("TITLE_1033", resourceCulture);
            }
        }
        
        internal static string TITLE_1034 {
            get {
                return ResourceManager.GetString("TITLE_1034", resourceCulture);
            }
        }
        
        internal static string TITLE_1035 {
            get {
                return ResourceManager.GetString("TITLE_1035", resourceCulture);
            }
        }
        
        internal static string TITLE_1036 {
            get {
                return ResourceManager.GetString("TITLE_1036", resourceCulture);
            }
        }
        
        internal static string TITLE_1037 {
            get {
                return ResourceManager.GetString("TITLE_1037", resourceCulture);
            }
        }
        
        internal static string TITLE_1038 {
            get {
                return ResourceManager.GetString("TITLE_1038", resourceCulture);
            }
        }
        
        internal static string TITLE_1039 {
            get {
                return ResourceManager.GetString("TITLE_1039", resourceCulture);
            }
        }
        
        internal static string TITLE_1040 {
            get {
                return ResourceManager.GetString("TITLE_1040", resourceCulture);
            }
        }
        
        internal static string TITLE_1041 {
            get {
                return ResourceManager.GetString("TITLE_1041", resourceCulture);
            }
        }
        
        internal static string TITLE_1042 {
            get {
                return ResourceManager.GetString("TITLE_1042", resourceCulture);
            }
        }
        
        internal static string TITLE_1043 {
            get {
                return ResourceManager.GetString("TITLE_1043", resourceCulture);
            }
        }
        
        internal static string TITLE_1044 {
            get {
                return ResourceManager.GetString("TITLE_1044", resourceCulture);
            }
        }
        
        internal static string TITLE_1045 {
            get {
                return ResourceManager.GetString("TITLE_1045", resourceCulture);
            }
        }
        
        internal static string TITLE_1046 {
            get {
                return ResourceManager.GetString("TITLE_1046", resourceCulture);
            }
        }
        
        internal static string TITLE_1047 {
            get {
                return ResourceManager.GetString("TITLE_1047", resourceCulture);
            }
        }
        
        internal static string TITLE_1048 {
            get {
                return ResourceManager.GetString("TITLE_1048", resourceCulture);
            }
        }
        
        internal static string TITLE_1049 {
            get {
                return ResourceManager.GetString("TITLE_1049", resourceCulture);
            }
        }
        
        internal static string TITLE_1050 {
            get {
                return ResourceManager.GetString("TITLE_1050", resourceCulture);
            }
        }
        
        internal static string TITLE_1051 {
            get {
                return ResourceManager.GetString("TITLE_1051", resourceCulture);
            }
        }
        
        internal static string TITLE_1052 {
            get {
                return ResourceManager.GetString("TITLE_1052", resourceCulture);
            }
        }
        
        internal static string TITLE_1053 {
            get {
                return ResourceManager.GetString("TITLE_1053", resourceCulture);
            }
        }
        
        internal static string TITLE_1054 {
            get {
                return ResourceManager.GetString("TITLE_1054", resourceCulture);
            }
        }
        
        internal static string TITLE_1055 {
            get {
                return ResourceManager.GetString("TITLE_1055", resourceCulture);
            }
        }
        
        internal static string TITLE_1056 {
            get {
                return ResourceManager.GetString("TITLE_1056", resourceCulture);
            }
        }
        
        internal static string TITLE_1057 {
            get {
                return ResourceManager.GetString("TITLE_1057", resourceCulture);
            }
        }
        
        internal static string TITLE_1061 {
            get {
                return ResourceManager.GetString("TITLE_1061", resourceCulture);
            }
        }
        
        internal static string TITLE_11 {
            get {
                return ResourceManager.GetString("TITLE_11", resourceCulture);
            }
        }
        
        internal static string TITLE_12 {
            get {
                return ResourceManager.GetString("TITLE_12", resourceCulture);
            }
        }
        
        internal static string TITLE_13 {
            get {
                return ResourceManager.GetString("TITLE_13", resourceCulture);
            }
        }
        
        internal static string TITLE_14 {
            get {
                return ResourceManager.GetString("TITLE_14", resourceCulture);
            }
        }
        
        internal static string TITLE_15 {
            get {
                return ResourceManager.GetString("TITLE_15", resourceCulture);
            }
        }
        
        internal static string TITLE_16 {
            get {
                return ResourceManager.GetString("TITLE_16", resourceCulture);
            }
        }
        
        internal static string TITLE_17 {
            get {
                return ResourceManager.GetString("TITLE_17", resourceCulture);
            }
        }
        
        internal static string TITLE_18 {
            get {
                return ResourceManager.GetString("TITLE_18", resourceCulture);
            }
        }
        
        internal static string TITLE_19 {
            get {
                return ResourceManager.GetString("TITLE_19", resourceCulture);
            }
        }
        
        internal static string TITLE_2 {
            get {
                return ResourceManager.GetString("TITLE_2", resourceCulture);
            }
        }
        
        internal static string TITLE_20 {
            get {
                return ResourceManager.GetString("TITLE_20", resourceCulture);
            }
        }
        
        internal static string TITLE_2001 {
            get {
                return ResourceManager.GetString("TITLE_2001", resourceCulture);
            }
        }
        
        internal static string TITLE_2002 {
            get {
                return ResourceManager.GetString("TITLE_2002", resourceCulture);
            }
        }
        
        internal static string TITLE_2003 {
            get {
                return ResourceManager.GetString("TITLE_2003", resourceCulture);
            }
        }
        
        internal static string TITLE_2004 {
            get {
                return ResourceManager.GetString("TITLE_2004", resourceCulture);
            }
        }
        
        internal static string TITLE_2005 {
            get {
                return ResourceManager.GetString("TITLE_2005", resourceCulture);
            }
        }
        
        internal static string TITLE_2006 {
            get {
                return ResourceManager.GetString("TITLE_2006", resourceCulture);
            }
        }
        
        internal static string TITLE_2007 {
            get {
                return ResourceManager.GetString("TITLE_2007", resourceCulture);
            }
        }
        
        internal static string TITLE_2008 {
            get {
                return ResourceManager.GetString("TITLE_2008", resourceCulture);
            }
        }
        
        internal static string TITLE_2009 {
            get {
                return ResourceManager.GetString("TITLE_2009", resourceCulture);
            }
        }
        
        internal static string TITLE_2010 {
            get {
                return ResourceManager.GetString("TITLE_2010", resourceCulture);
            }
        }
        
        internal static string TITLE_2011 {
            get {
                return ResourceManager.GetString("TITLE_2011", resourceCulture);
            }
        }
        
        internal static string TITLE_2012 {
            get {
                return ResourceManager.GetString("TITLE_2012", resourceCulture);
            }
        }
        
        internal static string TITLE_2013 {
            get {
                return ResourceManager.GetString("TITLE_2013", resourceCulture);
            }
        }
        
        internal static string TITLE_2014 {
            get {
                return ResourceManager.GetString("TITLE_2014", resourceCulture);
            }
        }
        
        internal static string TITLE_2015 {
            get {
                return ResourceManager.GetString("TITLE_2015", resourceCulture);
            }
        }
        
        internal static string TITLE_2016 {
            get {
                return ResourceManager.GetString("TITLE_2016", resourceCulture);
            }
        }
        
        internal static string TITLE_2017 {
            get {
                return ResourceManager.GetString("TITLE_2017", resourceCulture);
            }
        }
        
        internal static string TITLE_2018 {
            get {
                return ResourceManager.GetString("TITLE_2018", resourceCulture);
            }
        }
        
        internal static string TITLE_2019 {
            get {
                return ResourceManager.GetString("TITLE_2019", resourceCulture);
            }
        }
        
        internal static string TITLE_2020 {
            get {
                return ResourceManager.GetString("TITLE_2020", resourceCulture);
            }
        }
        
        internal static string TITLE_2021 {
            get {
                return ResourceManager.GetString("TITLE_2021", resourceCulture);
            }
        }
        
        internal static string TITLE_2022 {
            get {
                return ResourceManager.GetString("TITLE_2022", resourceCulture);
            }
        }
        
        internal static string TITLE_2023 {
            get {
                return ResourceManager.GetString("TITLE_2023", resourceCulture);
            }
        }
        
        internal static string TITLE_2024 {
            get {
                return ResourceManager.GetString("TITLE_2024", resourceCulture);
            }
        }
        
        internal static string TITLE_2025 {
            get {
                return ResourceManager.GetString("TITLE_2025", resourceCulture);
            }
        }
        
        internal static string TITLE_2026 {
            get {
                return ResourceManager.GetString("TITLE_2026", resourceCulture);
            }
        }
        
        internal static string TITLE_2027 {
            get {
                return ResourceManager.GetString("TITLE_2027", resourceCulture);
            }
        }
        
        internal static string TITLE_2028 {
            get {
                return ResourceManager.GetString("TITLE_2028", resourceCulture);
            }
        }
        
        internal static string TITLE_2029 {
            get {
                return ResourceManager.GetString("TITLE_2029", resourceCulture);
            }
        }
        
        internal static string TITLE_2030 {
            get {
                return ResourceManager.GetString("TITLE_2030", resourceCulture);
            }
        }
        
        internal static string TITLE_2031 {
            get {
                return ResourceManager.GetString("TITLE_2031", resourceCulture);
            }
        }
        
        internal static string TITLE_2032 {
            get {
                return ResourceManager.GetString("TITLE_2032", resourceCulture);
            }
        }
        
        internal static string TITLE_2033 {
            get {
                return ResourceManager.GetString("TITLE_2033", resourceCulture);
            }
        }
        
        internal static string TITLE_2034 {
            get {
                return ResourceManager.GetString("TITLE_2034", resourceCulture);
            }
        }
        
        internal static string TITLE_2035 {
            get {
                return ResourceManager.GetString("TITLE_2035", resourceCulture);
            }
        }
        
        internal static string TITLE_2036 {
            get {
                return ResourceManager.GetString("TITLE_2036", resourceCulture);
            }
        }
        
        internal static string TITLE_2037 {
            get {
                return ResourceManager.GetString("TITLE_2037", resourceCulture);
            }
        }
        
        internal static string TITLE_2038 {
            get {
                return ResourceManager.GetString("TITLE_2038", resourceCulture);
            }
        }
        
        internal static string TITLE_2039 {
            get {
                return ResourceManager.GetString("TITLE_2039", resourceCulture);
            }
        }
        
        internal static string TITLE_2040 {
            get {
                return ResourceManager.GetString("TITLE_2040", resourceCulture);
            }
        }
        
        internal static string TITLE_2041 {
            get {
                return ResourceManager.GetString("TITLE_2041", resourceCulture);
            }
        }
        
        internal static string TITLE_2042 {
            get {
                return ResourceManager.GetString("TITLE_2042", resourceCulture);
            }
        }
        
        internal static string TITLE_2043 {
            get {
                return ResourceManager.GetString("TITLE_2043", resourceCulture);
            }
        }
        
        internal static string TITLE_2044 {
            get {
                return ResourceManager.GetString("TITLE_2044", resourceCulture);
            }
        }
        
        internal static string TITLE_2045 {
            get {
                return ResourceManager.GetString("TITLE_2045", resourceCulture);
            }
        }
        
        internal static string TITLE_2046 {
            get {
                return ResourceManager.GetString("TITLE_2046", resourceCulture);
            }
        }
        
        internal static string TITLE_2047 {
            get {
                return ResourceManager.GetString("TITLE_2047", resourceCulture);
            }
        }
        
        internal static string TITLE_2048 {
            get {
                return ResourceManager.GetString("TITLE_2048", resourceCulture);
            }
        }
        
        internal static string TITLE_2049 {
            get {
                return ResourceManager.GetString("TITLE_2049", resourceCulture);
            }
        }
        
        internal static string TITLE_2050 {
            get {
                return ResourceManager.GetString("TITLE_2050", resourceCulture);
            }
        }
        
        internal static string TITLE_2051 {
            get {
                return ResourceManager.GetString("TITLE_2051", resourceCulture);
            }
        }
        
        internal static string TITLE_2052 {
            get {
                return ResourceManager.GetString("TITLE_2052", resourceCulture);
            }
        }
        
        internal static string TITLE_2053 {
            get {
                return ResourceManager.GetString("TITLE_2053", resourceCulture);
            }
        }
        
        internal static string TITLE_2054 {
            get {
                return ResourceManager.GetString("TITLE_2054", resourceCulture);
            }
        }
        
        internal static string TITLE_2055 {
            get {
                return ResourceManager.GetString("TITLE_2055", resourceCulture);
            }
        }
        
        internal static string TITLE_2056 {
            get {
                return ResourceManager.GetString("TITLE_2056", resourceCulture);
            }
        }
        
        internal static string TITLE_2057 {
            get {
                return ResourceManager.GetString("TITLE_2057", resourceCulture);
            }
        }
        
        internal static string TITLE_2058 {
            get {
                return ResourceManager.GetString("TITLE_2058", resourceCulture);
            }
        }
        
        internal static string TITLE_2059 {
            get {
                return ResourceManager.GetString("TITLE_2059", resourceCulture);
            }
        }
        
        internal static string TITLE_2060 {
            get {
                return ResourceManager.GetString("TITLE_2060", resourceCulture);
            }
        }
        
        internal static string TITLE_2061 {
            get {
                return ResourceManager.GetString("TITLE_2061", resourceCulture);
            }
        }
        
        internal static string TITLE_2062 {
            get {
                return ResourceManager.GetString("TITLE_2062", resourceCulture);
            }
        }
        
        internal static string TITLE_2063 {
            get {
                return ResourceManager.GetString("TITLE_2063", resourceCulture);
            }
        }
        
        internal static string TITLE_2064 {
            get {
                return ResourceManager.GetString("TITLE_2064", resourceCulture);
            }
        }
        
        internal static string TITLE_2065 {
            get {
                return ResourceManager.GetString("TITLE_2065", resourceCulture);
            }
        }
        
        internal static string TITLE_2066 {
            get {
                return ResourceManager.GetString("TITLE_2066", resourceCulture);
            }
        }
        
        internal static string TITLE_2067 {
            get {
                return ResourceManager.GetString("TITLE_2067", resourceCulture);
            }
        }
        
        internal static string TITLE_2068 {
            get {
                return ResourceManager.GetString("TITLE_2068", resourceCulture);
            }
        }
        
        internal static string TITLE_2069 {
            get {
                return ResourceManager.GetString("TITLE_2069", resourceCulture);
            }
        }
        
        internal static string TITLE_2070 {
            get {
                return ResourceManager.GetString("TITLE_2070", resourceCulture);
            }
        }
        
        internal static string TITLE_2071 {
            get {
                return ResourceManager.GetString("TITLE_2071", resourceCulture);
            }
        }
        
        internal static string TITLE_2072 {
            get {
                return ResourceManager.GetString("TITLE_2072", resourceCulture);
            }
        }
        
        internal static string TITLE_2073 {
            get {
                return ResourceManager.GetString("TITLE_2073", resourceCulture);
            }
        }
        
        internal static string TITLE_2074 {
            get {
                return ResourceManager.GetString("TITLE_2074", resourceCulture);
            }
        }
        
        internal static string TITLE_2075 {
            get {
                return ResourceManager.GetString("TITLE_2075", resourceCulture);
            }
        }
        
        internal static string TITLE_2076 {
            get {
                return ResourceManager.GetString("TITLE_2076", resourceCulture);
            }
        }
        
        internal static string TITLE_2077 {
            get {
                return ResourceManager.GetString("TITLE_2077", resourceCulture);
            }
        }
        
        internal static string TITLE_2078 {
            get {
                return ResourceManager.GetString("TITLE_2078", resourceCulture);
            }
        }
        
        internal static string TITLE_2079 {
            get {
                return ResourceManager.GetString("TITLE_2079", resourceCulture);
            }
        }
        
        internal static string TITLE_2080 {
            get {
                return ResourceManager.GetString("TITLE_2080", resourceCulture);
            }
        }
        
        internal static string TITLE_2081 {
            get {
                return ResourceManager.GetString("TITLE_2081", resourceCulture);
            }
        }
        
        internal static string TITLE_2082 {
            get {
                return ResourceManager.GetString("TITLE_2082", resourceCulture);
            }
        }
        
        internal static string TITLE_2083 {
            get {
                return ResourceManager.GetString("TITLE_2083", resourceCulture);
            }
        }
        
        internal static string TITLE_2084 {
            get {
                return ResourceManager.GetString("TITLE_2084", resourceCulture);
            }
        }
        
        internal static string TITLE_2085 {
            get {
                return ResourceManager.GetString("TITLE_2085", resourceCulture);
            }
        }
        
        internal static string TITLE_2086 {
            get {
                return ResourceManager.GetString("TITLE_2086", resourceCulture);
            }
        }
        
        internal static string TITLE_2087 {
            get {
                return ResourceManager.GetString("TITLE_2087", resourceCulture);
            }
        }
        
        internal static string TITLE_2088 {
            get {
                return ResourceManager.GetString("TITLE_2088", resourceCulture);
            }
        }
        
        internal static string TITLE_2089 {
            get {
                return ResourceManager.GetString("TITLE_2089", resourceCulture);
            }
        }
        
        internal static string TITLE_2090 {
            get {
                return ResourceManager.GetString("TITLE_2090", resourceCulture);
            }
        }
        
        internal static string TITLE_2091 {
            get {
                return ResourceManager.GetString("TITLE_2091", resourceCulture);
            }
        }
        
        internal static string TITLE_2092 {
            get {
                return ResourceManager.GetString("TITLE_2092", resourceCulture);
            }
        }
        
        internal static string TITLE_2093 {
            get {
                return ResourceManager.GetString("TITLE_2093", resourceCulture);
            }
        }
        
        internal static string TITLE_2094 {
            get {
                return ResourceManager.GetString("TITLE_2094", resourceCulture);
            }
        }
        
        internal static string TITLE_2095 {
            get {
                return ResourceManager.GetString("TITLE_2095", resourceCulture);
            }
        }
        
        internal static string TITLE_2096 {
            get {
                return ResourceManager.GetString("TITLE_2096", resourceCulture);
            }
        }
        
        internal static string TITLE_2097 {
            get {
                return ResourceManager.GetString("TITLE_2097", resourceCulture);
            }
        }
        
        internal static string TITLE_21 {
            get {
                return ResourceManager.GetString("TITLE_21", resourceCulture);
            }
        }
        
        internal static string TITLE_2100 {
            get {
                return ResourceManager.GetString("TITLE_2100", resourceCulture);
            }
        }
        
        internal static string TITLE_2101 {
            get {
                return ResourceManager.GetString("TITLE_2101", resourceCulture);
            }
        }
        
        internal static string TITLE_2102 {
            get {
                return ResourceManager.GetString("TITLE_2102", resourceCulture);
            }
        }
        
        internal static string TITLE_2103 {
            get {
                return ResourceManager.GetString("TITLE_2103", resourceCulture);
            }
        }
        
        internal static string TITLE_2104 {
            get {
                return ResourceManager.GetString("TITLE_2104", resourceCulture);
            }
        }
        
        internal static string TITLE_2105 {
            get {
                return ResourceManager.GetString("TITLE_2105", resourceCulture);
            }
        }
        
        internal static string TITLE_2106 {
            get {
                return ResourceManager.GetString("TITLE_2106", resourceCulture);
            }
        }
        
        internal static string TITLE_2107 {
            get {
                return ResourceManager.GetString("TITLE_2107", resourceCulture);
            }
        }
        
        internal static string TITLE_2108 {
            get {
                return ResourceManager.GetString("TITLE_2108", resourceCulture);
            }
        }
        
        internal static string TITLE_2109 {
            get {
                return ResourceManager.GetString("TITLE_2109", resourceCulture);
            }
        }
        
        internal static string TITLE_2110 {
            get {
                return ResourceManager.GetString("TITLE_2110", resourceCulture);
            }
        }
        
        internal static string TITLE_2111 {
            get {
                return ResourceManager.GetString("TITLE_2111", resourceCulture);
            }
        }
        
        internal static string TITLE_2112 {
            get {
                return ResourceManager.GetString("TITLE_2112", resourceCulture);
            }
        }
        
        internal static string TITLE_2113 {
            get {
                return ResourceManager.GetString("TITLE_2113", resourceCulture);
            }
        }
        
        internal static string TITLE_2114 {
            get {
                return ResourceManager.GetString("TITLE_2114", resourceCulture);
            }
        }
        
        internal static string TITLE_2115 {
            get {
                return ResourceManager.GetString("TITLE_2115", resourceCulture);
            }
        }
        
        internal static string TITLE_2116 {
            get {
                return ResourceManager.GetString("TITLE_2116", resourceCulture);
            }
        }
        
        internal static string TITLE_2117 {
            get {
                return ResourceManager.GetString("TITLE_2117", resourceCulture);
            }
        }
        
        internal static string TITLE_2118 {
            get {
                return ResourceManager.GetString("TITLE_2118", resourceCulture);
            }
        }
        
        internal static string TITLE_2119 {
            get {
                return ResourceManager.GetString("TITLE_2119", resourceCulture);
            }
        }
        
        internal static string TITLE_2120 {
            get {
                return ResourceManager.GetString("TITLE_2120", resourceCulture);
            }
        }
        
        internal static string TITLE_2121 {
            get {
                return ResourceManager.GetString("TITLE_2121", resourceCulture);
            }
        }
        
        internal static string TITLE_2122 {
            get {
                return ResourceManager.GetString("TITLE_2122", resourceCulture);
            }
        }
        
        internal static string TITLE_2123 {
            get {
                return ResourceManager.GetString("TITLE_2123", resourceCulture);
            }
        }
        
        internal static string TITLE_2124 {
            get {
                return ResourceManager.GetString("TITLE_2124", resourceCulture);
            }
        }
        
        internal static string TITLE_2125 {
            get {
                return ResourceManager.GetString("TITLE_2125", resourceCulture);
            }
        }
        
        internal static string TITLE_2126 {
            get {
                return ResourceManager.GetString("TITLE_2126", resourceCulture);
            }
        }
        
        internal static string TITLE_2127 {
            get {
                return ResourceManager.GetString("TITLE_2127", resourceCulture);
            }
        }
        
        internal static string TITLE_2128 {
            get {
                return ResourceManager.GetString("TITLE_2128", resourceCulture);
            }
        }
        
        internal static string TITLE_2129 {
            get {
                return ResourceManager.GetString("TITLE_2129", resourceCulture);
            }
        }
        
        internal static string TITLE_2130 {
            get {
                return ResourceManager.GetString("TITLE_2130", resourceCulture);
            }
        }
        
        internal static string TITLE_2131 {
            get {
                return ResourceManager.GetString("TITLE_2131", resourceCulture);
            }
        }
        
        internal static string TITLE_2132 {
            get {
                return ResourceManager.GetString("TITLE_2132", resourceCulture);
            }
        }
        
        internal static string TITLE_2133 {
            get {
                return ResourceManager.GetString("TITLE_2133", resourceCulture);
            }
        }
        
        internal static string TITLE_2134 {
            get {
                return ResourceManager.GetString("TITLE_2134", resourceCulture);
            }
        }
        
        internal static string TITLE_2135 {
            get {
                return ResourceManager.GetString("TITLE_2135", resourceCulture);
            }
        }
        
        internal static string TITLE_2136 {
            get {
                return ResourceManager.GetString("TITLE_2136", resourceCulture);
            }
        }
        
        internal static string TITLE_2137 {
            get {
                return ResourceManager.GetString("TITLE_2137", resourceCulture);
            }
        }
        
        internal static string TITLE_2138 {
            get {
                return ResourceManager.GetString("TITLE_2138", resourceCulture);
            }
        }
        
        internal static string TITLE_2139 {
            get {
                return ResourceManager.GetString("TITLE_2139", resourceCulture);
            }
        }
        
        internal static string TITLE_2140 {
            get {
                return ResourceManager.GetString("TITLE_2140", resourceCulture);
            }
        }
        
        internal static string TITLE_2141 {
            get {
                return ResourceManager.GetString("TITLE_2141", resourceCulture);
            }
        }
        
        internal static string TITLE_2142 {
            get {
                return ResourceManager.GetString("TITLE_2142", resourceCulture);
            }
        }
        
        internal static string TITLE_2143 {
            get {
                return ResourceManager.GetString("TITLE_2143", resourceCulture);
            }
        }
        
        internal static string TITLE_2144 {
            get {
                return ResourceManager.GetString("TITLE_2144", resourceCulture);
            }
        }
        
        internal static string TITLE_2145 {
            get {
                return ResourceManager.GetString("TITLE_2145", resourceCulture);
            }
        }
        
        internal static string TITLE_2146 {
            get {
                return ResourceManager.GetString("TITLE_2146", resourceCulture);
            }
        }
        
        internal static string TITLE_2147 {
            get {
                return ResourceManager.GetString("TITLE_2147", resourceCulture);
            }
        }
        
        internal static string TITLE_2148 {
            get {
                return ResourceManager.GetString("TITLE_2148", resourceCulture);
            }
        }
        
        internal static string TITLE_2149 {
            get {
                return ResourceManager.GetString("TITLE_2149", resourceCulture);
            }
        }
        
        internal static string TITLE_2150 {
            get {
                return ResourceManager.GetString("TITLE_2150", resourceCulture);
            }
        }
        
        internal static string TITLE_2151 {
            get {
                return ResourceManager.GetString("TITLE_2151", resourceCulture);
            }
        }
        
        internal static string TITLE_2152 {
            get {
                return ResourceManager.GetString("TITLE_2152", resourceCulture);
            }
        }
        
        internal static string TITLE_2153 {
            get {
                return ResourceManager.GetString("TITLE_2153", resourceCulture);
            }
        }
        
        internal static string TITLE_2154 {
            get {
                return ResourceManager.GetString("TITLE_2154", resourceCulture);
            }
        }
        
        internal static string TITLE_2155 {
            get {
                return ResourceManager.GetString("TITLE_2155", resourceCulture);
            }
        }
        
        internal static string TITLE_2156 {
            get {
                return ResourceManager.GetString("TITLE_2156", resourceCulture);
            }
        }
        
        internal static string TITLE_2157 {
            get {
                return ResourceManager.GetString("TITLE_2157", resourceCulture);
            }
        }
        
        internal static string TITLE_2158 {
            get {
                return ResourceManager.GetString("TITLE_2158", resourceCulture);
            }
        }
        
        internal static string TITLE_2159 {
            get {
                return ResourceManager.GetString("TITLE_2159", resourceCulture);
            }
        }
        
        internal static string TITLE_2160 {
            get {
                return ResourceManager.GetString("TITLE_2160", resourceCulture);
            }
        }
        
        internal static string TITLE_2161 {
            get {
                return ResourceManager.GetString("TITLE_2161", resourceCulture);
            }
        }
        
        internal static string TITLE_2162 {
            get {
                return ResourceManager.GetString("TITLE_2162", resourceCulture);
            }
        }
        
        internal static string TITLE_2163 {
            get {
                return ResourceManager.GetString("TITLE_2163", resourceCulture);
            }
        }
        
        internal static string TITLE_2164 {
            get {
                return ResourceManager.GetString("TITLE_2164", resourceCulture);
            }
        }
        
        internal static string TITLE_2165 {
            get {
                return ResourceManager.GetString("TITLE_2165", resourceCulture);
            }
        }
        
        internal static string TITLE_2166 {
            get {
                return ResourceManager.GetString("TITLE_2166", resourceCulture);
            }
        }
        
        internal static string TITLE_2167 {
            get {
                return ResourceManager.GetString("TITLE_2167", resourceCulture);
            }
        }
        
        internal static string TITLE_22 {
            get {
                return ResourceManager.GetString("TITLE_22", resourceCulture);
            }
        }
        
        internal static string TITLE_2201 {
            get {
                return ResourceManager.GetString("TITLE_2201", resourceCulture);
            }
        }
        
        internal static string TITLE_2202 {
            get {
                return ResourceManager.GetString("TITLE_2202", resourceCulture);
            }
        }
        
        internal static string TITLE_2203 {
            get {
                return ResourceManager.GetString("TITLE_2203", resourceCulture);
            }
        }
        
        internal static string TITLE_2204 {
            get {
                return ResourceManager.GetString("TITLE_2204", resourceCulture);
            }
        }
        
        internal static string TITLE_2205 {
            get {
                return ResourceManager.GetString("TITLE_2205", resourceCulture);
            }
        }
        
        internal static string TITLE_2206 {
            get {
                return ResourceManager.GetString("TITLE_2206", resourceCulture);
            }
        }
        
        internal static string TITLE_2207 {
            get {
                return ResourceManager.GetString("TITLE_2207", resourceCulture);
            }
        }
        
        internal static string TITLE_2208 {
            get {
                return ResourceManager.GetString("TITLE_2208", resourceCulture);
            }
        }
        
        internal static string TITLE_2209 {
            get {
                return ResourceManager.GetString("TITLE_2209", resourceCulture);
            }
        }
        
        internal static string TITLE_2210 {
            get {
                return ResourceManager.GetString("TITLE_2210", resourceCulture);
            }
        }
        
        internal static string TITLE_2211 {
            get {
                return ResourceManager.GetString("TITLE_2211", resourceCulture);
            }
        }
        
        internal static string TITLE_2212 {
            get {
                return ResourceManager.GetString("TITLE_2212", resourceCulture);
            }
        }
        
        internal static string TITLE_2213 {
            get {
                return ResourceManager.GetString("TITLE_2213", resourceCulture);
            }
        }
        
        internal static string TITLE_2214 {
            get {
                return ResourceManager.GetString("TITLE_2214", resourceCulture);
            }
        }
        
        internal static string TITLE_2215 {
            get {
                return ResourceManager.GetString("TITLE_2215", resourceCulture);
            }
        }
        
        internal static string TITLE_2216 {
            get {
                return ResourceManager.GetString("TITLE_2216", resourceCulture);
            }
        }
        
        internal static string TITLE_2217 {
            get {
                return ResourceManager.GetString("TITLE_2217", resourceCulture);
            }
        }
        
        internal static string TITLE_2218 {
            get {
                return ResourceManager.GetString("TITLE_2218", resourceCulture);
            }
        }
        
        internal static string TITLE_2219 {
            get {
                return ResourceManager.GetString("TITLE_2219", resourceCulture);
            }
        }
        
        internal static string TITLE_2220 {
            get {
                return ResourceManager.GetString("TITLE_2220", resourceCulture);
            }
        }
        
        internal static string TITLE_2221 {
            get {
                return ResourceManager.GetString("TITLE_2221", resourceCulture);
            }
        }
        
        internal static string TITLE_2222 {
            get {
                return ResourceManager.GetString("TITLE_2222", resourceCulture);
            }
        }
        
        internal static string TITLE_2223 {
            get {
                return ResourceManager.GetString("TITLE_2223", resourceCulture);
            }
        }
        
        internal static string TITLE_2224 {
            get {
                return ResourceManager.GetString("TITLE_2224", resourceCulture);
            }
        }
        
        internal static string TITLE_2225 {
            get {
                return ResourceManager.GetString("TITLE_2225", resourceCulture);
            }
        }
        
        internal static string TITLE_2226 {
            get {
                return ResourceManager.GetString("TITLE_2226", resourceCulture);
            }
        }
        
        internal static string TITLE_2227 {
            get {
                return ResourceManager.GetString("TITLE_2227", resourceCulture);
            }
        }
        
        internal static string TITLE_2228 {
            get {
                return ResourceManager.GetString("TITLE_2228", resourceCulture);
            }
        }
        
        internal static string TITLE_2229 {
            get {
                return ResourceManager.GetString("TITLE_2229", resourceCulture);
            }
        }
        
        internal static string TITLE_2230 {
            get {
                return ResourceManager.GetString("TITLE_2230", resourceCulture);
            }
        }
        
        internal static string TITLE_2231 {
            get {
                return ResourceManager.GetString("TITLE_2231", resourceCulture);
            }
        }
        
        internal static string TITLE_2232 {
            get {
                return ResourceManager.GetString("TITLE_2232", resourceCulture);
            }
        }
        
        internal static string TITLE_2233 {
            get {
                return ResourceManager.GetString("TITLE_2233", resourceCulture);
            }
        }
        
        internal static string TITLE_2234 {
            get {
                return ResourceManager.GetString("TITLE_2234", resourceCulture);
            }
        }
        
        internal static string TITLE_2235 {
            get {
                return ResourceManager.GetString("TITLE_2235", resourceCulture);
            }
        }
        
        internal static string TITLE_2236 {
            get {
                return ResourceManager.GetString("TITLE_2236", resourceCulture);
            }
        }
        
        internal static string TITLE_2237 {
            get {
                return ResourceManager.GetString("TITLE_2237", resourceCulture);
            }
        }
        
        internal static string TITLE_2238 {
            get {
                return ResourceManager.GetString("TITLE_2238", resourceCulture);
            }
        }
        
        internal static string TITLE_2239 {
            get {
                return ResourceManager.GetString("TITLE_2239", resourceCulture);
            }
        }
        
        internal static string TITLE_2240 {
            get {
                return ResourceManager.GetString("TITLE_2240", resourceCulture);
            }
        }
        
        internal static string TITLE_2241 {
            get {
                return ResourceManager.GetString("TITLE_2241", resourceCulture);
            }
        }
        
        internal static string TITLE_2242 {
            get {
                return ResourceManager.GetString("TITLE_2242", resourceCulture);
            }
        }
        
        internal static string TITLE_2243 {
            get {
                return ResourceManager.GetString("TITLE_2243", resourceCulture);
            }
        }
        
        internal static string TITLE_2244 {
            get {
                return ResourceManager.GetString("TITLE_2244", resourceCulture);
            }
        }
        
        internal static string TITLE_2245 {
            get {
                return ResourceManager.GetString("TITLE_2245", resourceCulture);
            }
        }
        
        internal static string TITLE_2246 {
            get {
                return ResourceManager.GetString("TITLE_2246", resourceCulture);
            }
        }
        
        internal static string TITLE_2247 {
            get {
                return ResourceManager.GetString("TITLE_2247", resourceCulture);
            }
        }
        
        internal static string TITLE_2248 {
            get {
                return ResourceManager.GetString("TITLE_2248", resourceCulture);
            }
        }
        
        internal static string TITLE_2249 {
            get {
                return ResourceManager.GetString("TITLE_2249", resourceCulture);
            }
        }
        
        internal static string TITLE_2250 {
            get {
                return ResourceManager.GetString("TITLE_2250", resourceCulture);
            }
        }
        
        internal static string TITLE_2251 {
            get {
                return ResourceManager.GetString("TITLE_2251", resourceCulture);
            }
        }
        
        internal static string TITLE_2264 {
            get {
                return ResourceManager.GetString("TITLE_2264", resourceCulture);
            }
        }
        
        internal static string TITLE_2265 {
            get {
                return ResourceManager.GetString("TITLE_2265", resourceCulture);
            }
        }
        
        internal static string TITLE_2266 {
            get {
                return ResourceManager.GetString("TITLE_2266", resourceCulture);
            }
        }
        
        internal static string TITLE_2267 {
            get {
                return ResourceManager.GetString("TITLE_2267", resourceCulture);
            }
        }
        
        internal static string TITLE_2268 {
            get {
                return ResourceManager.GetString("TITLE_2268", resourceCulture);
            }
        }
        
        internal static string TITLE_2269 {
            get {
                return ResourceManager.GetString("TITLE_2269", resourceCulture);
            }
        }
        
        internal static string TITLE_2270 {
            get {
                return ResourceManager.GetString("TITLE_2270", resourceCulture);
            }
        }
        
        internal static string TITLE_2271 {
            get {
                return ResourceManager.GetString("TITLE_2271", resourceCulture);
            }
        }
        
        internal static string TITLE_2272 {
            get {
                return ResourceManager.GetString("TITLE_2272", resourceCulture);
            }
        }
        
        internal static string TITLE_2273 {
            get {
                return ResourceManager.GetString("TITLE_2273", resourceCulture);
            }
        }
        
        internal static string TITLE_2274 {
            get {
                return ResourceManager.GetString("TITLE_2274", resourceCulture);
            }
        }
        
        internal static string TITLE_2275 {
            get {
                return ResourceManager.GetString("TITLE_2275", resourceCulture);
            }
        }
        
        internal static string TITLE_2276 {
            get {
                return ResourceManager.GetString("TITLE_2276", resourceCulture);
            }
        }
        
        internal static string TITLE_2277 {
            get {
                return ResourceManager.GetString("TITLE_2277", resourceCulture);
            }
        }
        
        internal static string TITLE_2278 {
            get {
                return ResourceManager.GetString("TITLE_2278", resourceCulture);
            }
        }
        
        internal static string TITLE_2279 {
            get {
                return ResourceManager.GetString("TITLE_2279", resourceCulture);
            }
        }
        
        internal static string TITLE_2280 {
            get {
                return ResourceManager.GetString("TITLE_2280", resourceCulture);
            }
        }
        
        internal static string TITLE_2281 {
            get {
                return ResourceManager.GetString("TITLE_2281", resourceCulture);
            }
        }
        
        internal static string TITLE_2282 {
            get {
                return ResourceManager.GetString("TITLE_2282", resourceCulture);
            }
        }
        
        internal static string TITLE_2283 {
            get {
                return ResourceManager.GetString("TITLE_2283", resourceCulture);
            }
        }
        
        internal static string TITLE_2284 {
            get {
                return ResourceManager.GetString("TITLE_2284", resourceCulture);
            }
        }
        
        internal static string TITLE_2285 {
            get {
                return ResourceManager.GetString("TITLE_2285", resourceCulture);
            }
        }
        
        internal static string TITLE_2286 {
            get {
                return ResourceManager.GetString("TITLE_2286", resourceCulture);
            }
        }
        
        internal static string TITLE_2287 {
            get {
                return ResourceManager.GetString("TITLE_2287", resourceCulture);
            }
        }
        
        internal static string TITLE_2288 {
            get {
                return ResourceManager.GetString("TITLE_2288", resourceCulture);
            }
        }
        
        internal static string TITLE_2289 {
            get {
                return ResourceManager.GetString("TITLE_2289", resourceCulture);
            }
        }
        
        internal static string TITLE_2290 {
            get {
                return ResourceManager.GetString("TITLE_2290", resourceCulture);
            }
        }
        
        internal static string TITLE_2291 {
            get {
                return ResourceManager.GetString("TITLE_2291", resourceCulture);
            }
        }
        
        internal static string TITLE_2292 {
            get {
                return ResourceManager.GetString("TITLE_2292", resourceCulture);
            }
        }
        
        internal static string TITLE_2293 {
            get {
                return ResourceManager.GetString("TITLE_2293", resourceCulture);
            }
        }
        
        internal static string TITLE_2294 {
            get {
                return ResourceManager.GetString("TITLE_2294", resourceCulture);
            }
        }
        
        internal static string TITLE_2295 {
            get {
                return ResourceManager.GetString("TITLE_2295", resourceCulture);
            }
        }
        
        internal static string TITLE_2296 {
            get {
                return ResourceManager.GetString("TITLE_2296", resourceCulture);
            }
        }
        
        internal static string TITLE_2297 {
            get {
                return ResourceManager.GetString("TITLE_2297", resourceCulture);
            }
        }
        
        internal static string TITLE_2298 {
            get {
                return ResourceManager.GetString("TITLE_2298", resourceCulture);
            }
        }
        
        internal static string TITLE_2299 {
            get {
                return ResourceManager.GetString("TITLE_2299", resourceCulture);
            }
        }
        
        internal static string TITLE_23 {
            get {
                return ResourceManager.GetString("TITLE_23", resourceCulture);
            }
        }
        
        internal static string TITLE_2300 {
            get {
                return ResourceManager.GetString("TITLE_2300", resourceCulture);
            }
        }
        
        internal static string TITLE_2301 {
            get {
                return ResourceManager.GetString("TITLE_2301", resourceCulture);
            }
        }
        
        internal static string TITLE_2302 {
            get {
                return ResourceManager.GetString("TITLE_2302", resourceCulture);
            }
        }
        
        internal static string TITLE_2303 {
            get {
                return ResourceManager.GetString("TITLE_2303", resourceCulture);
            }
        }
        
        internal static string TITLE_2304 {
            get {
                return ResourceManager.GetString("TITLE_2304", resourceCulture);
            }
        }
        
        internal static string TITLE_2305 {
            get {
                return ResourceManager.GetString("TITLE_2305", resourceCulture);
            }
        }
        
        internal static string TITLE_2306 {
            get {
                return ResourceManager.GetString("TITLE_2306", resourceCulture);
            }
        }
        
        internal static string TITLE_2307 {
            get {
                return ResourceManager.GetString("TITLE_2307", resourceCulture);
            }
        }
        
        internal static string TITLE_2308 {
            get {
                return ResourceManager.GetString("TITLE_2308", resourceCulture);
            }
        }
        
        internal static string TITLE_2309 {
            get {
                return ResourceManager.GetString("TITLE_2309", resourceCulture);
            }
        }
        
        internal static string TITLE_2310 {
            get {
                return ResourceManager.GetString("TITLE_2310", resourceCulture);
            }
        }
        
        internal static string TITLE_2311 {
            get {
                return ResourceManager.GetString("TITLE_2311", resourceCulture);
            }
        }
        
        internal static string TITLE_2312 {
            get {
                return ResourceManager.GetString("TITLE_2312", resourceCulture);
            }
        }
        
        internal static string TITLE_2313 {
            get {
                return ResourceManager.GetString("TITLE_2313", resourceCulture);
            }
        }
        
        internal static string TITLE_2314 {
            get {
                return ResourceManager.GetString("TITLE_2314", resourceCulture);
            }
        }
        
        internal static string TITLE_2315 {
            get {
                return ResourceManager.GetString("TITLE_2315", resourceCulture);
            }
        }
        
        internal static string TITLE_2316 {
            get {
                return ResourceManager.GetString("TITLE_2316", resourceCulture);
            }
        }
        
        internal static string TITLE_2317 {
            get {
                return ResourceManager.GetString("TITLE_2317", resourceCulture);
            }
        }
        
        internal static string TITLE_2318 {
            get {
                return ResourceManager.GetString("TITLE_2318", resourceCulture);
            }
        }
        
        internal static string TITLE_2319 {
            get {
                return ResourceManager.GetString("TITLE_2319", resourceCulture);
            }
        }
        
        internal static string TITLE_2320 {
            get {
                return ResourceManager.GetString("TITLE_2320", resourceCulture);
            }
        }
        
        internal static string TITLE_2321 {
            get {
                return ResourceManager.GetString("TITLE_2321", resourceCulture);
            }
        }
        
        internal static string TITLE_24 {
            get {
                return ResourceManager.GetString("TITLE_24", resourceCulture);
            }
        }
        
        internal static string TITLE_25 {
            get {
                return ResourceManager.GetString("TITLE_25", resourceCulture);
            }
        }
        
        internal static string TITLE_25001 {
            get {
                return ResourceManager.GetString("TITLE_25001", resourceCulture);
            }
        }
        
        internal static string TITLE_25002 {
            get {
                return ResourceManager.GetString("TITLE_25002", resourceCulture);
            }
        }
        
        internal static string TITLE_25003 {
            get {
                return ResourceManager.GetString("TITLE_25003", resourceCulture);
            }
        }
        
        internal static string TITLE_25004 {
            get {
                return ResourceManager.GetString("TITLE_25004", resourceCulture);
            }
        }
        
        internal static string TITLE_25005 {
            get {
                return ResourceManager.GetString("TITLE_25005", resourceCulture);
            }
        }
        
        internal static string TITLE_25006 {
            get {
                return ResourceManager.GetString("TITLE_25006", resourceCulture);
            }
        }
        
        internal static string TITLE_25007 {
            get {
                return ResourceManager.GetString("TITLE_25007", resourceCulture);
            }
        }
        
        internal static string TITLE_25008 {
            get {
                return ResourceManager.GetString("TITLE_25008", resourceCulture);
            }
        }
        
        internal static string TITLE_25009 {
            get {
                return ResourceManager.GetString("TITLE_25009", resourceCulture);
            }
        }
        
        internal static string TITLE_25010 {
            get {
                return ResourceManager.GetString("TITLE_25010", resourceCulture);
            }
        }
        
        internal static string TITLE_25011 {
            get {
                return ResourceManager.GetString("TITLE_25011", resourceCulture);
            }
        }
        
        internal static string TITLE_25012 {
            get {
                return ResourceManager.GetString("TITLE_25012", resourceCulture);
            }
        }
        
        internal static string TITLE_25019 {
            get {
                return ResourceManager.GetString("TITLE_25019", resourceCulture);
            }
        }
        
        internal static string TITLE_25020 {
            get {
                return ResourceManager.GetString("TITLE_25020", resourceCulture);
            }
        }
        
        internal static string TITLE_25021 {
            get {
                return ResourceManager.GetString("TITLE_25021", resourceCulture);
            }
        }
        
        internal static string TITLE_25022 {
            get {
                return ResourceManager.GetString("TITLE_25022", resourceCulture);
            }
        }
        
        internal static string TITLE_25023 {
            get {
                return ResourceManager.GetString("TITLE_25023", resourceCulture);
            }
        }
        
        internal static string TITLE_25024 {
            get {
                return ResourceManager.GetString("TITLE_25024", resourceCulture);
            }
        }
        
        internal static string TITLE_25025 {
            get {
                return ResourceManager.GetString("TITLE_25025", resourceCulture);
            }
        }
        
        internal static string TITLE_25026 {
            get {
                return ResourceManager.GetString("TITLE_25026", resourceCulture);
            }
        }
        
        internal static string TITLE_25027 {
            get {
                return ResourceManager.GetString("TITLE_25027", resourceCulture);
            }
        }
        
        internal static string TITLE_25028 {
            get {
                return ResourceManager.GetString("TITLE_25028", resourceCulture);
            }
        }
        
        internal static string TITLE_25029 {
            get {
                return ResourceManager.GetString("TITLE_25029", resourceCulture);
            }
        }
        
        internal static string TITLE_25030 {
            get {
                return ResourceManager.GetString("TITLE_25030", resourceCulture);
            }
        }
        
        internal static string TITLE_25031 {
            get {
                return ResourceManager.GetString("TITLE_25031", resourceCulture);
            }
        }
        
        internal static string TITLE_25032 {
            get {
                return ResourceManager.GetString("TITLE_25032", resourceCulture);
            }
        }
        
        internal static string TITLE_25034 {
            get {
                return ResourceManager.GetString("TITLE_25034", resourceCulture);
            }
        }
        
        internal static string TITLE_26 {
            get {
                return ResourceManager.GetString("TITLE_26", resourceCulture);
            }
        }
        
        internal static string TITLE_26001 {
            get {
                return ResourceManager.GetString("TITLE_26001", resourceCulture);
            }
        }
        
        internal static string TITLE_26002 {
            get {
                return ResourceManager.GetString("TITLE_26002", resourceCulture);
            }
        }
        
        internal static string TITLE_26003 {
            get {
                return ResourceManager.GetString("TITLE_26003", resourceCulture);
            }
        }
        
        internal static string TITLE_26004 {
            get {
                return ResourceManager.GetString("TITLE_26004", resourceCulture);
            }
        }
        
        internal static string TITLE_26005 {
            get {
                return ResourceManager.GetString("TITLE_26005", resourceCulture);
            }
        }
        
        internal static string TITLE_26006 {
            get {
                return ResourceManager.GetString("TITLE_26006", resourceCulture);
            }
        }
        
        internal static string TITLE_27 {
            get {
                return ResourceManager.GetString("TITLE_27", resourceCulture);
            }
        }
        
        internal static string TITLE_28 {
            get {
                return ResourceManager.GetString("TITLE_28", resourceCulture);
            }
        }
        
        internal static string TITLE_29 {
            get {
                return ResourceManager.GetString("TITLE_29", resourceCulture);
            }
        }
        
        internal static string TITLE_3 {
            get {
                return ResourceManager.GetString("TITLE_3", resourceCulture);
            }
        }
        
        internal static string TITLE_30 {
            get {
                return ResourceManager.GetString("TITLE_30", resourceCulture);
            }
        }
        
        internal static string TITLE_31 {
            get {
                return ResourceManager.GetString("TITLE_31", resourceCulture);
            }
        }
        
        internal static string TITLE_32 {
            get {
                return ResourceManager.GetString("TITLE_32", resourceCulture);
            }
        }
        
        internal static string TITLE_33 {
            get {
                return ResourceManager.GetString("TITLE_33", resourceCulture);
            }
        }
        
        internal static string TITLE_34 {
            get {
                return ResourceManager.GetString("TITLE_34", resourceCulture);
            }
        }
        
        internal static string TITLE_35 {
            get {
                return ResourceManager.GetString("TITLE_35", resourceCulture);
            }
        }
        
        internal static string TITLE_36 {
            get {
                return ResourceManager.GetString("TITLE_36", resourceCulture);
            }
        }
        
        internal static string TITLE_37 {
            get {
                return ResourceManager.GetString("TITLE_37", resourceCulture);
            }
        }
        
        internal static string TITLE_38 {
            get {
                return ResourceManager.GetString("TITLE_38", resourceCulture);
            }
        }
        
        internal static string TITLE_39 {
            get {
                return ResourceManager.GetString("TITLE_39", resourceCulture);
            }
        }
        
        internal static string TITLE_4 {
            get {
                return ResourceManager.GetString("TITLE_4", resourceCulture);
            }
        }
        
        internal static string TITLE_40 {
            get {
                return ResourceManager.GetString("TITLE_40", resourceCulture);
            }
        }
        
        internal static string TITLE_4001 {
            get {
                return ResourceManager.GetString("TITLE_4001", resourceCulture);
            }
        }
        
        internal static string TITLE_4002 {
            get {
                return ResourceManager.GetString("TITLE_4002", resourceCulture);
            }
        }
        
        internal static string TITLE_4003 {
            get {
                return ResourceManager.GetString("TITLE_4003", resourceCulture);
            }
        }
        
        internal static string TITLE_4004 {
            get {
                return ResourceManager.GetString("TITLE_4004", resourceCulture);
            }
        }
        
        internal static string TITLE_4005 {
            get {
                return ResourceManager.GetString("TITLE_4005", resourceCulture);
            }
        }
        
        internal static string TITLE_4006 {
            get {
                return ResourceManager.GetString("TITLE_4006", resourceCulture);
            }
        }
        
        internal static string TITLE_4007 {
            get {
                return ResourceManager.GetString("TITLE_4007", resourceCulture);
            }
        }
        
        internal static string TITLE_4008 {
            get {
                return ResourceManager.GetString("TITLE_4008", resourceCulture);
            }
        }
        
        internal static string TITLE_4009 {
            get {
                return ResourceManager.GetString("TITLE_4009", resourceCulture);
            }
        }
        
        internal static string TITLE_4010 {
            get {
                return ResourceManager.GetString("TITLE_4010", resourceCulture);
            }
        }
        
        internal static string TITLE_4011 {
            get {
                return ResourceManager.GetString("TITLE_4011", resourceCulture);
            }
        }
        
        internal static string TITLE_4012 {
            get {
                return ResourceManager.GetString("TITLE_4012", resourceCulture);
            }
        }
        
        internal static string TITLE_4013 {
            get {
                return ResourceManager.GetString("TITLE_4013", resourceCulture);
            }
        }
        
        internal static string TITLE_4021 {
            get {
                return ResourceManager.GetString("TITLE_4021", resourceCulture);
            }
        }
        
        internal static string TITLE_4022 {
            get {
                return ResourceManager.GetString("TITLE_4022", resourceCulture);
            }
        }
        
        internal static string TITLE_4023 {
            get {
                return ResourceManager.GetString("TITLE_4023", resourceCulture);
            }
        }
        
        internal static string TITLE_4024 {
            get {
                return ResourceManager.GetString("TITLE_4024", resourceCulture);
            }
        }
        
        internal static string TITLE_4025 {
            get {
                return ResourceManager.GetString("TITLE_4025", resourceCulture);
            }
        }
        
        internal static string TITLE_4026 {
            get {
                return ResourceManager.GetString("TITLE_4026", resourceCulture);
            }
        }
        
        internal static string TITLE_4027 {
            get {
                return ResourceManager.GetString("TITLE_4027", resourceCulture);
            }
        }
        
        internal static string TITLE_4028 {
            get {
                return ResourceManager.GetString("TITLE_4028", resourceCulture);
            }
        }
        
        internal static string TITLE_4029 {
            get {
                return ResourceManager.GetString("TITLE_4029", resourceCulture);
            }
        }
        
        internal static string TITLE_4030 {
            get {
                return ResourceManager.GetString("TITLE_4030", resourceCulture);
            }
        }
        
        internal static string TITLE_4031 {
            get {
                return ResourceManager.GetString("TITLE_4031", resourceCulture);
            }
        }
        
        internal static string TITLE_4032 {
            get {
                return ResourceManager.GetString("TITLE_4032", resourceCulture);
            }
        }
        
        internal static string TITLE_4033 {
            get {
                return ResourceManager.GetString("TITLE_4033", resourceCulture);
            }
        }
        
        internal static string TITLE_4034 {
            get {
                return ResourceManager.GetString("TITLE_4034", resourceCulture);
            }
        }
        
        internal static string TITLE_4035 {
            get {
                return ResourceManager.GetString("TITLE_4035", resourceCulture);
            }
        }
        
        internal static string TITLE_4036 {
            get {
                return ResourceManager.GetString("TITLE_4036", resourceCulture);
            }
        }
        
        internal static string TITLE_4037 {
            get {
                return ResourceManager.GetString("TITLE_4037", resourceCulture);
            }
        }
        
        internal static string TITLE_4038 {
            get {
                return ResourceManager.GetString("TITLE_4038", resourceCulture);
            }
        }
        
        internal static string TITLE_4045 {
            get {
                return ResourceManager.GetString("TITLE_4045", resourceCulture);
            }
        }
        
        internal static string TITLE_4101 {
            get {
                return ResourceManager.GetString("TITLE_4101", resourceCulture);
            }
        }
        
        internal static string TITLE_4102 {
            get {
                return ResourceManager.GetString("TITLE_4102", resourceCulture);
            }
        }
        
        internal static string TITLE_4103 {
            get {
                return ResourceManager.GetString("TITLE_4103", resourceCulture);
            }
        }
        
        internal static string TITLE_4104 {
            get {
                return ResourceManager.GetString("TITLE_4104", resourceCulture);
            }
        }
        
        internal static string TITLE_4105 {
            get {
                return ResourceManager.GetString("TITLE_4105", resourceCulture);
            }
        }
        
        internal static string TITLE_4106 {
            get {
                return ResourceManager.GetString("TITLE_4106", resourceCulture);
            }
        }
        
        internal static string TITLE_4107 {
            get {
                return ResourceManager.GetString("TITLE_4107", resourceCulture);
            }
        }
        
        internal static string TITLE_4108 {
            get {
                return ResourceManager.GetString("TITLE_4108", resourceCulture);
            }
        }
        
        internal static string TITLE_4109 {
            get {
                return ResourceManager.GetString("TITLE_4109", resourceCulture);
            }
        }
        
        internal static string TITLE_4110 {
            get {
                return ResourceManager.GetString("TITLE_4110", resourceCulture);
            }
        }
        
        internal static string TITLE_4111 {
            get {
                return ResourceManager.GetString("TITLE_4111", resourceCulture);
            }
        }
        
        internal static string TITLE_4112 {
            get {
                return ResourceManager.GetString("TITLE_4112", resourceCulture);
            }
        }
        
        internal static string TITLE_4113 {
            get {
                return ResourceManager.GetString("TITLE_4113", resourceCulture);
            }
        }
        
        internal static string TITLE_4114 {
            get {
                return ResourceManager.GetString("TITLE_4114", resourceCulture);
            }
        }
        
        internal static string TITLE_4115 {
            get {
                return ResourceManager.GetString("TITLE_4115", resourceCulture);
            }
        }
        
        internal static string TITLE_4116 {
            get {
                return ResourceManager.GetString("TITLE_4116", resourceCulture);
            }
        }
        
        internal static string TITLE_4117 {
            get {
                return ResourceManager.GetString("TITLE_4117", resourceCulture);
            }
        }
        
        internal static string TITLE_4118 {
            get {
                return ResourceManager.GetString("TITLE_4118", resourceCulture);
            }
        }
        
        internal static string TITLE_4119 {
            get {
                return ResourceManager.GetString("TITLE_4119", resourceCulture);
            }
        }
        
        internal static string TITLE_4120 {
            get {
                return ResourceManager.GetString("TITLE_4120", resourceCulture);
            }
        }
        
        internal static string TITLE_4121 {
            get {
                return ResourceManager.GetString("TITLE_4121", resourceCulture);
            }
        }
        
        internal static string TITLE_4122 {
            get {
                return ResourceManager.GetString("TITLE_4122", resourceCulture);
            }
        }
        
        internal static string TITLE_4123 {
            get {
                return ResourceManager.GetString("TITLE_4123", resourceCulture);
            }
        }
        
        internal static string TITLE_4124 {
            get {
                return ResourceManager.GetString("TITLE_4124", resourceCulture);
            }
        }
        
        internal static string TITLE_4125 {
            get {
                return ResourceManager.GetString("TITLE_4125", resourceCulture);
            }
        }
        
        internal static string TITLE_4126 {
            get {
                return ResourceManager.GetString("TITLE_4126", resourceCulture);
            }
        }
        
        internal static string TITLE_4127 {
            get {
                return ResourceManager.GetString("TITLE_4127", resourceCulture);
            }
        }
        
        internal static string TITLE_4128 {
            get {
                return ResourceManager.GetString("TITLE_4128", resourceCulture);
            }
        }
        
        internal static string TITLE_4129 {
            get {
                return ResourceManager.GetString("TITLE_4129", resourceCulture);
            }
        }
        
        internal static string TITLE_4130 {
            get {
                return ResourceManager.GetString("TITLE_4130", resourceCulture);
            }
        }
        
        internal static string TITLE_4131 {
            get {
                return ResourceManager.GetString("TITLE_4131", resourceCulture);
            }
        }
        
        internal static string TITLE_4132 {
            get {
                return ResourceManager.GetString("TITLE_4132", resourceCulture);
            }
        }
        
        internal static string TITLE_4133 {
            get {
                return ResourceManager.GetString("TITLE_4133", resourceCulture);
            }
        }
        
        internal static string TITLE_4134 {
            get {
                return ResourceManager.GetString("TITLE_4134", resourceCulture);
            }
        }
        
        internal static string TITLE_4135 {
            get {
                return ResourceManager.GetString("TITLE_4135", resourceCulture);
            }
        }
        
        internal static string TITLE_4136 {
            get {
                return ResourceManager.GetString("TITLE_4136", resourceCulture);
            }
        }
        
        internal static string TITLE_4137 {
            get {
                return ResourceManager.GetString("TITLE_4137", resourceCulture);
            }
        }
        
        internal static string TITLE_4138 {
            get {
                return ResourceManager.GetString("TITLE_4138", resourceCulture);
            }
        }
        
        internal static string TITLE_4139 {
            get {
                return ResourceManager.GetString("TITLE_4139", resourceCulture);
            }
        }
        
        internal static string TITLE_4140 {
            get {
                return ResourceManager.GetString("TITLE_4140", resourceCulture);
            }
        }
        
        internal static string TITLE_4141 {
            get {
                return ResourceManager.GetString("TITLE_4141", resourceCulture);
            }
        }
        
        internal static string TITLE_4142 {
            get {
                return ResourceManager.GetString("TITLE_4142", resourceCulture);
            }
        }
        
        internal static string TITLE_4143 {
            get {
                return ResourceManager.GetString("TITLE_4143", resourceCulture);
            }
        }
        
        internal static string TITLE_4144 {
            get {
                return ResourceManager.GetString("TITLE_4144", resourceCulture);
            }
        }
        
        internal static string TITLE_4149 {
            get {
                return ResourceManager.GetString("TITLE_4149", resourceCulture);
            }
        }
        
        internal static string TITLE_4150 {
            get {
                return ResourceManager.GetString("TITLE_4150", resourceCulture);
            }
        }
        
        internal static string TITLE_4151 {
            get {
                return ResourceManager.GetString("TITLE_4151", resourceCulture);
            }
        }
        
        internal static string TITLE_4152 {
            get {
                return ResourceManager.GetString("TITLE_4152", resourceCulture);
            }
        }
        
        internal static string TITLE_4201 {
            get {
                return ResourceManager.GetString("TITLE_4201", resourceCulture);
            }
        }
        
        internal static string TITLE_4202 {
            get {
                return ResourceManager.GetString("TITLE_4202", resourceCulture);
            }
        }
        
        internal static string TITLE_4203 {
            get {
                return ResourceManager.GetString("TITLE_4203", resourceCulture);
            }
        }
        
        internal static string TITLE_4204 {
            get {
                return ResourceManager.GetString("TITLE_4204", resourceCulture);
            }
        }
        
        internal static string TITLE_4205 {
            get {
                return ResourceManager.GetString("TITLE_4205", resourceCulture);
            }
        }
        
        internal static string TITLE_4206 {
            get {
                return ResourceManager.GetString("TITLE_4206", resourceCulture);
            }
        }
        
        internal static string TITLE_4207 {
            get {
                return ResourceManager.GetString("TITLE_4207", resourceCulture);
            }
        }
        
        internal static string TITLE_4208 {
            get {
                return ResourceManager.GetString("TITLE_4208", resourceCulture);
            }
        }
        
        internal static string TITLE_4209 {
            get {
                return ResourceManager.GetString("TITLE_4209", resourceCulture);
            }
        }
        
        internal static string TITLE_4210 {
            get {
                return ResourceManager.GetString("TITLE_4210", resourceCulture);
            }
        }
        
        internal static string TITLE_4211 {
            get {
                return ResourceManager.GetString("TITLE_4211", resourceCulture);
            }
        }
        
        internal static string TITLE_4212 {
            get {
                return ResourceManager.GetString("TITLE_4212", resourceCulture);
            }
        }
        
        internal static string TITLE_4213 {
            get {
                return ResourceManager.GetString("TITLE_4213", resourceCulture);
            }
        }
        
        internal static string TITLE_4301 {
            get {
                return ResourceManager.GetString("TITLE_4301", resourceCulture);
            }
        }
        
        internal static string TITLE_4302 {
            get {
                return ResourceManager.GetString("TITLE_4302", resourceCulture);
            }
        }
        
        internal static string TITLE_4303 {
            get {
                return ResourceManager.GetString("TITLE_4303", resourceCulture);
            }
        }
        
        internal static string TITLE_4304 {
            get {
                return ResourceManager.GetString("TITLE_4304", resourceCulture);
            }
        }
        
        internal static string TITLE_4305 {
            get {
                return ResourceManager.GetString("TITLE_4305", resourceCulture);
            }
        }
        
        internal static string TITLE_5 {
            get {
                return ResourceManager.GetString("TITLE_5", resourceCulture);
            }
        }
        
        internal static string TITLE_5001 {
            get {
                return ResourceManager.GetString("TITLE_5001", resourceCulture);
            }
        }
        
        internal static string TITLE_5002 {
            get {
                return ResourceManager.GetString("TITLE_5002", resourceCulture);
            }
        }
        
        internal static string TITLE_5003 {
            get {
                return ResourceManager.GetString("TITLE_5003", resourceCulture);
            }
        }
        
        internal static string TITLE_5004 {
            get {
                return ResourceManager.GetString("TITLE_5004", resourceCulture);
            }
        }
        
        internal static string TITLE_5005 {
            get {
                return ResourceManager.GetString("TITLE_5005", resourceCulture);
            }
        }
        
        internal static string TITLE_5006 {
            get {
                return ResourceManager.GetString("TITLE_5006", resourceCulture);
            }
        }
        
        internal static string TITLE_5007 {
            get {
                return ResourceManager.GetString("TITLE_5007", resourceCulture);
            }
        }
        
        internal static string TITLE_5008 {
            get {
                return ResourceManager.GetString("TITLE_5008", resourceCulture);
            }
        }
        
        internal static string TITLE_5009 {
            get {
                return ResourceManager.GetString("TITLE_5009", resourceCulture);
            }
        }
        
        internal static string TITLE_5010 {
            get {
                return ResourceManager.GetString("TITLE_5010", resourceCulture);
            }
        }
        
        internal static string TITLE_5011 {
            get {
                return ResourceManager.GetString("TITLE_5011", resourceCulture);
            }
        }
        
        internal static string TITLE_5012 {
            get {
                return ResourceManager.GetString("TITLE_5012", resourceCulture);
            }
        }
        
        internal static string TITLE_5013 {
            get {
                return ResourceManager.GetString("TITLE_5013", resourceCulture);
            }
        }
        
        internal static string TITLE_5014 {
            get {
                return ResourceManager.GetString("TITLE_5014", resourceCulture);
            }
        }
        
        internal static string TITLE_5015 {
            get {
                return ResourceManager.GetString("TITLE_5015", resourceCulture);
            }
        }
        
        internal static string TITLE_5016 {
            get {
                return ResourceManager.GetString("TITLE_5016", resourceCulture);
            }
        }
        
        internal static string TITLE_5017 {
            get {
                return ResourceManager.GetString("TITLE_5017", resourceCulture);
            }
        }
        
        internal static string TITLE_5018 {
            get {
                return ResourceManager.GetString("TITLE_5018", resourceCulture);
            }
        }
        
        internal static string TITLE_5019 {
            get {
                return ResourceManager.GetString("TITLE_5019", resourceCulture);
            }
        }
        
        internal static string TITLE_5020 {
            get {
                return ResourceManager.GetString("TITLE_5020", resourceCulture);
            }
        }
        
        internal static string TITLE_5021 {
            get {
                return ResourceManager.GetString("TITLE_5021", resourceCulture);
            }
        }
        
        internal static string TITLE_5022 {
            get {
                return ResourceManager.GetString("TITLE_5022", resourceCulture);
            }
        }
        
        internal static string TITLE_5023 {
            get {
                return ResourceManager.GetString("TITLE_5023", resourceCulture);
            }
        }
        
        internal static string TITLE_5024 {
            get {
                return ResourceManager.GetString("TITLE_5024", resourceCulture);
            }
        }
        
        internal static string TITLE_5025 {
            get {
                return ResourceManager.GetString("TITLE_5025", resourceCulture);
            }
        }
        
        internal static string TITLE_5026 {
            get {
                return ResourceManager.GetString("TITLE_5026", resourceCulture);
            }
        }
        
        internal static string TITLE_5027 {
            get {
                return ResourceManager.GetString("TITLE_5027", resourceCulture);
            }
        }
        
        internal static string TITLE_5028 {
            get {
                return ResourceManager.GetString("TITLE_5028", resourceCulture);
            }
        }
        
        internal static string TITLE_5029 {
            get {
                return ResourceManager.GetString("TITLE_5029", resourceCulture);
            }
        }
        
        internal static string TITLE_5030 {
            get {
                return ResourceManager.GetString("TITLE_5030", resourceCulture);
            }
        }
        
        internal static string TITLE_5031 {
            get {
                return ResourceManager.GetString("TITLE_5031", resourceCulture);
            }
        }
        
        internal static string TITLE_5032 {
            get {
                return ResourceManager.GetString("TITLE_5032", resourceCulture);
            }
        }
        
        internal static string TITLE_5033 {
            get {
                return ResourceManager.GetString("TITLE_5033", resourceCulture);
            }
        }
        
        internal static string TITLE_5034 {
            get {
                return ResourceManager.GetString("TITLE_5034", resourceCulture);
            }
        }
        
        internal static string TITLE_5035 {
            get {
                return ResourceManager.GetString("TITLE_5035", resourceCulture);
            }
        }
        
        internal static string TITLE_5036 {
            get {
                return ResourceManager.GetString("TITLE_5036", resourceCulture);
            }
        }
        
        internal static string TITLE_5037 {
            get {
                return ResourceManager.GetString("TITLE_5037", resourceCulture);
            }
        }
        
        internal static string TITLE_5038 {
            get {
                return ResourceManager.GetString("TITLE_5038", resourceCulture);
            }
        }
        
        internal static string TITLE_5039 {
            get {
                return ResourceManager.GetString("TITLE_5039", resourceCulture);
            }
        }
        
        internal static string TITLE_5040 {
            get {
                return ResourceManager.GetString("TITLE_5040", resourceCulture);
            }
        }
        
        internal static string TITLE_5041 {
            get {
                return ResourceManager.GetString("TITLE_5041", resourceCulture);
            }
        }
        
        internal static string TITLE_5042 {
            get {
                return ResourceManager.GetString("TITLE_5042", resourceCulture);
            }
        }
        
        internal static string TITLE_5043 {
            get {
                return ResourceManager.GetString("TITLE_5043", resourceCulture);
            }
        }
        
        internal static string TITLE_5044 {
            get {
                return ResourceManager.GetString("TITLE_5044", resourceCulture);
            }
        }
        
        internal static string TITLE_5045 {
            get {
                return ResourceManager.GetString("TITLE_5045", resourceCulture);
            }
        }
        
        internal static string TITLE_5046 {
            get {
                return ResourceManager.GetString("TITLE_5046", resourceCulture);
            }
        }
        
        internal static string TITLE_5047 {
            get {
                return ResourceManager.GetString("TITLE_5047", resourceCulture);
            }
        }
        
        internal static string TITLE_5048 {
            get {
                return ResourceManager.GetString("TITLE_5048", resourceCulture);
            }
        }
        
        internal static string TITLE_5049 {
            get {
                return ResourceManager.GetString("TITLE_5049", resourceCulture);
            }
        }
        
        internal static string TITLE_5050 {
            get {
                return ResourceManager.GetString("TITLE_5050", resourceCulture);
            }
        }
        
        internal static string TITLE_5051 {
            get {
                return ResourceManager.GetString("TITLE_5051", resourceCulture);
            }
        }
        
        internal static string TITLE_5052 {
            get {
                return ResourceManager.GetString("TITLE_5052", resourceCulture);
            }
        }
        
        internal static string TITLE_5053 {
            get {
                return ResourceManager.GetString("TITLE_5053", resourceCulture);
            }
        }
        
        internal static string TITLE_5054 {
            get {
                return ResourceManager.GetString("TITLE_5054", resourceCulture);
            }
        }
        
        internal static string TITLE_5055 {
            get {
                return ResourceManager.GetString("TITLE_5055", resourceCulture);
            }
        }
        
        internal static string TITLE_5056 {
            get {
                return ResourceManager.GetString("TITLE_5056", resourceCulture);
            }
        }
        
        internal static string TITLE_5057 {
            get {
                return ResourceManager.GetString("TITLE_5057", resourceCulture);
            }
        }
        
        internal static string TITLE_5058 {
            get {
                return ResourceManager.GetString("TITLE_5058", resourceCulture);
            }
        }
        
        internal static string TITLE_5059 {
            get {
                return ResourceManager.GetString("TITLE_5059", resourceCulture);
            }
        }
        
        internal static string TITLE_5060 {
            get {
                return ResourceManager.GetString("TITLE_5060", resourceCulture);
            }
        }
        
        internal static string TITLE_5061 {
            get {
                return ResourceManager.GetString("TITLE_5061", resourceCulture);
            }
        }
        
        internal static string TITLE_5062 {
            get {
                return ResourceManager.GetString("TITLE_5062", resourceCulture);
            }
        }
        
        internal static string TITLE_5063 {
            get {
                return ResourceManager.GetString("TITLE_5063", resourceCulture);
            }
        }
        
        internal static string TITLE_5064 {
            get {
                return ResourceManager.GetString("TITLE_5064", resourceCulture);
            }
        }
        
        internal static string TITLE_5065 {
            get {
                return ResourceManager.GetString("TITLE_5065", resourceCulture);
            }
        }
        
        internal static string TITLE_5066 {
            get {
                return ResourceManager.GetString("TITLE_5066", resourceCulture);
            }
        }
        
        internal static string TITLE_5067 {
            get {
                return ResourceManager.GetString("TITLE_5067", resourceCulture);
            }
        }
        
        internal static string TITLE_5068 {
            get {
                return ResourceManager.GetString("TITLE_5068", resourceCulture);
            }
        }
        
        internal static string TITLE_5069 {
            get {
                return ResourceManager.GetString("TITLE_5069", resourceCulture);
            }
        }
        
        internal static string TITLE_5070 {
            get {
                return ResourceManager.GetString("TITLE_5070", resourceCulture);
            }
        }
        
        internal static string TITLE_5071 {
            get {
                return ResourceManager.GetString("TITLE_5071", resourceCulture);
            }
        }
        
        internal static string TITLE_5072 {
            get {
                return ResourceManager.GetString("TITLE_5072", resourceCulture);
            }
        }
        
        internal static string TITLE_5073 {
            get {
                return ResourceManager.GetString("TITLE_5073", resourceCulture);
            }
        }
        
        internal static string TITLE_5074 {
            get {
                return ResourceManager.GetString("TITLE_5074", resourceCulture);
            }
        }
        
        internal static string TITLE_5075 {
            get {
                return ResourceManager.GetString("TITLE_5075", resourceCulture);
            }
        }
        
        internal static string TITLE_5076 {
            get {
                return ResourceManager.GetString("TITLE_5076", resourceCulture);
            }
        }
        
        internal static string TITLE_5077 {
            get {
                return ResourceManager.GetString("TITLE_5077", resourceCulture);
            }
        }
        
        internal static string TITLE_5078 {
            get {
                return ResourceManager.GetString("TITLE_5078", resourceCulture);
            }
        }
        
        internal static string TITLE_5079 {
            get {
                return ResourceManager.GetString("TITLE_5079", resourceCulture);
            }
        }
        
        internal static string TITLE_5080 {
            get {
                return ResourceManager.GetString("TITLE_5080", resourceCulture);
            }
        }
        
        internal static string TITLE_5081 {
            get {
                return ResourceManager.GetString("TITLE_5081", resourceCulture);
            }
        }
        
        internal static string TITLE_5082 {
            get {
                return ResourceManager.GetString("TITLE_5082", resourceCulture);
            }
        }
        
        internal static string TITLE_5083 {
            get {
                return ResourceManager.GetString("TITLE_5083", resourceCulture);
            }
        }
        
        internal static string TITLE_5084 {
            get {
                return ResourceManager.GetString("TITLE_5084", resourceCulture);
            }
        }
        
        internal static string TITLE_5085 {
            get {
                return ResourceManager.GetString("TITLE_5085", resourceCulture);
            }
        }
        
        internal static string TITLE_5086 {
            get {
                return ResourceManager.GetString("TITLE_5086", resourceCulture);
            }
        }
        
        internal static string TITLE_51 {
            get {
                return ResourceManager.GetString("TITLE_51", resourceCulture);
            }
        }
        
        internal static string TITLE_5101 {
            get {
                return ResourceManager.GetString("TITLE_5101", resourceCulture);
            }
        }
        
        internal static string TITLE_5102 {
            get {
                return ResourceManager.GetString("TITLE_5102", resourceCulture);
            }
        }
        
        internal static string TITLE_5103 {
            get {
                return ResourceManager.GetString("TITLE_5103", resourceCulture);
            }
        }
        
        internal static string TITLE_5104 {
            get {
                return ResourceManager.GetString("TITLE_5104", resourceCulture);
            }
        }
        
        internal static string TITLE_5105 {
            get {
                return ResourceManager.GetString("TITLE_5105", resourceCulture);
            }
        }
        
        internal static string TITLE_5106 {
            get {
                return ResourceManager.GetString("TITLE_5106", resourceCulture);
            }
        }
        
        internal static string TITLE_5107 {
            get {
                return ResourceManager.GetString("TITLE_5107", resourceCulture);
            }
        }
        
        internal static string TITLE_5108 {
            get {
                return ResourceManager.GetString("TITLE_5108", resourceCulture);
            }
        }
        
        internal static string TITLE_5109 {
            get {
                return ResourceManager.GetString("TITLE_5109", resourceCulture);
            }
        }
        
        internal static string TITLE_5110 {
            get {
                return ResourceManager.GetString("TITLE_5110", resourceCulture);
            }
        }
        
        internal static string TITLE_5111 {
            get {
                return ResourceManager.GetString("TITLE_5111", resourceCulture);
            }
        }
        
        internal static string TITLE_5112 {
            get {
                return ResourceManager.GetString("TITLE_5112", resourceCulture);
            }
        }
        
        internal static string TITLE_52 {
            get {
                return ResourceManager.GetString("TITLE_52", resourceCulture);
            }
        }
        
        internal static string TITLE_53 {
            get {
                return ResourceManager.GetString("TITLE_53", resourceCulture);
            }
        }
        
        internal static string TITLE_54 {
            get {
                return ResourceManager.GetString("TITLE_54", resourceCulture);
            }
        }
        
        internal static string TITLE_55 {
            get {
                return ResourceManager.GetString("TITLE_55", resourceCulture);
            }
        }
        
        internal static string TITLE_56 {
            get {
                return ResourceManager.GetString("TITLE_56", resourceCulture);
            }
        }
        
        internal static string TITLE_57 {
            get {
                return ResourceManager.GetString("TITLE_57", resourceCulture);
            }
        }
        
        internal static string TITLE_58 {
            get {
                return ResourceManager.GetString("TITLE_58", resourceCulture);
            }
        }
        
        internal static string TITLE_59 {
            get {
                return ResourceManager.GetString("TITLE_59", resourceCulture);
            }
        }
        
        internal static string TITLE_6 {
            get {
                return ResourceManager.GetString("TITLE_6", resourceCulture);
            }
        }
        
        internal static string TITLE_60 {
            get {
                return ResourceManager.GetString("TITLE_60", resourceCulture);
            }
        }
        
        internal static string TITLE_6001 {
            get {
                return ResourceManager.GetString("TITLE_6001", resourceCulture);
            }
        }
        
        internal static string TITLE_6002 {
            get {
                return ResourceManager.GetString("TITLE_6002", resourceCulture);
            }
        }
        
        internal static string TITLE_6003 {
            get {
                return ResourceManager.GetString("TITLE_6003", resourceCulture);
            }
        }
        
        internal static string TITLE_6004 {
            get {
                return ResourceManager.GetString("TITLE_6004", resourceCulture);
            }
        }
        
        internal static string TITLE_6005 {
            get {
                return ResourceManager.GetString("TITLE_6005", resourceCulture);
            }
        }
        
        internal static string TITLE_6006 {
            get {
                return ResourceManager.GetString("TITLE_6006", resourceCulture);
            }
        }
        
        internal static string TITLE_6007 {
            get {
                return ResourceManager.GetString("TITLE_6007", resourceCulture);
            }
        }
        
        internal static string TITLE_6008 {
            get {
                return ResourceManager.GetString("TITLE_6008", resourceCulture);
            }
        }
        
        internal static string TITLE_6009 {
            get {
                return ResourceManager.GetString("TITLE_6009", resourceCulture);
            }
        }
        
        internal static string TITLE_6010 {
            get {
                return ResourceManager.GetString("TITLE_6010", resourceCulture);
            }
        }
        
        internal static string TITLE_6011 {
            get {
                return ResourceManager.GetString("TITLE_6011", resourceCulture);
            }
        }
        
        internal static string TITLE_6012 {
            get {
                return ResourceManager.GetString("TITLE_6012", resourceCulture);
            }
        }
        
        internal static string TITLE_6013 {
            get {
                return ResourceManager.GetString("TITLE_6013", resourceCulture);
            }
        }
        
        internal static string TITLE_6014 {
            get {
                return ResourceManager.GetString("TITLE_6014", resourceCulture);
            }
        }
        
        internal static string TITLE_6015 {
            get {
                return ResourceManager.GetString("TITLE_6015", resourceCulture);
            }
        }
        
        internal static string TITLE_6016 {
            get {
                return ResourceManager.GetString("TITLE_6016", resourceCulture);
            }
        }
        
        internal static string TITLE_6017 {
            get {
                return ResourceManager.GetString("TITLE_6017", resourceCulture);
            }
        }
        
        internal static string TITLE_6018 {
            get {
                return ResourceManager.GetString("TITLE_6018", resourceCulture);
            }
        }
        
        internal static string TITLE_6019 {
            get {
                return ResourceManager.GetString("TITLE_6019", resourceCulture);
            }
        }
        
        internal static string TITLE_6020 {
            get {
                return ResourceManager.GetString("TITLE_6020", resourceCulture);
            }
        }
        
        internal static string TITLE_6021 {
            get {
                return ResourceManager.GetString("TITLE_6021", resourceCulture);
            }
        }
        
        internal static string TITLE_6022 {
            get {
                return ResourceManager.GetString("TITLE_6022", resourceCulture);
            }
        }
        
        internal static string TITLE_6023 {
            get {
                return ResourceManager.GetString("TITLE_6023", resourceCulture);
            }
        }
        
        internal static string TITLE_6024 {
            get {
                return ResourceManager.GetString("TITLE_6024", resourceCulture);
            }
        }
        
        internal static string TITLE_6025 {
            get {
                return ResourceManager.GetString("TITLE_6025", resourceCulture);
            }
        }
        
        internal static string TITLE_6026 {
            get {
                return ResourceManager.GetString("TITLE_6026", resourceCulture);
            }
        }
        
        internal static string TITLE_6027 {
            get {
                return ResourceManager.GetString("TITLE_6027", resourceCulture);
            }
        }
        
        internal static string TITLE_6028 {
            get {
                return ResourceManager.GetString("TITLE_6028", resourceCulture);
            }
        }
        
        internal static string TITLE_6029 {
            get {
                return ResourceManager.GetString("TITLE_6029", resourceCulture);
            }
        }
        
        internal static string TITLE_6030 {
            get {
                return ResourceManager.GetString("TITLE_6030", resourceCulture);
            }
        }
        
        internal static string TITLE_6031 {
            get {
                return ResourceManager.GetString("TITLE_6031", resourceCulture);
            }
        }
        
        internal static string TITLE_6032 {
            get {
                return ResourceManager.GetString("TITLE_6032", resourceCulture);
            }
        }
        
        internal static string TITLE_6033 {
            get {
                return ResourceManager.GetString("TITLE_6033", resourceCulture);
            }
        }
        
        internal static string TITLE_6034 {
            get {
                return ResourceManager.GetString("TITLE_6034", resourceCulture);
            }
        }
        
        internal static string TITLE_6035 {
            get {
                return ResourceManager.GetString("TITLE_6035", resourceCulture);
            }
        }
        
        internal static string TITLE_61 {
            get {
                return ResourceManager.GetString("TITLE_61", resourceCulture);
            }
        }
        
        internal static string TITLE_62 {
            get {
                return ResourceManager.GetString("TITLE_62", resourceCulture);
            }
        }
        
        internal static string TITLE_63 {
            get {
                return ResourceManager.GetString("TITLE_63", resourceCulture);
            }
        }
        
        internal static string TITLE_64 {
            get {
                return ResourceManager.GetString("TITLE_64", resourceCulture);
            }
        }
        
        internal static string TITLE_65 {
            get {
                return ResourceManager.GetString("TITLE_65", resourceCulture);
            }
        }
        
        internal static string TITLE_66 {
            get {
                return ResourceManager.GetString("TITLE_66", resourceCulture);
            }
        }
        
        internal static string TITLE_67 {
            get {
                return ResourceManager.GetString("TITLE_67", resourceCulture);
            }
        }
        
        internal static string TITLE_68 {
            get {
                return ResourceManager.GetString("TITLE_68", resourceCulture);
            }
        }
        
        internal static string TITLE_69 {
            get {
                return ResourceManager.GetString("TITLE_69", resourceCulture);
            }
        }
        
        internal static string TITLE_7 {
            get {
                return ResourceManager.GetString("TITLE_7", resourceCulture);
            }
        }
        
        internal static string TITLE_70 {
            get {
                return ResourceManager.GetString("TITLE_70", resourceCulture);
            }
        }
        
        internal static string TITLE_71 {
            get {
                return ResourceManager.GetString("TITLE_71", resourceCulture);
            }
        }
        
        internal static string TITLE_72 {
            get {
                return ResourceManager.GetString("TITLE_72", resourceCulture);
            }
        }
        
        internal static string TITLE_73 {
            get {
                return ResourceManager.GetString("TITLE_73", resourceCulture);
            }
        }
        
        internal static string TITLE_74 {
            get {
                return ResourceManager.GetString("TITLE_74", resourceCulture);
            }
        }
        
        internal static string TITLE_75 {
            get {
                return ResourceManager.GetString("TITLE_75", resourceCulture);
            }
        }
        
        internal static string TITLE_76 {
            get {
                return ResourceManager.GetString("TITLE_76", resourceCulture);
            }
        }
        
        internal static string TITLE_77 {
            get {
                return ResourceManager.GetString("TITLE_77", resourceCulture);
            }
        }
        
        internal static string TITLE_78 {
            get {
                return ResourceManager.GetString("TITLE_78", resourceCulture);
            }
        }
        
        internal static string TITLE_79 {
            get {
                return ResourceManager.GetString("TITLE_79", resourceCulture);
            }
        }
        
        internal static string TITLE_8 {
            get {
                return ResourceManager.GetString("TITLE_8", resourceCulture);
            }
        }
        
        internal static string TITLE_80 {
            get {
                return ResourceManager.GetString("TITLE_80", resourceCulture);
            }
        }
        
        internal static string TITLE_81 {
            get {
                return ResourceManager.GetString("TITLE_81", resourceCulture);
            }
        }
        
        internal static string TITLE_82 {
            get {
                return ResourceManager.GetString("TITLE_82", resourceCulture);
            }
        }
        
        internal static string TITLE_83 {
            get {
                return ResourceManager.GetString("TITLE_83", resourceCulture);
            }
        }
        
        internal static string TITLE_84 {
            get {
                return ResourceManager.GetString("TITLE_84", resourceCulture);
            }
        }
        
        internal static string TITLE_85 {
            get {
                return ResourceManager.GetString("TITLE_85", resourceCulture);
            }
        }
        
        internal static string TITLE_86 {
            get {
                return ResourceManager.GetString("TITLE_86", resourceCulture);
            }
        }
        
        internal static string TITLE_87 {
            get {
                return ResourceManager.GetString("TITLE_87", resourceCulture);
            }
        }
        
        internal static string TITLE_88 {
            get {
                return ResourceManager.GetString("TITLE_88", resourceCulture);
            }
        }
        
        internal static string TITLE_89 {
            get {
                return ResourceManager.GetString("TITLE_89", resourceCulture);
            }
        }
        
        internal static string TITLE_9 {
            get {
                return ResourceManager.GetString("TITLE_9", resourceCulture);
            }
        }
        
        internal static string TITLE_90 {
            get {
                return ResourceManager.GetString("TITLE_90", resourceCulture);
            }
        }
        
        internal static string TITLE_9000 {
            get {
                return ResourceManager.GetString("TITLE_9000", resourceCulture);
            }
        }
        
        internal static string TITLE_9001 {
            get {
                return ResourceManager.GetString("TITLE_9001", resourceCulture);
            }
        }
        
        internal static string TITLE_9002 {
            get {
                return ResourceManager.GetString("TITLE_9002", resourceCulture);
            }
        }
        
        internal static string TITLE_9003 {
            get {
                return ResourceManager.GetString("TITLE_9003", resourceCulture);
            }
        }
        
        internal static string TITLE_9004 {
            get {
                return ResourceManager.GetString("TITLE_9004", resourceCulture);
            }
        }
        
        internal static string TITLE_9005 {
            get {
                return ResourceManager.GetString("TITLE_9005", resourceCulture);
            }
        }
        
        internal static string TITLE_9006 {
            get {
                return ResourceManager.GetString("TITLE_9006", resourceCulture);
            }
        }
        
        internal static string TITLE_9007 {
            get {
                return ResourceManager.GetString("TITLE_9007", resourceCulture);
            }
        }
        
        internal static string TITLE_9008 {
            get {
                return ResourceManager.GetString("TITLE_9008", resourceCulture);
            }
        }
        
        internal static string TITLE_9009 {
            get {
                return ResourceManager.GetString("TITLE_9009", resourceCulture);
            }
        }
        
        internal static string TITLE_9010 {
            get {
                return ResourceManager.GetString("TITLE_9010", resourceCulture);
            }
        }
        
        internal static string TITLE_9011 {
            get {
                return ResourceManager.GetString("TITLE_9011", resourceCulture);
            }
        }
        
        internal static string TITLE_9012 {
            get {
                return ResourceManager.GetString("TITLE_9012", resourceCulture);
            }
        }
        
        internal static string TITLE_9013 {
            get {
                return ResourceManager.GetString("TITLE_9013", resourceCulture);
            }
        }
        
        internal static string TITLE_9014 {
            get {
                return ResourceManager.GetString("TITLE_9014", resourceCulture);
            }
        }
        
        internal static string TITLE_9015 {
            get {
                return ResourceManager.GetString("TITLE_9015", resourceCulture);
            }
        }
        
        internal static string TITLE_9016 {
            get {
                return ResourceManager.GetString("TITLE_9016", resourceCulture);
            }
        }
        
        internal static string TITLE_9017 {
            get {
                return ResourceManager.GetString("TITLE_9017", resourceCulture);
            }
        }
        
        internal static string TITLE_9018 {
            get {
                return ResourceManager.GetString("TITLE_9018", resourceCulture);
            }
        }
        
        internal static string TITLE_9019 {
            get {
                return ResourceManager.GetString("TITLE_9019", resourceCulture);
            }
        }
        
        internal static string TITLE_9020 {
            get {
                return ResourceManager.GetString("TITLE_9020", resourceCulture);
            }
        }
        
        internal static string TITLE_9021 {
            get {
                return ResourceManager.GetString("TITLE_9021", resourceCulture);
            }
        }
        
        internal static string TITLE_9022 {
            get {
                return ResourceManager.GetString("TITLE_9022", resourceCulture);
            }
        }
        
        internal static string TITLE_9023 {
            get {
                return ResourceManager.GetString("TITLE_9023", resourceCulture);
            }
        }
        
        internal static string TITLE_9024 {
            get {
                return ResourceManager.GetString("TITLE_9024", resourceCulture);
            }
        }
        
        internal static string TITLE_9051 {
            get {
                return ResourceManager.GetString("TITLE_9051", resourceCulture);
            }
        }
        
        internal static string TITLE_9052 {
            get {
                return ResourceManager.GetString("TITLE_9052", resourceCulture);
            }
        }
        
        internal static string TITLE_9053 {
            get {
                return ResourceManager.GetString("TITLE_9053", resourceCulture);
            }
        }
        
        internal static string TITLE_9054 {
            get {
                return ResourceManager.GetString("TITLE_9054", resourceCulture);
            }
        }
        
        internal static string TITLE_9055 {
            get {
                return ResourceManager.GetString("TITLE_9055", resourceCulture);
            }
        }
        
        internal static string TITLE_9056 {
            get {
                return ResourceManager.GetString("TITLE_9056", resourceCulture);
            }
        }
        
        internal static string TITLE_9057 {
            get {
                return ResourceManager.GetString("TITLE_9057", resourceCulture);
            }
        }
        
        internal static string TITLE_9058 {
            get {
                return ResourceManager.GetString("TITLE_9058", resourceCulture);
            }
        }
        
        internal static string TITLE_9059 {
            get {
                return ResourceManager.GetString("TITLE_9059", resourceCulture);
            }
        }
        
        internal static string TITLE_9060 {
            get {
                return ResourceManager.GetString("TITLE_9060", resourceCulture);
            }
        }
        
        internal static string TITLE_9061 {
            get {
                return ResourceManager.GetString("TITLE_9061", resourceCulture);
            }
        }
        
        internal static string TITLE_9900 {
            get {
                return ResourceManager.GetString("TITLE_9900", resourceCulture);
            }
        }
        
        internal static string TITLE_9901 {
            get {
                return ResourceManager.GetString("TITLE_9901", resourceCulture);
            }
        }
        
        internal static string TITLE_9902 {
            get {
                return ResourceManager.GetString("TITLE_9902", resourceCulture);
            }
        }
        
        internal static string TITLE_9903 {
            get {
                return ResourceManager.GetString("TITLE_9903", resourceCulture);
            }
        }
        
        internal static string TITLE_9904 {
            get {
                return ResourceManager.GetString("TITLE_9904", resourceCulture);
            }
        }
        
        internal static string TITLE_9905 {
            get {
                return ResourceManager.GetString("TITLE_9905", resourceCulture);
            }
        }
        
        internal static string TITLE_9906 {
            get {
                return ResourceManager.GetString("TITLE_9906", resourceCulture);
            }
        }
        
        internal static string TITLE_9907 {
            get {
                return ResourceManager.GetString("TITLE_9907", resourceCulture);
            }
        }
        
        internal static string TITLE_9908 {
            get {
                return ResourceManager.GetString("TITLE_9908", resourceCulture);
            }
        }
        
        internal static string TITLE_9909 {
            get {
                return ResourceManager.GetString("TITLE_9909", resourceCulture);
            }
        }
        
        internal static string TITLE_9910 {
            get {
                return ResourceManager.GetString("TITLE_9910", resourceCulture);
            }
        }
        
        internal static string TITLE_9911 {
            get {
                return ResourceManager.GetString("TITLE_9911", resourceCulture);
            }
        }
        
        internal static string TITLE_9912 {
            get {
                return ResourceManager.GetString("TITLE_9912", resourceCulture);
            }
        }
        
        internal static string TITLE_9913 {
            get {
                return ResourceManager.GetString("TITLE_9913", resourceCulture);
            }
        }
        
        internal static string TITLE_9914 {
            get {
                return ResourceManager.GetString("TITLE_9914", resourceCulture);
            }
        }
        
        internal static string TITLE_9915 {
            get {
                return ResourceManager.GetString("TITLE_9915", resourceCulture);
            }
        }
        
        internal static string TITLE_9916 {
            get {
                return ResourceManager.GetString("TITLE_9916", resourceCulture);
            }
        }
        
        internal static string TITLE_9917 {
            get {
                return ResourceManager.GetString("TITLE_9917", resourceCulture);
            }
        }
        
        internal static string TITLE_9918 {
            get {
                return ResourceManager.GetString("TITLE_9918", resourceCulture);
            }
        }
        
        internal static string TITLE_9919 {
            get {
                return ResourceManager.GetString("TITLE_9919", resourceCulture);
            }
        }
        
        internal static string TITLE_9920 {
            get {
                return ResourceManager.GetString("TITLE_9920", resourceCulture);
            }
        }
        
        internal static string TITLE_9921 {
            get {
                return ResourceManager.GetString("TITLE_9921", resourceCulture);
            }
        }
        
        internal static string TITLE_9922 {
            get {
                return ResourceManager.GetString("TITLE_9922", resourceCulture);
            }
        }
        
        internal static string TITLE_9923 {
            get {
                return ResourceManager.GetString("TITLE_9923", resourceCulture);
            }
        }
        
        internal static string TITLE_9924 {
            get {
                return ResourceManager.GetString("TITLE_9924", resourceCulture);
            }
        }
        
        internal static string TITLE_9925 {
            get {
                return ResourceManager.GetString("TITLE_9925", resourceCulture);
            }
        }
        
        internal static string TITLE_9926 {
            get {
                return ResourceManager.GetString("TITLE_9926", resourceCulture);
            }
        }
        
        internal static string TITLE_9927 {
            get {
                return ResourceManager.GetString("TITLE_9927", resourceCulture);
            }
        }
        
        internal static string TITLE_9928 {
            get {
                return ResourceManager.GetString("TITLE_9928", resourceCulture);
            }
        }
        
        internal static string TITLE_9929 {
            get {
                return ResourceManager.GetString("TITLE_9929", resourceCulture);
            }
        }
        
        internal static string TITLE_9930 {
            get {
                return ResourceManager.GetString("TITLE_9930", resourceCulture);
            }
        }
        
        internal static string TITLE_9931 {
            get {
                return ResourceManager.GetString("TITLE_9931", resourceCulture);
            }
        }
        
        internal static string TITLE_9932 {
            get {
                return ResourceManager.GetString("TITLE_9932", resourceCulture);
            }
        }
        
        internal static string TITLE_9933 {
            get {
                return ResourceManager.GetString("TITLE_9933", resourceCulture);
            }
        }
        
        internal static string TITLE_9934 {
            get {
                return ResourceManager.GetString("TITLE_9934", resourceCulture);
            }
        }
        
        internal static string TITLE_9935 {
            get {
                return ResourceManager.GetString("TITLE_9935", resourceCulture);
            }
        }
        
        internal static string TITLE_9936 {
            get {
                return ResourceManager.GetString("TITLE_9936", resourceCulture);
            }
        }
        
        internal static string TITLE_9937 {
            get {
                return ResourceManager.GetString("TITLE_9937", resourceCulture);
            }
        }
        
        internal static string TITLE_9938 {
            get {
                return ResourceManager.GetString("TITLE_9938", resourceCulture);
            }
        }
        
        internal static string TITLE_9939 {
            get {
                return ResourceManager.GetString("TITLE_9939", resourceCulture);
            }
        }
        
        internal static string TITLE_9940 {
            get {
                return ResourceManager.GetString("TITLE_9940", resourceCulture);
            }
        }
        
        internal static string TITLE_9941 {
            get {
                return ResourceManager.GetString("TITLE_9941", resourceCulture);
            }
        }
        
        internal static string TITLE_9942 {
            get {
                return ResourceManager.GetString("TITLE_9942", resourceCulture);
            }
        }
        
        internal static string TITLE_9943 {
            get {
                return ResourceManager.GetString("TITLE_9943", resourceCulture);
            }
        }
        
        internal static string TITLE_9944 {
            get {
                return ResourceManager.GetString("TITLE_9944", resourceCulture);
            }
        }
        
        internal static string TITLE_9945 {
            get {
                return ResourceManager.GetString("TITLE_9945", resourceCulture);
            }
        }
        
        internal static string TITLE_9946 {
            get {
                return ResourceManager.GetString("TITLE_9946", resourceCulture);
            }
        }
        
        internal static string TITLE_9947 {
            get {
                return ResourceManager.GetString("TITLE_9947", resourceCulture);
            }
        }
        
        internal static string TITLE_9948 {
            get {
                return ResourceManager.GetString("TITLE_9948", resourceCulture);
            }
        }
        
        internal static string TITLE_9949 {
            get {
                return ResourceManager.GetString("TITLE_9949", resourceCulture);
            }
        }
        
        internal static string TITLE_9950 {
            get {
                return ResourceManager.GetString("TITLE_9950", resourceCulture);
            }
        }
        
        internal static string TITLE_9951 {
            get {
                return ResourceManager.GetString("TITLE_9951", resourceCulture);
            }
        }
        
        internal static string TITLE_9952 {
            get {
                return ResourceManager.GetString("TITLE_9952", resourceCulture);
            }
        }
        
        internal static string TITLE_9953 {
            get {
                return ResourceManager.GetString("TITLE_9953", resourceCulture);
            }
        }
        
        internal static string TITLE_9954 {
            get {
                return ResourceManager.GetString("TITLE_9954", resourceCulture);
            }
        }
        
        internal static string TITLE_9955 {
            get {
                return ResourceManager.GetString("TITLE_9955", resourceCulture);
            }
        }
        
        internal static string TITLE_9956 {
            get {
                return ResourceManager.GetString("TITLE_9956", resourceCulture);
            }
        }
        
        internal static string TITLE_9957 {
            get {
                return ResourceManager.GetString("TITLE_9957", resourceCulture);
            }
        }
        
        internal static string TITLE_9958 {
            get {
                return ResourceManager.GetString("TITLE_9958", resourceCulture);
            }
        }
        
        internal static string TITLE_9959 {
            get {
                return ResourceManager.GetString("TITLE_9959", resourceCulture);
            }
        }
        
        internal static string TITLE_9960 {
            get {
                return ResourceManager.GetString("TITLE_9960", resourceCulture);
            }
        }
        
        internal static string TITLE_9961 {
            get {
                return ResourceManager.GetString("TITLE_9961", resourceCulture);
            }
        }
        
        internal static string TITLE_9962 {
            get {
                return ResourceManager.GetString("TITLE_9962", resourceCulture);
            }
        }
        
        internal static string TITLE_9963 {
            get {
                return ResourceManager.GetString("TITLE_9963", resourceCulture);
            }
        }
        
        internal static string TITLE_9964 {
            get {
                return ResourceManager.GetString("TITLE_9964", resourceCulture);
            }
        }
        
        internal static string TITLE_9965 {
            get {
                return ResourceManager.GetString("TITLE_9965", resourceCulture);
            }
        }
        
        internal static string TITLE_9966 {
            get {
                return ResourceManager.GetString("TITLE_9966", resourceCulture);
            }
        }
        
        internal static string TITLE_9967 {
            get {
                return ResourceManager.GetString("TITLE_9967", resourceCulture);
            }
        }
        
        internal static string TITLE_9968 {
            get {
                return ResourceManager.GetString("TITLE_9968", resourceCulture);
            }
        }
        
        internal static string TITLE_9969 {
            get {
                return ResourceManager.GetString("TITLE_9969", resourceCulture);
            }
        }
        
        internal static string TITLE_9970 {
            get {
                return ResourceManager.GetString("TITLE_9970", resourceCulture);
            }
        }
        
        internal static string TITLE_9971 {
            get {
                return ResourceManager.GetString("TITLE_9971", resourceCulture);
            }
        }
        
        internal static string TITLE_9972 {
            get {
                return ResourceManager.GetString("TITLE_9972", resourceCulture);
            }
        }
        
        internal static string TITLE_9973 {
            get {
                return ResourceManager.GetString("TITLE_9973", resourceCulture);
            }
        }
        
        internal static string TITLE_9974 {
            get {
                return ResourceManager.GetString("TITLE_9974", resourceCulture);
            }
        }
        
        internal static string TITLE_9975 {
            get {
                return ResourceManager.GetString("TITLE_9975", resourceCulture);
            }
        }
        
        internal static string TITLE_9976 {
            get {
                return ResourceManager.GetString("TITLE_9976", resourceCulture);
            }
        }
        
        internal static string TITLE_9977 {
            get {
                return ResourceManager.GetString("TITLE_9977", resourceCulture);
            }
        }
        
        internal static string TITLE_9978 {
            get {
                return ResourceManager.GetString("TITLE_9978", resourceCulture);
            }
        }
        
        internal static string TITLE_9979 {
            get {
                return ResourceManager.GetString("TITLE_9979", resourceCulture);
            }
        }
        
        internal static string TITLE_9980 {
            get {
                return ResourceManager.GetString("TITLE_9980", resourceCulture);
            }
        }
        
        internal static string TITLE_9981 {
            get {
                return ResourceManager.GetString("TITLE_9981", resourceCulture);
            }
        }
        
        internal static string TITLE_9982 {
            get {
                return ResourceManager.GetString("TITLE_9982", resourceCulture);
            }
        }
        
        internal static string TITLE_9983 {
            get {
                return ResourceManager.GetString("TITLE_9983", resourceCulture);
            }
        }
        
        internal static string TITLE_9984 {
            get {
                return ResourceManager.GetString("TITLE_9984", resourceCulture);
            }
        }
        
        internal static string TITLE_9985 {
            get {
                return ResourceManager.GetString("TITLE_9985", resourceCulture);
            }
        }
        
        internal static string TITLE_9986 {
            get {
                return ResourceManager.GetString("TITLE_9986", resourceCulture);
            }
        }
        
        internal static string TITLE_9987 {
            get {
                return ResourceManager.GetString("TITLE_9987", resourceCulture);
            }
        }
        
        internal static string TITLE_9989 {
            get {
                return ResourceManager.GetString("TITLE_9989", resourceCulture);
            }
        }
        
        internal static string TITLE_9990 {
            get {
                return ResourceManager.GetString("TITLE_9990", resourceCulture);
            }
        }
        
        internal static string TITLE_9991 {
            get {
                return ResourceManager.GetString("TITLE_9991", resourceCulture);
            }
        }
        
        internal static string TITLE_9992 {
            get {
                return ResourceManager.GetString("TITLE_9992", resourceCulture);
            }
        }
        
        internal static string TITLE_9993 {
            get {
                return ResourceManager.GetString("TITLE_9993", resourceCulture);
            }
        }
        
        internal static string TITLE_9994 {
            get {
                return ResourceManager.GetString("TITLE_9994", resourceCulture);
            }
        }
        
        internal static string TITLE_9995 {
            get {
                return ResourceManager.GetString("TITLE_9995", resourceCulture);
            }
        }
        
        internal static string TITLE_9996 {
            get {
                return ResourceManager.GetString("TITLE_9996", resourceCulture);
            }
        }
        
        internal static string TITLE_9997 {
            get {
                return ResourceManager.GetString("TITLE_9997", resourceCulture);
            }
        }
        
        internal static string TITLE_9998 {
            get {
                return ResourceManager.GetString("TITLE_9998", resourceCulture);
            }
        }
        
        internal static string TITLE_9999 {
            get {
                return ResourceManager.GetString("TITLE_9999", resourceCulture);
            }
        }
    }
}
