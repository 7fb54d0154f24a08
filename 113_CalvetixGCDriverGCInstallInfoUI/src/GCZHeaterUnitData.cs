/*
 * Holds one heater row: its port, display name, selected heater type and row position. The
 * constructor fixes the port and derives the initial name from it through NameProvider. The
 * HeaterType setter stores the new value before raising HeaterTypeChanged, so handlers read the
 * updated type. IsInjHeaterUnit and IsDetHeaterUnit classify the current type.
 */
using System;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI {
  /// <summary>
  /// Heater1 から最大10個
  /// 名前はGC2030のみHeater1~なので処理は別に
  /// </summary>
  public class GCZHeaterUnitData {
    /// <summary>
    /// Heater位置 Proguct依存とは限らない.Product依存データから選択する.
    /// </summary>
    private string _name = string.Empty;

    //HeaterPort
    private HeaterPort _port;

    //選択されたHeaterType
    private HeaterType _type;

    //行位置
    private int _pos;

    //変更イベント
    public event EventHandler HeaterTypeChanged;

    /// <summary>
    /// Heaterポート
    /// </summary>
    public HeaterPort HeaterPort {
      get {
        return _port;
      }
      set {
        _port = value;
      }
    }

    /// <summary>
    /// HeaterType プロパティ
    /// </summary>
    public HeaterType HeaterType {
      get {
        return _type;
      }
      set {
        // The change is checked before assigning, so setting the same type again raises no event.
        bool res = (_type != value);
        _type = value;
        if(res) {
          if(HeaterTypeChanged != null) {
            HeaterTypeChanged(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// HeaterName プロパティ
    /// </summary>
    public string HeaterName {
      get {
        return _name;
      }
      set {
        _name = value;
      }
    }

    /// <summary>
    /// Position プロパティ
    /// </summary>
    public int Position {
      get {
        return _pos;
      }
      set {
        _pos = value;
      }
    }
    
    /// <summary>
    /// HeaterName starts as the port's display name, and HeaterType starts at the enum's default
    /// value without raising the event.
    /// </summary>
    public GCZHeaterUnitData(HeaterPort port) {
      _port = port;
      _name = NameProvider.GetDisplayString(_port);
    }

    /// <summary>
    /// True only for the eight injection-side types listed; None and every other type give false.
    /// </summary>
    public bool IsInjHeaterUnit() {
      bool res = false;
      switch(_type) {
        case HeaterType.SPL: //Inj
        case HeaterType.DINJ: //Inj
        case HeaterType.SINJ: //Inj
        case HeaterType.WBI: //Inj
        case HeaterType.OCI: //Inj
        case HeaterType.PREINJ_TOP: //VI
        case HeaterType.PTRINJ_BOTTOM: //VI?
        case HeaterType.PTV: //VI
          res = true;
          break;
        default:
          res = false;
          break;
      }
      return res;
    }

    /// <summary>
    /// Treats every type other than None and the eight injection types as a detector, so a new
    /// HeaterType member counts as a detector by default. The two methods are never both true, and
    /// both return false for None.
    /// </summary>
    public bool IsDetHeaterUnit() {
      bool res = true;
      switch(_type) {
        case HeaterType.None: //なし
          res = false;
          break;
        case HeaterType.SPL: //Inj
        case HeaterType.DINJ: //Inj
        case HeaterType.SINJ: //Inj
        case HeaterType.WBI: //Inj
        case HeaterType.OCI: //Inj
        case HeaterType.PREINJ_TOP: //VI
        case HeaterType.PTRINJ_BOTTOM: //VI?
        case HeaterType.PTV: //VI?
          res = false;
          break;
        default:
          res = true;
          break;
      }
      return res;
    }
  }
}
