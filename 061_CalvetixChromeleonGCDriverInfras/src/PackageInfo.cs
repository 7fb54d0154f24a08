/*
 * Reads "<packageKey>_PackageInfo.xml" beside the executing assembly to find a package's directory
 * and the file name of its definition. A missing file, or a root element other than PackageInfo,
 * leaves both fields empty. A missing child element leaves only its own field empty. The getters
 * then return empty or partial paths instead of failing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{

    public class PackageInfo
    {
        /// <summary>
        /// dllパス
        /// </summary>
        private String _path = String.Empty;

        /// <summary>
        /// パッケージ定義XML
        /// </summary>
        private String _packageDefinition = String.Empty;

        /// <summary>
        /// パッケージ情報より情報を取得する
        /// </summary>
        /// <param name="packageKey"></param>
        public PackageInfo(string packageKey)
        {
            var localDll = Assembly.GetExecutingAssembly();
            String localPath = localDll.Location;
            String localDir = Path.GetDirectoryName(localPath);
            var infoPath = Path.Combine(localDir, packageKey + "_PackageInfo.xml");
            if (!File.Exists(infoPath))
            {
                return;
            }

            var info = XElement.Load(infoPath);

            if (info.Name.LocalName != "PackageInfo")
            {
                return;
            }

            var pd = info.Element("PackageDefinition");
            _packageDefinition = (null != pd) ? pd.Value : String.Empty;

            var electricPath = info.Element("Path");
            // Path.Combine resolves a relative Path value against the assembly directory, while a
            // rooted value replaces it.
            _path = (null != electricPath) ? Path.Combine(localDir, electricPath.Value) : String.Empty;
        }

        /// <summary>
        /// パッケージ定義 XMLのパス
        /// </summary>
        /// <returns></returns>
        public String GetDefinitionPath()
        {
            // With both fields empty this returns an empty string; with only the definition name
            // set, it returns the bare name.
            var definisionPath = Path.Combine(_path, _packageDefinition);

            return definisionPath;
        }

        /// <summary>
        /// メーカー製DDKドライバーのパスを返す
        /// </summary>
        /// <returns></returns>
        public String GetDllPath()
        {
            return _path;
        }
    }
}
