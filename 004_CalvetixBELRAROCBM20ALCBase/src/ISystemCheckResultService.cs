using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// システムチェックの結果を受け取るサービスです。
    /// </summary>
    public interface ISystemCheckResultService
    {
        /// <summary>
        /// システムチェックの結果が受け取れる状態かどうかを返します。
        /// 取れていない場合は初期値を返すGetSystemCheckResultメソッドでうまく
        /// いかないる可能性があるため、注意してください。
        /// </summary>
        /// <returns>結果が作られている場合はtrue、作られていない場合はfalseを返します。</returns>
        bool Initialized();

        /// <summary>
        /// システムチェックの結果取得する。
        /// 結果が存在ない場合(未実施の状態など)では、結果データ自体は返すが
        /// コレクションの中身は空とする。
        /// </summary>
        SystemCheckReportData GetSystemCheckResult();
    }
}
