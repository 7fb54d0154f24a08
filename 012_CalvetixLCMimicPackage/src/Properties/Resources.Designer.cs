namespace Calvetix.LCMimic.Package.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCMimic.Package.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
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
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Bitmap_iSeries {
            get {
                object obj = ResourceManager.GetObject("Bitmap_iSeries", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   パッケージの定義ファイル。
        /// </summary>
        internal static string PackageDefinition_XML {
            get {
                return ResourceManager.GetString("PackageDefinition_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロシージャのローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_AutoConfig_LC2030 {
            get {
                return ResourceManager.GetString("Resource_AutoConfig_LC2030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System との接続のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Connection_LC2030 {
            get {
                return ResourceManager.GetString("Resource_Connection_LC2030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TCP/IP 接続のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Connection_TcpIp {
            get {
                return ResourceManager.GetString("Resource_Connection_TcpIp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   蛍光検出器のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_FLD {
            get {
                return ResourceManager.GetString("Resource_FLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPアドレスのローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_IpAdress {
            get {
                return ResourceManager.GetString("Resource_IpAdress", resourceCulture);
            }
        }
        
        internal static string Resource_LC2030 {
            get {
                return ResourceManager.GetString("Resource_LC2030", resourceCulture);
            }
        }
        
        internal static string Resource_LC2030C {
            get {
                return ResourceManager.GetString("Resource_LC2030C", resourceCulture);
            }
        }
        
        internal static string Resource_LC2030C3D {
            get {
                return ResourceManager.GetString("Resource_LC2030C3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LC-2030C 3D PLUS(モード5)のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_LC2030C3DPlus {
            get {
                return ResourceManager.GetString("Resource_LC2030C3DPlus", resourceCulture);
            }
        }
        
        internal static string Resource_LC2030CLT {
            get {
                return ResourceManager.GetString("Resource_LC2030CLT", resourceCulture);
            }
        }
        
        internal static string Resource_LC2030CLTPlus {
            get {
                return ResourceManager.GetString("Resource_LC2030CLTPlus", resourceCulture);
            }
        }
        
        internal static string Resource_LC2030CPlus {
            get {
                return ResourceManager.GetString("Resource_LC2030CPlus", resourceCulture);
            }
        }
        
        internal static string Resource_LC2030CS {
            get {
                return ResourceManager.GetString("Resource_LC2030CS", resourceCulture);
            }
        }
        
        internal static string Resource_LC2030Plus {
            get {
                return ResourceManager.GetString("Resource_LC2030Plus", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040C {
            get {
                return ResourceManager.GetString("Resource_LC2040C", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040C3D {
            get {
                return ResourceManager.GetString("Resource_LC2040C3D", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040C3DMT {
            get {
                return ResourceManager.GetString("Resource_LC2040C3DMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LC-2040C 3D PLUS for Multi-Turret(モード3)のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_LC2040C3DMTPlus {
            get {
                return ResourceManager.GetString("Resource_LC2040C3DMTPlus", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040C3DPlus {
            get {
                return ResourceManager.GetString("Resource_LC2040C3DPlus", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040CLT {
            get {
                return ResourceManager.GetString("Resource_LC2040CLT", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040CLTPlus {
            get {
                return ResourceManager.GetString("Resource_LC2040CLTPlus", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040CMT {
            get {
                return ResourceManager.GetString("Resource_LC2040CMT", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040CMTPlus {
            get {
                return ResourceManager.GetString("Resource_LC2040CMTPlus", resourceCulture);
            }
        }
        
        internal static string Resource_LC2040CPlus {
            get {
                return ResourceManager.GetString("Resource_LC2040CPlus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブン制御のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_OVEN {
            get {
                return ResourceManager.GetString("Resource_OVEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パッケージ「LC-2030」のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Package_LC2030 {
            get {
                return ResourceManager.GetString("Resource_Package_LC2030", resourceCulture);
            }
        }

        /// <summary>
        ///   PDA制御のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_PDA {
            get {
                return ResourceManager.GetString("Resource_PDA", resourceCulture);
            }
        }
        
        internal static string Resource_QGE {
            get {
                return ResourceManager.GetString("Resource_QGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   示差屈折率検出器のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_RID {
            get {
                return ResourceManager.GetString("Resource_RID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DET:示差屈折率検出器のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Role_DET {
            get {
                return ResourceManager.GetString("Resource_Role_DET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OVEN:カラムオーブンのローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Role_OVEN {
            get {
                return ResourceManager.GetString("Resource_Role_OVEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PDA:フォトダイオードアレイ検出器のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Role_PDA {
            get {
                return ResourceManager.GetString("Resource_Role_PDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PUMP:UHPLCポンプのローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Role_PUMP {
            get {
                return ResourceManager.GetString("Resource_Role_PUMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SAMPLER:ニードルオートサンプラのローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Role_SAMPLER {
            get {
                return ResourceManager.GetString("Resource_Role_SAMPLER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SYSCON:制御モジュールのローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_Role_SYSCON {
            get {
                return ResourceManager.GetString("Resource_Role_SYSCON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプラ制御のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_SAMPLER {
            get {
                return ResourceManager.GetString("Resource_SAMPLER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御モジュールのローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_SYSCON {
            get {
                return ResourceManager.GetString("Resource_SYSCON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UVD:紫外可視検出器のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Resource_UVD {
            get {
                return ResourceManager.GetString("Resource_UVD", resourceCulture);
            }
        }
    }
}
