namespace Calvetix.GCDriver.HS10Status {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HS10HwErrorResource {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HS10HwErrorResource() {
        }
        
        /// <summary>
        ///   このクラスによって使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10Status.HS10HwErrorResource", typeof(HS10HwErrorResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   オーバーライドされた現在のスレッドの CurrentUICulture プロパティを、この
        ///   厳密に型指定されたリソース クラスを使用して行われるすべてのリソース検索に対して
        ///   オーバーライドします。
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
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100000&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0001 {
            get {
                return ResourceManager.GetString("ID_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100001&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0002 {
            get {
                return ResourceManager.GetString("ID_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100002&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0003 {
            get {
                return ResourceManager.GetString("ID_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100003&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0004 {
            get {
                return ResourceManager.GetString("ID_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100004&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0005 {
            get {
                return ResourceManager.GetString("ID_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Status&apos;23100005&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0006 {
            get {
                return ResourceManager.GetString("ID_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100006&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0007 {
            get {
                return ResourceManager.GetString("ID_0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100007&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0008 {
            get {
                return ResourceManager.GetString("ID_0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100008&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0009 {
            get {
                return ResourceManager.GetString("ID_0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100009&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_000A {
            get {
                return ResourceManager.GetString("ID_000A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310000A&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_000B {
            get {
                return ResourceManager.GetString("ID_000B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310000B&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_000C {
            get {
                return ResourceManager.GetString("ID_000C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310000C&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_000D {
            get {
                return ResourceManager.GetString("ID_000D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310000D&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_000E {
            get {
                return ResourceManager.GetString("ID_000E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310000E&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_000F {
            get {
                return ResourceManager.GetString("ID_000F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310000F&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0010 {
            get {
                return ResourceManager.GetString("ID_0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310000F&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0011 {
            get {
                return ResourceManager.GetString("ID_0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100010&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0012 {
            get {
                return ResourceManager.GetString("ID_0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100015&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0013 {
            get {
                return ResourceManager.GetString("ID_0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100016&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0014 {
            get {
                return ResourceManager.GetString("ID_0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100017&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0015 {
            get {
                return ResourceManager.GetString("ID_0015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100018&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0016 {
            get {
                return ResourceManager.GetString("ID_0016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100019&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0017 {
            get {
                return ResourceManager.GetString("ID_0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310001A&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0018 {
            get {
                return ResourceManager.GetString("ID_0018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310001B&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0019 {
            get {
                return ResourceManager.GetString("ID_0019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310001C&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_001A {
            get {
                return ResourceManager.GetString("ID_001A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310001D&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_001B {
            get {
                return ResourceManager.GetString("ID_001B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310001E&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_001C {
            get {
                return ResourceManager.GetString("ID_001C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310001F&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_001D {
            get {
                return ResourceManager.GetString("ID_001D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100021&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_001E {
            get {
                return ResourceManager.GetString("ID_001E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100022&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_001F {
            get {
                return ResourceManager.GetString("ID_001F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100023&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0020 {
            get {
                return ResourceManager.GetString("ID_0020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100024&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0021 {
            get {
                return ResourceManager.GetString("ID_0021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100025&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0022 {
            get {
                return ResourceManager.GetString("ID_0022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100026&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0023 {
            get {
                return ResourceManager.GetString("ID_0023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100027&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0024 {
            get {
                return ResourceManager.GetString("ID_0024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100028&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0025 {
            get {
                return ResourceManager.GetString("ID_0025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100029&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0026 {
            get {
                return ResourceManager.GetString("ID_0026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310002A&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0027 {
            get {
                return ResourceManager.GetString("ID_0027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310002B&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0028 {
            get {
                return ResourceManager.GetString("ID_0028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310002C&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0029 {
            get {
                return ResourceManager.GetString("ID_0029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310002D&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_002A {
            get {
                return ResourceManager.GetString("ID_002A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310002E&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_002B {
            get {
                return ResourceManager.GetString("ID_002B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310002F&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_002C {
            get {
                return ResourceManager.GetString("ID_002C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100030&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_002D {
            get {
                return ResourceManager.GetString("ID_002D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100031&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_002E {
            get {
                return ResourceManager.GetString("ID_002E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100032&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_002F {
            get {
                return ResourceManager.GetString("ID_002F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100033&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0030 {
            get {
                return ResourceManager.GetString("ID_0030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100034&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0031 {
            get {
                return ResourceManager.GetString("ID_0031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100035&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0032 {
            get {
                return ResourceManager.GetString("ID_0032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100036&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0033 {
            get {
                return ResourceManager.GetString("ID_0033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100037&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0034 {
            get {
                return ResourceManager.GetString("ID_0034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100038&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0035 {
            get {
                return ResourceManager.GetString("ID_0035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310003B&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0036 {
            get {
                return ResourceManager.GetString("ID_0036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100040&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0037 {
            get {
                return ResourceManager.GetString("ID_0037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100044&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0038 {
            get {
                return ResourceManager.GetString("ID_0038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100045&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0039 {
            get {
                return ResourceManager.GetString("ID_0039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100046&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_003A {
            get {
                return ResourceManager.GetString("ID_003A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100047&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_003B {
            get {
                return ResourceManager.GetString("ID_003B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100048&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_003C {
            get {
                return ResourceManager.GetString("ID_003C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100049&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_003D {
            get {
                return ResourceManager.GetString("ID_003D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310004A&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_003E {
            get {
                return ResourceManager.GetString("ID_003E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310004D&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_003F {
            get {
                return ResourceManager.GetString("ID_003F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310004E&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0040 {
            get {
                return ResourceManager.GetString("ID_0040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;2310004F&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0041 {
            get {
                return ResourceManager.GetString("ID_0041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100050&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0042 {
            get {
                return ResourceManager.GetString("ID_0042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャに対する Type&apos;23100051&apos; に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_0043 {
            get {
                return ResourceManager.GetString("ID_0043", resourceCulture);
            }
        }
    }
}
