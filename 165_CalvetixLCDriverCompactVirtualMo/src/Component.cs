namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// One kind of module the system can hold: its module ID, display name and how many may be connected.
    /// </summary>
    public class Component
    {
        /// <summary>モジュールID</summary>
        public int ModuleID { get; private set; }

        /// <summary>モジュール名（コンボボックスの表示テキスト）</summary>
        public string ModuleName { get; private set; }

        /// <summary>接続可能な最大数</summary>
        public int MaxNumber { get; private set; }

        /// <summary>コンストラクタ</summary>
        public Component(int moduleID, string moduleName, int maxNumber)
        {
            ModuleID = moduleID;
            ModuleName = moduleName;
            MaxNumber = maxNumber;
        }
    }
}
