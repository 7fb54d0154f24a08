namespace Calvetix.DriverDeployment.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global:: System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global:: System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Messages {
        
        private static global:: System.Resources.ResourceManager resourceMan;
        
        private static global:: System.Globalization.CultureInfo resourceCulture;
        
        [global:: System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global:: System.ComponentModel.EditorBrowsableAttribute(global:: System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global:: System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global:: System.Resources.ResourceManager temp = new global:: System.Resources.ResourceManager("Calvetix.DriverDeployment.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべてリソースの検索に対する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global:: System.ComponentModel.EditorBrowsableAttribute(global:: System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global:: System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Button_Back {
            get {
                return ResourceManager.GetString("Button_Back", resourceCulture);
            }
        }
        
        public static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }
        
        public static string Button_Finish {
            get {
                return ResourceManager.GetString("Button_Finish", resourceCulture);
            }
        }
        
        public static string Button_Install {
            get {
                return ResourceManager.GetString("Button_Install", resourceCulture);
            }
        }
        
        public static string Button_Next {
            get {
                return ResourceManager.GetString("Button_Next", resourceCulture);
            }
        }
        
        public static string Button_Remove {
            get {
                return ResourceManager.GetString("Button_Remove", resourceCulture);
            }
        }
        
        public static string CancelMessage {
            get {
                return ResourceManager.GetString("CancelMessage", resourceCulture);
            }
        }
        
        public static string FinishDescription {
            get {
                return ResourceManager.GetString("FinishDescription", resourceCulture);
            }
        }
        
        public static string FinishMain {
            get {
                return ResourceManager.GetString("FinishMain", resourceCulture);
            }
        }
        
        public static string MainFrameText {
            get {
                return ResourceManager.GetString("MainFrameText", resourceCulture);
            }
        }
        
        public static string Message_Reboot {
            get {
                return ResourceManager.GetString("Message_Reboot", resourceCulture);
            }
        }
        
        public static string ProductID_Description {
            get {
                return ResourceManager.GetString("ProductID_Description", resourceCulture);
            }
        }
        
        public static string ProductID_Title {
            get {
                return ResourceManager.GetString("ProductID_Title", resourceCulture);
            }
        }
        
        public static string SelectMode_Title {
            get {
                return ResourceManager.GetString("SelectMode_Title", resourceCulture);
            }
        }
        
        public static string SelectPackage_ColumnCaption_Action {
            get {
                return ResourceManager.GetString("SelectPackage_ColumnCaption_Action", resourceCulture);
            }
        }
        
        public static string SelectPackage_ColumnCaption_CurrentVersion {
            get {
                return ResourceManager.GetString("SelectPackage_ColumnCaption_CurrentVersion", resourceCulture);
            }
        }
        
        public static string SelectPackage_ColumnCaption_LatestVersion {
            get {
                return ResourceManager.GetString("SelectPackage_ColumnCaption_LatestVersion", resourceCulture);
            }
        }
        
        public static string SelectPackage_ColumnCaption_ProductName {
            get {
                return ResourceManager.GetString("SelectPackage_ColumnCaption_ProductName", resourceCulture);
            }
        }
        
        public static string SelectPackage_ColumnCaption_Status {
            get {
                return ResourceManager.GetString("SelectPackage_ColumnCaption_Status", resourceCulture);
            }
        }
        
        public static string SelectPackage_Title {
            get {
                return ResourceManager.GetString("SelectPackage_Title", resourceCulture);
            }
        }
        
        public static string VerifyReady_Title_Add {
            get {
                return ResourceManager.GetString("VerifyReady_Title_Add", resourceCulture);
            }
        }
        
        public static string VerifyReady_Title_Remove {
            get {
                return ResourceManager.GetString("VerifyReady_Title_Remove", resourceCulture);
            }
        }
        
        public static string VerifyReadyDescription {
            get {
                return ResourceManager.GetString("VerifyReadyDescription", resourceCulture);
            }
        }
        
        public static string VerifyReadyTitle {
            get {
                return ResourceManager.GetString("VerifyReadyTitle", resourceCulture);
            }
        }
        
        public static string WelcomeDescription {
            get {
                return ResourceManager.GetString("WelcomeDescription", resourceCulture);
            }
        }
        
        public static string WelcomeMain {
            get {
                return ResourceManager.GetString("WelcomeMain", resourceCulture);
            }
        }
    }
}
