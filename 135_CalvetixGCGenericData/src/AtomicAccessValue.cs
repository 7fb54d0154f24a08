/*
 * Wraps a struct value behind a private lock, so a read and a write never overlap; the getter
 * copies the value inside the lock and returns that copy after releasing it.
 */
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCGenericData {
  /// <summary>
  /// 値型を保持し、スレッドセーフな読み書きが行えるクラスです。
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public class AtomicAccessValue<T>
    where T:struct
  {
    // 値
    private T _value;

    // ロックオブジェクト
    private object _lockObject = new object();

    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="initial"></param>
    public AtomicAccessValue(T initial) {
      lock (_lockObject) {
        _value = initial;
      }
    }

    /// <summary>
    /// 値
    /// </summary>
    public T Value {
      get {
        T copedValue;
        lock (_lockObject) {
          copedValue = _value;
        }
        return copedValue;
      }
      set {
        lock (_lockObject) {
          _value = value;
        }
      }
    }
  }
}
