/*
 * Builds a path to a file that sits next to the assembly that called CreateUnderThis. That
 * assembly is found from the caller's stack frame, not from this library's own location.
 */
namespace Calvetix.GCInfrastructureServices 
{
    using System.Diagnostics;
    using System.Reflection;
    using System.IO;

    /// <summary>
    /// DLLのパスを作るためのクラス
    /// 業務系DLLについてのみ
    /// 共通DLLの場合は使用できない
    /// </summary>
    public class PathCreator
    {
        ////////////////////////////////////////////////////////////////////////////////
        //
        //　Public関数
        //
        ////////////////////////////////////////////////////////////////////////////////
        #region Public関数

        /// <summary>
        /// DLLの直下に指定したファイルのパスを返す
        /// 共通DLLの場合は使用できない
        /// </summary>
        /// <returns>生成したパス</returns>
        public static string CreateUnderThis(string fileName)
        {
            try
            {
                // Frame 1 is the method that called CreateUnderThis. For example, a caller in
                // C:\App\Work.dll asking for "a.xml" gets C:\App\a.xml.
                StackFrame sf = new StackFrame(1);
                MethodBase mb = sf.GetMethod();
                Assembly ass = mb.Module.Assembly;

                // アセンブリ格納場所の取得
                string myExeAssemblyLocationPath = ass.Location;

                // パスの切り出しを行う（アセンブリ名を除いたパスを追加して返却する）
                string bp = Path.GetDirectoryName(myExeAssemblyLocationPath);
                return Path.Combine(bp, fileName);
            }
            catch
            {
                // On any failure the file name comes back unchanged, so the caller gets a bare
                // relative name.
                return fileName;
            }
        }

        #endregion Public関数
    }
}
