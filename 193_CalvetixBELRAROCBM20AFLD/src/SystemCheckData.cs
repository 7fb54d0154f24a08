/*
 * Holds the system-check setting for the Xe lamp change interval, together with its limits, which
 * the static constructor loads once from the configuration property descriptions. GetLimit reads
 * the minimum and maximum from an int or a double limit description and the default from an int
 * default value. GetInitializeData builds an instance holding that default, and
 * ValidateXeLampChangeInterval checks a value against the inclusive range.
 */
using System;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;


namespace Calvetix.BELRARO.CBM20A.FLD
{
 #region ユーザーデータ

 public class SystemCheckData : ICloneable
 {
 #region 定数定義

 /// <summary>
 /// Filled only by the static constructor; a limit or default missing from the description leaves
 /// its field at 0.
 /// </summary>
 internal static readonly int MIN_XE_INTERVAL;
 internal static readonly int MAX_XE_INTERVAL;
 internal static readonly int INIT_XE_INTERVAL;

 #endregion

 /// <summary>
 /// Xeランプ使用時間
 /// </summary>
 public int XeLampChangeInterval
 {
 get;
 set;
 }

 /// <summary>
 /// Runs once, before the first use of the class, so every instance shares the same limits.
 /// </summary>
 static SystemCheckData()
 {
 ConfigPropertyManager configManager = new ConfigPropertyManager();
 configManager.LoadPropertyDescription();

 GetLimit(configManager, "SystemCheck_XeLampChangeInterval", ref MIN_XE_INTERVAL, ref MAX_XE_INTERVAL, ref INIT_XE_INTERVAL);
 }

 /// <summary>
 /// PropertyManager から 設定値の入力範囲を受け取る。
 /// 必ず、is でチェックしてから Cast すること
 /// </summary>
 /// <param name="propertyManager">設定定義値を持つプロパティマネージャ</param>
 /// <param name="id">項目</param>
 /// <param name="minValue">入力可能な最小値</param>
 /// <param name="maxValue">入力可能な最大値</param>
 /// <param name="initValue">初期値</param>
 private static void GetLimit(ConfigPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
 {
 IUCKeyIdentification ident = null;

 ident = propertyManager.GetDescription(id);
 //LimitInt : 入力可能な最小値／最大値
 if (ident is IUCKeyIdentificationLimitInt)
 {
 minValue = ((IUCKeyIdentificationLimitInt)ident).MinValue;
 maxValue = ((IUCKeyIdentificationLimitInt)ident).MaxValue;
 }
 //LimitDouble : 入力可能な最小値／最大値
 else if (ident is IUCKeyIdentificationLimitDouble)
 {
 minValue = (int)((IUCKeyIdentificationLimitDouble)ident).MinValue;
 maxValue = (int)((IUCKeyIdentificationLimitDouble)ident).MaxValue;
 }

 //Default : 初期値
 if (ident is IUCKeyIdentificationDefault)
 {
 IUCKeyValue keyValue = ((IUCKeyIdentificationDefault)ident).CreateDefaultValue();
 // The default is taken only when it is an int value; otherwise initValue is left unchanged.
 if (keyValue is IUCKeyValueInt)
 {
 initValue = ((IUCKeyValueInt)keyValue).Value;
 }
 }
 }

 /// <summary>
 /// PropertyManager から パラメータの入力範囲を受け取る。
 /// 必ず、is でチェックしてから Cast すること
 /// </summary>
 /// <param name="propertyManager">設定定義値を持つプロパティマネージャ</param>
 /// <param name="id">項目</param>
 private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
 {
 IUCKeyIdentification ident = null;

 ident = propertyManager.GetDescription(id);
 //LimitDouble : 入力可能な最小値／最大値
 if (ident is IUCKeyIdentificationLimitDouble)
 {
 minValue = ((IUCKeyIdentificationLimitDouble)ident).MinValue;
 maxValue = ((IUCKeyIdentificationLimitDouble)ident).MaxValue;
 }
 }

 public object Clone()
 {
 // The only property is an int, so the shallow copy is fully independent of the original.
 return MemberwiseClone();
 }

 /// <summary>
 /// セットアップツールで設定できる値の初期値を取得する。
 /// <remarks>メソッドを読み込んでいない時の表示用に使用する</remarks>
 /// </summary>
 internal SystemCheckData GetInitializeData()
 {
 // Does not read this instance; it always returns a new object holding the configured default.
 SystemCheckData data = new SystemCheckData();
 data.XeLampChangeInterval = INIT_XE_INTERVAL;

 return data;
 }

 /// <summary>
 /// Xeランプ使用時間の値の入力検証
 /// </summary>
 internal bool ValidateXeLampChangeInterval(int value)
 {
 // Both ends are inclusive: with a range of 100 to 2000, 100 and 2000 pass and 2001 fails.
 return (MIN_XE_INTERVAL <= value && value <= MAX_XE_INTERVAL);
 }
 }
 #endregion
}
