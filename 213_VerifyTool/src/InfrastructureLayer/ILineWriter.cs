using System.Collections.Generic;

namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// 行を出力するインターフェース。
    /// </summary>
    public interface ILineWriter
    {
        /// <summary>
        /// 行情報を出力する。
        /// </summary>
        /// <param name="data">行情報。</param>
        void Write(string data);

        /// <summary>
        /// 行情報（複数行）を出力する。
        /// </summary>
        /// <param name="dataList">行情報。</param>
        void Write(List<string> dataList);

        /// <summary>
        /// 空行を出力する。
        /// </summary>
        void WriteEmpty();
    }
}
