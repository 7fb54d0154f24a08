namespace Calvetix.LCDriver.CommonData.Resources {
    /// <summary>
    ///   Classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ComponentName {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ComponentName() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache utilizada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CommonData.Resources.ComponentName", typeof(ComponentName).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AD {
            get {
                return ResourceManager.GetString("AD", resourceCulture);
            }
        }
        
        public static string BGE {
            get {
                return ResourceManager.GetString("BGE", resourceCulture);
            }
        }
        
        public static string BINPUMP {
            get {
                return ResourceManager.GetString("BINPUMP", resourceCulture);
            }
        }
        
        public static string DET {
            get {
                return ResourceManager.GetString("DET", resourceCulture);
            }
        }
        
        public static string FRC {
            get {
                return ResourceManager.GetString("FRC", resourceCulture);
            }
        }
        
        public static string ISO {
            get {
                return ResourceManager.GetString("ISO", resourceCulture);
            }
        }
        
        public static string LPGE {
            get {
                return ResourceManager.GetString("LPGE", resourceCulture);
            }
        }
        
        public static string Module_AD {
            get {
                return ResourceManager.GetString("Module_AD", resourceCulture);
            }
        }
        
        public static string Module_CBM20A {
            get {
                return ResourceManager.GetString("Module_CBM20A", resourceCulture);
            }
        }
        
        public static string Module_CBM20Alite {
            get {
                return ResourceManager.GetString("Module_CBM20Alite", resourceCulture);
            }
        }
        
        public static string Module_CTO20A {
            get {
                return ResourceManager.GetString("Module_CTO20A", resourceCulture);
            }
        }
        
        public static string Module_CTO20AC {
            get {
                return ResourceManager.GetString("Module_CTO20AC", resourceCulture);
            }
        }
        
        public static string Module_CTO30A {
            get {
                return ResourceManager.GetString("Module_CTO30A", resourceCulture);
            }
        }
        
        public static string Module_CTO30AS {
            get {
                return ResourceManager.GetString("Module_CTO30AS", resourceCulture);
            }
        }
        
        public static string Module_LC20AB {
            get {
                return ResourceManager.GetString("Module_LC20AB", resourceCulture);
            }
        }
        
        public static string Module_LC20AD {
            get {
                return ResourceManager.GetString("Module_LC20AD", resourceCulture);
            }
        }
        
        public static string Module_LC20ADXR {
            get {
                return ResourceManager.GetString("Module_LC20ADXR", resourceCulture);
            }
        }
        
        public static string Module_LC20Ai {
            get {
                return ResourceManager.GetString("Module_LC20Ai", resourceCulture);
            }
        }
        
        public static string Module_LC20AT {
            get {
                return ResourceManager.GetString("Module_LC20AT", resourceCulture);
            }
        }
        
        public static string Module_LC30AD {
            get {
                return ResourceManager.GetString("Module_LC30AD", resourceCulture);
            }
        }
        
        public static string Module_LC40BXR {
            get {
                return ResourceManager.GetString("Module_LC40BXR", resourceCulture);
            }
        }
        
        public static string Module_LC40D {
            get {
                return ResourceManager.GetString("Module_LC40D", resourceCulture);
            }
        }
        
        public static string Module_LC40DXR {
            get {
                return ResourceManager.GetString("Module_LC40DXR", resourceCulture);
            }
        }
        
        public static string Module_RF20A {
            get {
                return ResourceManager.GetString("Module_RF20A", resourceCulture);
            }
        }
        
        public static string Module_RF20AXS {
            get {
                return ResourceManager.GetString("Module_RF20AXS", resourceCulture);
            }
        }
        
        public static string Module_RID20A {
            get {
                return ResourceManager.GetString("Module_RID20A", resourceCulture);
            }
        }
        
        public static string Module_SIL20A {
            get {
                return ResourceManager.GetString("Module_SIL20A", resourceCulture);
            }
        }
        
        public static string Module_SIL20AC {
            get {
                return ResourceManager.GetString("Module_SIL20AC", resourceCulture);
            }
        }
        
        public static string Module_SIL20ACXR {
            get {
                return ResourceManager.GetString("Module_SIL20ACXR", resourceCulture);
            }
        }
        
        public static string Module_SIL20AXR {
            get {
                return ResourceManager.GetString("Module_SIL20AXR", resourceCulture);
            }
        }
        
        public static string Module_SIL30AC {
            get {
                return ResourceManager.GetString("Module_SIL30AC", resourceCulture);
            }
        }
        
        public static string Module_SIL30ACMP {
            get {
                return ResourceManager.GetString("Module_SIL30ACMP", resourceCulture);
            }
        }
        
        public static string Module_SPD20A {
            get {
                return ResourceManager.GetString("Module_SPD20A", resourceCulture);
            }
        }
        
        public static string Module_SPD20AV {
            get {
                return ResourceManager.GetString("Module_SPD20AV", resourceCulture);
            }
        }
        
        public static string Module_SPDM20A {
            get {
                return ResourceManager.GetString("Module_SPDM20A", resourceCulture);
            }
        }
        
        public static string Module_SPDM30A {
            get {
                return ResourceManager.GetString("Module_SPDM30A", resourceCulture);
            }
        }
        
        public static string Module_Subcon {
            get {
                return ResourceManager.GetString("Module_Subcon", resourceCulture);
            }
        }
        
        public static string Module_SubconB {
            get {
                return ResourceManager.GetString("Module_SubconB", resourceCulture);
            }
        }
        
        public static string OVEN {
            get {
                return ResourceManager.GetString("OVEN", resourceCulture);
            }
        }
        
        public static string PDA {
            get {
                return ResourceManager.GetString("PDA", resourceCulture);
            }
        }
        
        public static string PUMP {
            get {
                return ResourceManager.GetString("PUMP", resourceCulture);
            }
        }
        
        public static string QGE {
            get {
                return ResourceManager.GetString("QGE", resourceCulture);
            }
        }
        
        public static string RF {
            get {
                return ResourceManager.GetString("RF", resourceCulture);
            }
        }
        
        public static string RID {
            get {
                return ResourceManager.GetString("RID", resourceCulture);
            }
        }
        
        public static string SAMPLER {
            get {
                return ResourceManager.GetString("SAMPLER", resourceCulture);
            }
        }
        
        public static string CalvetixPDA {
            get {
                return ResourceManager.GetString("CalvetixPDA", resourceCulture);
            }
        }
        
        public static string SUBCON {
            get {
                return ResourceManager.GetString("SUBCON", resourceCulture);
            }
        }
        
        public static string SUBCONB {
            get {
                return ResourceManager.GetString("SUBCONB", resourceCulture);
            }
        }
        
        public static string SYSCON {
            get {
                return ResourceManager.GetString("SYSCON", resourceCulture);
            }
        }
        
        public static string TGE {
            get {
                return ResourceManager.GetString("TGE", resourceCulture);
            }
        }
        
        public static string UV {
            get {
                return ResourceManager.GetString("UV", resourceCulture);
            }
        }
    }
}
