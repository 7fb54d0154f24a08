namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// プロパティーフィルターのインターフェイスです。
    /// </summary>
    public interface IPropertyFilter
    {
        /// <summary>
        /// タイムステップのみですか？
        /// </summary>
        /// <param name="ddkInternalValue">タイムステップのみで判定されるプロパティーバリューです。</param>
        bool IsTimeStepOnly(IPropertyValueInternal ddkInternalValue);

        /// <summary>
        /// ランプステップですか？
        /// Xmlの関連項目のキーなどで使用する
        /// </summary>
        /// <param name="internalDDKid">IDが渡されるとランプステップかどうかを判断し、真偽を返してくれる。</param>
        bool IsRampStep(string internalDDKid);

        /// <summary>
        /// ランプステップですか？
        /// 名称で使用するXmlの関連項目のキーなどで使用する
        /// </summary>
        /// <param name="ddkName">本体に提示する名称を指定するとランプステップかどうかを判断し、真偽を返してくれる。</param>
        bool IsRampStepDDKName(string ddkName);

    }
}
