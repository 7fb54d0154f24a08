/*
 * Gathers the whole configuration of one GC in a single object. It holds one general config, four
 * auto-injector configs, four injection ports, four detectors, eight heater ports, eighteen APC
 * flow ports and four AFT configs, and each of these 43 fields is created by its initializer. The
 * getters and setters each map a unit id, a port enum or an index to exactly one of these fields.
 * A getter hands out, through an out parameter, a new object built by that type's copy
 * constructor, and a setter stores a new object built from its argument, never the argument
 * itself. The copy constructor rebuilds every field the same way, so a new field must be added to
 * it and to its getter and setter. Most keyed accessors throw ArgumentOutOfRangeException for a
 * key that has no field.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// GCの、マスタデータクラス(バイト配列構造体を含む)
    /// </summary>    
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public class GCZConfig
    {        
        #region Variables

        ///<summary>メインユニット設定</summary>
        private GCZGeneralConfig _gc = new GCZGeneralConfig();
        ///<summary>AOC-20i設定</summary>
        private GCZAutoInjectorConfig _aoc20i = new GCZAutoInjectorConfig();
        ///<summary>AOC-20is設定</summary>
        private GCZAutoInjectorConfig _aoc20is = new GCZAutoInjectorConfig();
        ///<summary>AOC-20dM設定</summary>
        private GCZAutoInjectorConfig _aoc20dM = new GCZAutoInjectorConfig();
        ///<summary>AOC-20dS設定</summary>
        private GCZAutoInjectorConfig _aoc20dS = new GCZAutoInjectorConfig();
        ///<summary>注入口1パラメータ</summary>
        private GCZInjectionPortConfig _inj1 = new GCZInjectionPortConfig();
        ///<summary>注入口2パラメータ</summary>
        private GCZInjectionPortConfig _inj2 = new GCZInjectionPortConfig();
        ///<summary>注入口3パラメータ</summary>
        private GCZInjectionPortConfig _inj3 = new GCZInjectionPortConfig();
        ///<summary>注入口4パラメータ</summary>
        private GCZInjectionPortConfig _inj4 = new GCZInjectionPortConfig();
        ///<summary>検出器1パラメータ</summary>
        private GCZDetectorConfig _det1 = new GCZDetectorConfig();
        ///<summary>検出器2パラメータ</summary>
        private GCZDetectorConfig _det2 = new GCZDetectorConfig();
        ///<summary>検出器3パラメータ</summary>
        private GCZDetectorConfig _det3 = new GCZDetectorConfig();
        ///<summary>検出器4パラメータ</summary>
        private GCZDetectorConfig _det4 = new GCZDetectorConfig();
        ///<summary>ヒータポート1パラメータ</summary>
        private GCZHeaterConfig _heaterINJ1 = new GCZHeaterConfig();
        ///<summary>ヒータポート2パラメータ</summary>
        private GCZHeaterConfig _heaterDET1 = new GCZHeaterConfig();
        ///<summary>ヒータポート3パラメータ</summary>
        private GCZHeaterConfig _heaterINJ2 = new GCZHeaterConfig();
        ///<summary>ヒータポート4パラメータ</summary>
        private GCZHeaterConfig _heaterDET2 = new GCZHeaterConfig();
        ///<summary>ヒータポート5パラメータ</summary>
        private GCZHeaterConfig _heaterAUX3 = new GCZHeaterConfig();
        ///<summary>ヒータポート6パラメータ</summary>
        private GCZHeaterConfig _heaterAUX4 = new GCZHeaterConfig();
        ///<summary>ヒータポート7パラメータ</summary>
        private GCZHeaterConfig _heaterAUX5 = new GCZHeaterConfig();
        ///<summary>ヒータポート8パラメータ</summary>
        private GCZHeaterConfig _heaterSAT = new GCZHeaterConfig();
        ///<summary>AP FLOW 1</summary>
        private GCZAPCConfig _apcFlow1 = new GCZAPCConfig();
        ///<summary>AP FLOW 2</summary>
        private GCZAPCConfig _apcFlow2 = new GCZAPCConfig();
        ///<summary>AP FLOW 3</summary>
        private GCZAPCConfig _apcFlow3 = new GCZAPCConfig();
        ///<summary>AP FLOW 4</summary>
        private GCZAPCConfig _apcFlow4 = new GCZAPCConfig();
        ///<summary>AP FLOW 5</summary>
        private GCZAPCConfig _apcFlow5 = new GCZAPCConfig();
        ///<summary>AP FLOW 6</summary>
        private GCZAPCConfig _apcFlow6 = new GCZAPCConfig();
        ///<summary>AP FLOW 7</summary>
        private GCZAPCConfig _apcFlow7 = new GCZAPCConfig();
        ///<summary>AP FLOW 8</summary>
        private GCZAPCConfig _apcFlow8 = new GCZAPCConfig();
        ///<summary>AP FLOW 9</summary>
        private GCZAPCConfig _apcFlow9 = new GCZAPCConfig();
        ///<summary>AP FLOW 10</summary>
        private GCZAPCConfig _apcFlow10 = new GCZAPCConfig();
        ///<summary>AP FLOW 11</summary>
        private GCZAPCConfig _apcFlow11 = new GCZAPCConfig();
        ///<summary>AP FLOW 12</summary>
        private GCZAPCConfig _apcFlow12 = new GCZAPCConfig();
        ///<summary>AP FLOW 13</summary>
        private GCZAPCConfig _apcFlow13 = new GCZAPCConfig();
        ///<summary>AP FLOW 14</summary>
        private GCZAPCConfig _apcFlow14 = new GCZAPCConfig();
        ///<summary>AP FLOW 15</summary>
        private GCZAPCConfig _apcFlow15 = new GCZAPCConfig();
        ///<summary>AP FLOW 16</summary>
        private GCZAPCConfig _apcFlow16 = new GCZAPCConfig();
        ///<summary>AP FLOW 17</summary>
        private GCZAPCConfig _apcFlow17 = new GCZAPCConfig();
        ///<summary>AP FLOW 18</summary>
        private GCZAPCConfig _apcFlow18 = new GCZAPCConfig();
        ///<summary>AFT1</summary>
        private GCZAFTConfig _aft1 = new GCZAFTConfig();
        ///<summary>AFT2</summary>
        private GCZAFTConfig _aft2 = new GCZAFTConfig();
        ///<summary>AFT3</summary>
        private GCZAFTConfig _aft3 = new GCZAFTConfig();
        ///<summary>AFT4</summary>
        private GCZAFTConfig _aft4 = new GCZAFTConfig();

        #endregion

        #region Constructors

        /// <summary>
        /// 規定値で初期化する
        /// </summary>
        public GCZConfig()
        {            
            // nop
        }

        /// <summary>
        /// GCのユニットIDを指定して初期化する
        /// </summary>
        public GCZConfig(Unit_ID gcUnitID)
            : this()
        {
            // Only the unit id inside the general config is changed; every other part keeps the
            // value from its field initializer, and GetGCUnitID later returns this id.
            this._gc.GCType.UnitID = gcUnitID;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>        
        public GCZConfig(GCZConfig src)
        {                    
            // This constructor does not chain to this(), but the field initializers still run
            // first, and each of the 43 default objects is then replaced here. A null src fails at
            // this first line.
            this._gc = new GCZGeneralConfig(src._gc);            
            this._aoc20i = new GCZAutoInjectorConfig(src._aoc20i);
            this._aoc20is = new GCZAutoInjectorConfig(src._aoc20is);
            this._aoc20dM = new GCZAutoInjectorConfig(src._aoc20dM);
            this._aoc20dS = new GCZAutoInjectorConfig(src._aoc20dS);
            
            // Injection ports and detectors are rebuilt in slot order 1 to 4, matching the fields
            // that GetInjectionPort and GetDetector select.
            this._inj1 = new GCZInjectionPortConfig(src._inj1);
            this._inj2 = new GCZInjectionPortConfig(src._inj2);
            this._inj3 = new GCZInjectionPortConfig(src._inj3);
            this._inj4 = new GCZInjectionPortConfig(src._inj4);
            this._det1 = new GCZDetectorConfig(src._det1);
            this._det2 = new GCZDetectorConfig(src._det2);
            this._det3 = new GCZDetectorConfig(src._det3);
            this._det4 = new GCZDetectorConfig(src._det4);            

            // The eight heater fields line up in order with HeaterPort INJ1, DET1, INJ2, DET2,
            // AUX3, AUX4, AUX5 and SatelliteOven, as mapped in GetHeater and SetHeater.
            this._heaterINJ1 = new GCZHeaterConfig(src._heaterINJ1);
            this._heaterDET1 = new GCZHeaterConfig(src._heaterDET1);
            this._heaterINJ2 = new GCZHeaterConfig(src._heaterINJ2);
            this._heaterDET2 = new GCZHeaterConfig(src._heaterDET2);
            this._heaterAUX3 = new GCZHeaterConfig(src._heaterAUX3);
            this._heaterAUX4 = new GCZHeaterConfig(src._heaterAUX4);
            this._heaterAUX5 = new GCZHeaterConfig(src._heaterAUX5);
            this._heaterSAT = new GCZHeaterConfig(src._heaterSAT);
            
            // The eighteen flow fields correspond in order to FlowPort_General AUX_APC1 to
            // AUX_APC18.
            this._apcFlow1  = new GCZAPCConfig(src._apcFlow1 );
            this._apcFlow2  = new GCZAPCConfig(src._apcFlow2 );
            this._apcFlow3  = new GCZAPCConfig(src._apcFlow3 );
            this._apcFlow4  = new GCZAPCConfig(src._apcFlow4 );
            this._apcFlow5  = new GCZAPCConfig(src._apcFlow5 );
            this._apcFlow6  = new GCZAPCConfig(src._apcFlow6 );
            this._apcFlow7  = new GCZAPCConfig(src._apcFlow7 );
            this._apcFlow8  = new GCZAPCConfig(src._apcFlow8 );
            this._apcFlow9  = new GCZAPCConfig(src._apcFlow9 );
            this._apcFlow10 = new GCZAPCConfig(src._apcFlow10);
            this._apcFlow11 = new GCZAPCConfig(src._apcFlow11);
            this._apcFlow12 = new GCZAPCConfig(src._apcFlow12);
            this._apcFlow13 = new GCZAPCConfig(src._apcFlow13);
            this._apcFlow14 = new GCZAPCConfig(src._apcFlow14);
            this._apcFlow15 = new GCZAPCConfig(src._apcFlow15);
            this._apcFlow16 = new GCZAPCConfig(src._apcFlow16);
            this._apcFlow17 = new GCZAPCConfig(src._apcFlow17);
            this._apcFlow18 = new GCZAPCConfig(src._apcFlow18);

            // The AFT fields _aft1 to _aft4 are the zero-based indexes 0 to 3 used by GetAFT and
            // SetAFT.
            this._aft1 = new GCZAFTConfig(src._aft1);
            this._aft2 = new GCZAFTConfig(src._aft2);
            this._aft3 = new GCZAFTConfig(src._aft3);
            this._aft4 = new GCZAFTConfig(src._aft4);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Get GC ID
        /// </summary>                
        public Unit_ID GetGCUnitID()
        {
            // Reads the id from the current general config, so after SetGCConfig it reflects the
            // id carried by the config that was passed in.
            return this._gc.GCType.UnitID;
        }

        /// <summary>
        /// GC情報を取得する
        /// </summary>             
        public void GetGCConfig(out GCZGeneralConfig gcConfig)
        {
            // The caller gets a separately built object, so changes to it reach this instance only
            // when passed back through SetGCConfig.
            gcConfig = new GCZGeneralConfig(this._gc);
        }

        /// <summary>
        /// GC情報を設定する
        /// </summary>
        public void SetGCConfig(GCZGeneralConfig gcConfig)
        {
            // The whole general config is replaced, including the unit id read by GetGCUnitID and
            // the LineInfo read by GetLineInfo.
            this._gc = new GCZGeneralConfig(gcConfig);
        }
        
        /// <summary>
        /// ライン情報を取得する
        /// </summary>
        public void GetLineInfo(out GCZLineInfo lineInfo)
        {
            // Line info lives inside the general config, so this returns a rebuilt copy of
            // whatever SetGCConfig or a constructor last stored there.
            lineInfo = new GCZLineInfo(this._gc.LineInfo);
        }

		/// <summary>
		/// AOC情報を取得する
		/// </summary>        
		public void GetAOC(Unit_ID aocUnitID, out GCZAutoInjectorConfig aocConfig)
		{
			// 一応、構築済みのクラスのコピーを返す
			switch (aocUnitID)
			{
				// Exactly four Unit_ID values have auto-injector fields, namely AOC20i, AOC20is,
				// AOC20dMaster and AOC20dSlave. Any other Unit_ID throws before aocConfig is
				// assigned.
				case Unit_ID.AOC20i:
					aocConfig = new GCZAutoInjectorConfig(this._aoc20i);
					break;
				case Unit_ID.AOC20is:
					aocConfig = new GCZAutoInjectorConfig(this._aoc20is);
					break;
				case Unit_ID.AOC20dMaster:
					aocConfig = new GCZAutoInjectorConfig(this._aoc20dM);
					break;
				case Unit_ID.AOC20dSlave:
					aocConfig = new GCZAutoInjectorConfig(this._aoc20dS);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
		/// <summary>
		/// AOC情報を設定する
		/// </summary>        
		public void SetAOC(Unit_ID aocUnitID, GCZAutoInjectorConfig aocConfig)
		{
			// 一応、渡されたクラスのコピーを保持する
			switch (aocUnitID)
			{
				// Uses the same four-way mapping as GetAOC; the object stored is built from
				// aocConfig, so the caller's reference is never kept.
				case Unit_ID.AOC20i:
					this._aoc20i = new GCZAutoInjectorConfig(aocConfig);
					break;
				case Unit_ID.AOC20is:
					this._aoc20is = new GCZAutoInjectorConfig(aocConfig);
					break;
				case Unit_ID.AOC20dMaster:
					this._aoc20dM = new GCZAutoInjectorConfig(aocConfig);
					break;
				case Unit_ID.AOC20dSlave:
					this._aoc20dS = new GCZAutoInjectorConfig(aocConfig);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

        /// <summary>
        /// Ｉｎｊ部のコンフィグ情報を取得
        /// </summary>             
        public void GetInjectionPort(InjNo injNo, out GCZInjectionPortConfig injConfig)
        {
            // The slot starts as null so that the default branch needs no throw of its own. For
            // example, InjNo.None leaves config null, and the check below raises
            // ArgumentOutOfRangeException.
            GCZInjectionPortConfig config = null;
            switch (injNo)
            {
                case InjNo.Inj1:
                    config = this._inj1;
                    break;
                case InjNo.Inj2:
                    config = this._inj2;
                    break;
                case InjNo.Inj3:
                    config = this._inj3;
                    break;
                case InjNo.Inj4:
                    config = this._inj4;
                    break;
                default:
                    // nop, do later.
                    break;
            }

            if (config == null)
            {
                throw new ArgumentOutOfRangeException();
            }

            // A new object built from the stored slot, so the stored slot cannot be reached
            // through injConfig.
            injConfig = new GCZInjectionPortConfig(config);
        }

        /// <summary>
        /// Ｉｎｊ部のコンフィグ情報を設定する
        /// </summary>        
        public void SetInjectionPort(InjNo injNo, GCZInjectionPortConfig injConfig)
        {
            // The new object is built before injNo is checked, so an unmapped injNo still
            // constructs it, then throws without storing anything.
            GCZInjectionPortConfig config = new GCZInjectionPortConfig(injConfig);
            switch(injNo)
            {
                case InjNo.Inj1:
                    this._inj1 = config;
                    break;
                case InjNo.Inj2:
                    this._inj2 = config;
                    break;
                case InjNo.Inj3:
                    this._inj3 = config;
                    break;
                case InjNo.Inj4:
                    this._inj4 = config;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        /// <summary>
        /// 検出器情報を取得する
        /// </summary>     
        public void GetDetector(DetNo detNo, out GCZDetectorConfig detConfig)
        {
            // Same null-slot pattern as GetInjectionPort: an unmapped DetNo leaves tmpConfig null
            // and leads to the throw below.
            GCZDetectorConfig tmpConfig = null;
            switch (detNo)
            {
                case DetNo.Det1:
                    tmpConfig = this._det1;
                    break;
                case DetNo.Det2:
                    tmpConfig = this._det2;
                    break;
                case DetNo.Det3:
                    tmpConfig = this._det3;
                    break;
                case DetNo.Det4:
                    tmpConfig = this._det4;
                    break;
                default:
                    // nop, do later.
                    break;
            }

            if (tmpConfig == null)
            {
                throw new ArgumentOutOfRangeException();
            }

            // The caller receives a new object built from the selected detector field.
            detConfig = new GCZDetectorConfig(tmpConfig);
        }

        /// <summary>
        /// 検出器情報を設定する
        /// </summary>        
        public void SetDetector(DetNo detNo, GCZDetectorConfig detConfig)
        {
            GCZDetectorConfig tmpConfig = null;
            // As in SetInjectionPort, the object is built from detConfig before the switch, and an
            // unmapped DetNo throws afterwards with no field changed.
            tmpConfig = new GCZDetectorConfig(detConfig);
            switch (detNo)
            {
                case DetNo.Det1:
                    this._det1 = tmpConfig;
                    break;
                case DetNo.Det2:
                    this._det2 = tmpConfig;
                    break;
                case DetNo.Det3:
                    this._det3 = tmpConfig;
                    break;
                case DetNo.Det4:
                    this._det4 = tmpConfig;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

        }

        /// <summary>
        /// ヒータポート情報を取得する
        /// </summary>        
        public void GetHeater(HeaterPort portNo, out GCZHeaterConfig heaterConfig)
        {
            GCZHeaterConfig tmpConfig = null;
            // Each of the eight HeaterPort values listed selects one heater field, and the result
            // is then rebuilt through the copy constructor below.
            switch (portNo)
            {
                case (HeaterPort.INJ1):
                    tmpConfig = this._heaterINJ1;
                    break;
                case (HeaterPort.DET1):
                    tmpConfig = this._heaterDET1;
                    break;
                case (HeaterPort.INJ2):
                    tmpConfig = this._heaterINJ2;
                    break;
                case (HeaterPort.DET2):
                    tmpConfig = this._heaterDET2;
                    break;
                case (HeaterPort.AUX3):
                    tmpConfig = this._heaterAUX3;
                    break;
                case (HeaterPort.AUX4):
                    tmpConfig = this._heaterAUX4;
                    break;
                case (HeaterPort.AUX5):
                    tmpConfig = this._heaterAUX5;
                    break;
                case (HeaterPort.SatelliteOven):
                    tmpConfig = this._heaterSAT;
                    break;
            }
            // The object handed out is built from the selected heater field rather than being that
            // field.
            heaterConfig = new GCZHeaterConfig(tmpConfig);
        }

        /// <summary>
        /// ヒータポート情報を設定する
        /// </summary>        
        public void SetHeater(HeaterPort portNo, GCZHeaterConfig heaterConfig)
        {
            // Each listed port builds its own object inside its case, so an unlisted port throws
            // before any heater object is constructed.
            switch (portNo)
            {
                case (HeaterPort.INJ1):
                    this._heaterINJ1 = new GCZHeaterConfig(heaterConfig);
                    break;
                case (HeaterPort.DET1):
                    this._heaterDET1 = new GCZHeaterConfig(heaterConfig);
                    break;
                case (HeaterPort.INJ2):
                    this._heaterINJ2 = new GCZHeaterConfig(heaterConfig);
                    break;
                case (HeaterPort.DET2):
                    this._heaterDET2 = new GCZHeaterConfig(heaterConfig);
                    break;
                case (HeaterPort.AUX3):
                    this._heaterAUX3 = new GCZHeaterConfig(heaterConfig);
                    break;
                case (HeaterPort.AUX4):
                    this._heaterAUX4 = new GCZHeaterConfig(heaterConfig);
                    break;
                case (HeaterPort.AUX5):
                    this._heaterAUX5 = new GCZHeaterConfig(heaterConfig);
                    break;
                case (HeaterPort.SatelliteOven):
                    this._heaterSAT = new GCZHeaterConfig(heaterConfig);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// FLOW APCポート情報を取得する
        /// </summary>        
        public void GetAPCFlow(FlowPort_General portNo, out GCZAPCConfig apcFlowConfig)
        {
            GCZAPCConfig tmpConfig = null;
            // AUX_APC1 to AUX_APC18 map one-to-one onto _apcFlow1 to _apcFlow18. Any other
            // FlowPort_General value leaves tmpConfig null, and the check below then throws.
            switch (portNo)
            {
                case FlowPort_General.AUX_APC1 : tmpConfig = this._apcFlow1 ; break;
                case FlowPort_General.AUX_APC2 : tmpConfig = this._apcFlow2 ; break;
                case FlowPort_General.AUX_APC3 : tmpConfig = this._apcFlow3 ; break;
                case FlowPort_General.AUX_APC4 : tmpConfig = this._apcFlow4 ; break;
                case FlowPort_General.AUX_APC5 : tmpConfig = this._apcFlow5 ; break;
                case FlowPort_General.AUX_APC6 : tmpConfig = this._apcFlow6 ; break;
                case FlowPort_General.AUX_APC7 : tmpConfig = this._apcFlow7 ; break;
                case FlowPort_General.AUX_APC8 : tmpConfig = this._apcFlow8 ; break;
                case FlowPort_General.AUX_APC9 : tmpConfig = this._apcFlow9 ; break;
                case FlowPort_General.AUX_APC10: tmpConfig = this._apcFlow10; break;
                case FlowPort_General.AUX_APC11: tmpConfig = this._apcFlow11; break;
                case FlowPort_General.AUX_APC12: tmpConfig = this._apcFlow12; break;
                case FlowPort_General.AUX_APC13: tmpConfig = this._apcFlow13; break;
                case FlowPort_General.AUX_APC14: tmpConfig = this._apcFlow14; break;
                case FlowPort_General.AUX_APC15: tmpConfig = this._apcFlow15; break;
                case FlowPort_General.AUX_APC16: tmpConfig = this._apcFlow16; break;
                case FlowPort_General.AUX_APC17: tmpConfig = this._apcFlow17; break;
                case FlowPort_General.AUX_APC18: tmpConfig = this._apcFlow18; break;                
                default:
                    // nop, do later.
                    break;
            }

            if (tmpConfig == null)
            {
                throw new ArgumentOutOfRangeException();
            }

            // The copy is made only after the port has been checked.
            apcFlowConfig = new GCZAPCConfig(tmpConfig);
        }

        /// <summary>
        /// FLOW APCポート情報を設定する
        /// </summary>        
        public void SetAPCFlow(FlowPort_General portNo, GCZAPCConfig apcFlowConfig)
        {
            // An unlisted FlowPort_General value throws before anything is built, and every listed
            // value replaces exactly one flow field.
            switch (portNo)
            {
                case FlowPort_General.AUX_APC1: this._apcFlow1 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC2: this._apcFlow2 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC3: this._apcFlow3 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC4: this._apcFlow4 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC5: this._apcFlow5 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC6: this._apcFlow6 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC7: this._apcFlow7 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC8: this._apcFlow8 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC9: this._apcFlow9 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC10: this._apcFlow10 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC11: this._apcFlow11 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC12: this._apcFlow12 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC13: this._apcFlow13 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC14: this._apcFlow14 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC15: this._apcFlow15 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC16: this._apcFlow16 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC17: this._apcFlow17 = new GCZAPCConfig(apcFlowConfig); break;
                case FlowPort_General.AUX_APC18: this._apcFlow18 = new GCZAPCConfig(apcFlowConfig); break;                
                default:
                    throw new ArgumentOutOfRangeException();
            }           
        }        

        /// <summary>
        /// AFT情報を取得する
        /// </summary>        
        public void GetAFT(int index, out GCZAFTConfig aftConfig)
        {            
            // Indexes are zero-based, so index 1 returns a rebuilt _aft2. Index 4 or -1 throws
            // ArgumentOutOfRangeException without assigning aftConfig.
            switch (index)
            {
                case 0 :
                    aftConfig = new GCZAFTConfig(this._aft1);
                    break;
                case 1 :
                    aftConfig = new GCZAFTConfig(this._aft2);
                    break;
                case 2 :
                    aftConfig = new GCZAFTConfig(this._aft3);
                    break;
                case 3 :
                    aftConfig = new GCZAFTConfig(this._aft4);
                    break;
                default :
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// AFT情報を設定する
        /// </summary>            
        public void SetAFT(int index, GCZAFTConfig aftConfig)
        {            
            // Uses the same zero-based mapping as GetAFT(int); an out-of-range index throws with
            // no field changed.
            switch (index)
            {
                case 0 :
                    this._aft1 = new GCZAFTConfig(aftConfig);
                    break;
                case 1 :
                    this._aft2 = new GCZAFTConfig(aftConfig);
                    break;
                case 2 :
                    this._aft3 = new GCZAFTConfig(aftConfig);
                    break;
                case 3 :
                    this._aft4 = new GCZAFTConfig(aftConfig);
                    break;
                default :
                    throw new ArgumentOutOfRangeException();
            }
        }

        public void GetAFT(AFTNo aftNo, out GCZAFTConfig aftConfig)
        {
            // -1 is a sentinel, so an AFTNo with no case stays -1 and the delegated GetAFT(int)
            // throws. For example, AFTNo.AFT3 becomes 2 and returns a rebuilt _aft3.
            int index = -1;
            switch (aftNo)
            {
                case AFTNo.AFT1:
                    index = 0;
                    break;
                case AFTNo.AFT2:
                    index = 1;
                    break;
                case AFTNo.AFT3:
                    index = 2;
                    break;
                case AFTNo.AFT4:
                    index = 3;
                    break;
            }
            this.GetAFT(index, out aftConfig);
        }

        public void SetAFT(AFTNo aftNo, GCZAFTConfig aftConfig)
        {
            // Same sentinel as the getter: an unmapped AFTNo passes -1 to SetAFT(int), which
            // throws, and AFT2 becomes 1 and replaces _aft2.
            int index = -1;
            switch(aftNo)
            {
                case AFTNo.AFT1:
                    index = 0;
                    break;
                case AFTNo.AFT2:
                    index = 1;
                    break;
                case AFTNo.AFT3:
                    index = 2;
                    break;
                case AFTNo.AFT4:
                    index = 3;
                    break;
            }
            this.SetAFT(index, aftConfig);
        }

        public void GetInjectionPorts(out List<GCZInjectionPortConfig> listInj)
        {
            // A new list is created on every call, so callers can change it without affecting this
            // instance.
            listInj = new List<GCZInjectionPortConfig>();
            // Enum.GetValues returns the members sorted by their underlying value, which sets the
            // order of the list.
            Array arr = System.Enum.GetValues(typeof(InjNo));
            GCZInjectionPortConfig inj_config;
            foreach (InjNo inj_no in arr)
            {
                // None is skipped because GetInjectionPort throws for any value that has no field.
                if (inj_no == InjNo.None)
                {
                    continue;
                }

                inj_config = null;
                // Any other InjNo member besides Inj1 to Inj4 would throw here, so adding one to
                // InjNo needs a matching field and case. If InjNo holds only None and Inj1 to
                // Inj4, the list gets four entries.
                GetInjectionPort(inj_no, out inj_config);
                listInj.Add(inj_config);
            }
        }

        #endregion
    }
}
