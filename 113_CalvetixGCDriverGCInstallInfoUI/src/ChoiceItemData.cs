/*
 * Holds a read-only value and display-name pair for a combo box choice. The bound controls find
 * its members by the fixed property names Value and DisplayName, so those names must stay as they
 * are.
 */
namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    /// コンボボックスの選択肢（ValueMember = "Value", DisplayMember = "DisplayName"）
    /// </summary>
    internal class ChoiceItemData<T>
    {
        private T _value;
        private string _displayName;

        public ChoiceItemData(T value, string displayName)
        {
            _value = value;
            _displayName = displayName;
        }

        /// <summary>選択肢の値</summary>
        public T Value
        {
            get { return _value; }
        }

        /// <summary>選択肢の表示名</summary>
        public string DisplayName
        {
            get { return _displayName; }
        }
    }
}
