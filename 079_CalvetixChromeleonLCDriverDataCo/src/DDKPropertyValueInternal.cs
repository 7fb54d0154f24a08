/*
 * Pairs a shared-layer property value with its DDK key name and a flag telling whether the item is
 * a command. The fields are set only in the constructor. ID, time-step status and time are read
 * from the wrapped value on each call rather than being stored separately.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// DDK層の内部表現を扱うクラス
    /// </summary>
    public class DDKPropertyValueInternal
    {
        /// <summary>共通層の表現形式</summary>
        private IPropertyValueInternal _propertyValueInternal;
        /// <summary>DDK層のキー種類</summary>
        private string _ddkName;
        /// <summary>命令かどうか</summary>
        private bool _isCommand;

        /// <summary>
        /// DDKPropertyValueInternalクラスのコンストラクタ
        /// </summary>
        /// <param name="propertyValueInternal"></param>
        /// <param name="ddkName"></param>
        /// <param name="isCommand"></param>
        public DDKPropertyValueInternal(IPropertyValueInternal propertyValueInternal, string ddkName, bool isCommand)
        {
            // No argument is checked here, so a null property value only surfaces later, when
            // GetID, IsTimeStep or GetTimeInMin throws NullReferenceException.
            _propertyValueInternal = propertyValueInternal;
            _ddkName = ddkName;
            _isCommand = isCommand;
        }
        /// <summary>
        /// 共通層の表現形式の取得
        /// </summary>
        /// <returns></returns>
        public IPropertyValueInternal GetProeprtyValueInternal()
        {
            return _propertyValueInternal;

        }
        /// <summary>
        /// IDの取得
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return _propertyValueInternal.ID;
        }
        /// <summary>
        /// DDKが時系列項目であるかを判定
        /// </summary>
        /// <returns></returns>
        public bool IsTimeStep()
        {
            double time;
            // The time obtained by TryGetTime is discarded; only whether it succeeded decides if
            // the item counts as a time step.
            return _propertyValueInternal.TryGetTime(out time);
        }
        /// <summary>
        /// 時系列項目である場合のDDKの時間情報の取得
        /// </summary>
        /// <returns></returns>
        public double GetTimeInMin()
        {
            // This is meant for items that IsTimeStep reports as time steps; for other items, what
            // Time returns depends on the wrapped implementation.
            return _propertyValueInternal.Time;
        }
        /// <summary>
        /// 今回のDDKの項目が命令かどうか
        /// </summary>
        /// <returns></returns>
        public bool IsCommand()
        {
            return _isCommand;
        }
        /// <summary>
        /// DDKのキーの種類の取得
        /// </summary>
        /// <returns></returns>
        public string GetDDKName()
        {
            return _ddkName;
        }
    }
}
