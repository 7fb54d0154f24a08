using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 変換を行う場合の１つの動作を表す実装用のインタフェースです。
    /// Dllデバイスごとに実装する。
    /// </summary>
    public interface IPropertyConverter
    {
        //  必須。
        //  EC制御コマンド用とメソッドXML用のコンバータがある場合。
        //  双方のPropertyFilter.csで同じものを使用するように。
        //  DDK IDのIDが  .Pump.Flow といった表記である場合に、Typeは Flow.
        string ConverterID { get; }
        // 必須。
        
        // 変換でつかっても良いすべて。
        // 動的にプロパティが増えるものは無理ではないが。 動的に変更しないでくださいにする。
        // 内側で新規作成などをするときに使う。
        List<string> GetTargetPropertyIDs();

        // relatedValues は changed で制御内容情報と値を保持しているかも情報がほしく、Internalとする。
        //      プロパティやステータス内容確認処理で使用する
        ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues);
    }
}
