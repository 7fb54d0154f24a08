using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    /// <summary>
    /// IUCInjectorTypeのひな形クラス
    /// </summary>
    public class UCInjectorType : IUCInjectorType
    {
        /// <summary>
        /// 打ち方の情報を返す
        /// </summary>
        public IUCInjectionType Injection { get; set; }
        /// <summary>
        /// メソッドで指定されたインジェクタタイプ名を返す
        /// </summary>
        public string InjectorTypeID { get; set; }

        /// <summary>
        /// 次の打ち方を返す
        /// </summary>
        public IUCInjectionType NextInjection { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="injection"></param>
        /// <param name="injectorTypeID"></param>
        public UCInjectorType(IUCInjectionType injection, string injectorTypeID)
        {
            // Injection is wrapped in a new UCInjectionType, so this object holds its own instance
            // rather than the caller's reference; NextInjection stays null with this constructor.
            Injection = new UCInjectionType(injection);
            InjectorTypeID = injectorTypeID;
        }

        /// <summary>
        /// Ctor(NextInjectionが有りの場合)
        /// </summary>
        /// <param name="injection"></param>
        /// <param name="injectorTypeID"></param>
        public UCInjectorType(IUCInjectionType injection, string injectorTypeID, IUCInjectionType nextInjection)
        {
            Injection = new UCInjectionType(injection);
            InjectorTypeID = injectorTypeID;
            NextInjection = new UCInjectionType(nextInjection);
        }

        /// <summary>
        /// Copying ctor
        /// </summary>
        /// <param name="srcCommand"></param>
        public UCInjectorType(IUCInjectorType srcCommand)
        {
            // The copy wraps both injections in new UCInjectionType instances; NextInjection
            // stays null when the source has none.
            Injection = new UCInjectionType(srcCommand.Injection);
            InjectorTypeID = srcCommand.InjectorTypeID;
            NextInjection = srcCommand.NextInjection == null ? null : new UCInjectionType(srcCommand.NextInjection);
        }
    }
}
