/*
 * Holds one ComponentDevice per unit slot of an LC system: a Syscon, four pumps, a sampler, four
 * ovens, two detectors, two Subcon slots, an Frc and a PDA. The constructor creates every slot up
 * front with its resource name, so no slot is ever null. SetLCnf passes configuration entries to
 * the matching slots and ClearLCnf clears them again; the PDA slot is set or cleared only through
 * SetPdaAddress. The Get...Components methods and Is...Used properties read each slot's IsOnline
 * state, and for system checks LCID.IsVP on its ID, to build ordered device lists or yes/no
 * answers.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet.Properties;

namespace Calvetix.LCDriver.CbmNet
{
	public class ComponentConfig
	{
		public const int MAX_PUMP			= 4;
		public const int MAX_OVEN			= 4;
		public const int MAX_DETECTOR		= 2;
		public const int MAX_SUBCON			= 2;

		private LCNF				_lcnf;

		private ComponentDevice		_syscon;
		private ComponentDevice[]	_pump;
		private ComponentDevice		_sampler;
		private ComponentDevice[]	_oven;
		private ComponentDevice[]	_detector;
		private ComponentDevice[]	_subcon;
		private ComponentDevice		_frc;
		private ComponentDevice		_pda;

		public ComponentDevice Syscon	{ get { return _syscon;}}
		public ComponentDevice Pump(int index) {return _pump[index];}
		public ComponentDevice Sampler	{ get { return _sampler;}}
		public ComponentDevice Oven(int index) {return _oven[index];}
		public ComponentDevice Detector(int index) { return _detector[index]; }
		public ComponentDevice Subcon(int index) { return _subcon[index]; }
		public ComponentDevice Frc { get { return _frc; } }
		public ComponentDevice PDA { get { return _pda; } }

		//======================================================================
		//概	要	変数の初期化
		//======================================================================
		public ComponentConfig()
		{
			_lcnf		= null;

			_syscon		= new ComponentDevice(Properties.Resources.ComponentName_Syscon);

			_pump		= new ComponentDevice[MAX_PUMP];
			string[] pumpNames	= new string[]{Properties.Resources.ComponentName_PumpA,
												Properties.Resources.ComponentName_PumpB,
												Properties.Resources.ComponentName_PumpC,
												Properties.Resources.ComponentName_PumpD};
			for(int i = 0; i < MAX_PUMP; i++)
			{
				_pump[i] = new ComponentDevice(pumpNames[i]);
			}
			_sampler	= new ComponentDevice(Properties.Resources.ComponentName_Sampler);
			_oven		= new ComponentDevice[MAX_OVEN];
			string[] ovenNames	= new string[]{Properties.Resources.ComponentName_OvenA,
												Properties.Resources.ComponentName_OvenB,
												Properties.Resources.ComponentName_OvenC,
												Properties.Resources.ComponentName_OvenD};
			for(int i = 0; i < MAX_OVEN; i++)
			{
				_oven[i] = new ComponentDevice(ovenNames[i]);
			}
			_detector	= new ComponentDevice[MAX_DETECTOR];
			string[] detectorNames	= new string[]{Properties.Resources.ComponentName_DetA,
												Properties.Resources.ComponentName_DetB};
			for(int i = 0; i < MAX_DETECTOR; i++)
			{
				_detector[i] = new ComponentDevice(detectorNames[i]);
			}
			_subcon		= new ComponentDevice[MAX_SUBCON];
			string[] subconNames	= new string[]{Properties.Resources.ComponentName_SubcA,
												Properties.Resources.ComponentName_SubcB};
			for(int i = 0; i < MAX_SUBCON; i++)
			{
				_subcon[i] = new ComponentDevice(subconNames[i]);
			}
			_frc		= new ComponentDevice(Properties.Resources.ComponentName_Frc);
			_pda		= new ComponentDevice(Properties.Resources.ComponentName_PDA);
		}

		//======================================================================
		//概	要	アプラの方の変数に設定する。
		//引	数	lcnf	I	LCNF情報
		//======================================================================
		public void SetLCnf(LCNF lcnf)
		{
			// The Syscon always receives the SclInf section with 0 as its second argument. Each
			// station entry below is passed its position in StInf plus one, so the first entry
			// gets 1.
			_syscon.SetCnf(lcnf.SclInf, 0);
			// Each entry is routed by the type tests in this fixed order, so an entry that reports
			// more than one type goes to the first matching branch. Entries that match none of the
			// tests are ignored.
			for(int i = 0; i < lcnf.StInf.Length; i++)
			{
				LcnfSt st = lcnf.StInf[i];
				if(st.IsPump)
				{
					// Pumps are placed by NoOfABC, which must lie in 0..MAX_PUMP-1. An entry is
					// applied only while that slot's CH is still negative, so a slot that already
					// has a non-negative CH keeps its earlier configuration.
					if(_pump[st.NoOfABC].CH < 0){
						_pump[st.NoOfABC].SetCnf(st, i + 1);
					}
				}
				else if(st.IsSampler)
				{
					if(_sampler.CH < 0)
					{
						_sampler.SetCnf(st, i + 1);
					}
				}
				else if(st.IsOven)
				{
					// Ovens have no letter index: each entry goes to the lowest slot whose CH is
					// negative. When no slot has a negative CH, the entry is dropped.
					for(int j = 0; j < MAX_OVEN; j++)
					{
						if(_oven[j].CH < 0)
						{
							_oven[j].SetCnf(st, i + 1);
							break;
						}
					}
				}
				else if(st.IsDet)
				{
					// Detectors are placed by NoOfABC, which must lie in 0..MAX_DETECTOR-1, under
					// the same negative-CH rule as pumps.
					if(_detector[st.NoOfABC].CH < 0)
					{
						_detector[st.NoOfABC].SetCnf(st, i + 1);
					}
				}
				else if(st.IsSubcon)
				{
					for(int j = 0; j < MAX_SUBCON; j++)
					{
						if(_subcon[j].CH < 0)
						{
							_subcon[j].SetCnf(st, i + 1);
							break;
						}
					}
				}
				else if(st.IsFrc)
				{
					if(_frc.CH < 0){
						_frc.SetCnf(st, i+ 1);
					}
				}
			}	
		}

		//======================================================================
		//概	要	アプラの方の変数をクリアする。
		//======================================================================
		public void ClearLCnf()
		{
			// Clears every slot that SetLCnf can fill. _pda is left untouched, so its state lasts
			// until SetPdaAddress is called again.
			_syscon.ClearCnf();
			for(int i = 0; i < MAX_PUMP; i++)
			{
				_pump[i].ClearCnf();
			}
			_sampler.ClearCnf();
			for(int i = 0; i < MAX_OVEN; i++)
			{
				_oven[i].ClearCnf();
			}
			for(int i = 0; i < MAX_DETECTOR; i++)
			{
				_detector[i].ClearCnf();
			}
			for(int i = 0; i < MAX_SUBCON; i++)
			{
				_subcon[i].ClearCnf();
			}
			_frc.ClearCnf();
		}

		//======================================================================
		//概	要	PDAアドレスを設定する。
		//引	数	pdaAddress	I	PDAアドレス
		//======================================================================
		public void SetPdaAddress(string pdaAddress)
		{
			// Only whether the address is null or empty matters; the string itself is not stored.
			// A non-empty address configures the PDA slot from a fresh LcnfSt with StID 67 and
			// slot number 255, while null or empty clears it.
			if(!string.IsNullOrEmpty(pdaAddress))
			{
				LcnfSt	st	= new LcnfSt();
				st.StID = 67;
				_pda.SetCnf(st, 255);
			}
			else
			{
				_pda.ClearCnf();
			}
		}

		//======================================================================
		//概	要	オンラインのコンポーネント一覧を取得する。
		//戻	値	コンポーネント一覧
		//======================================================================
		public ComponentDevice[] GetOnlineComponents()
		{
			// The result lists pumps, detectors, ovens, sampler, Subcon slots, PDA, Syscon and
			// Frc, in that order. Each array loop stops at the first offline slot, so only a
			// leading run of online units is listed. For example, with pumps A and C online and B
			// offline, only A is returned.
			List<ComponentDevice>	lstDevice = new List<ComponentDevice>();

			for(int i = 0; i < MAX_PUMP; i++)
			{
				if(!_pump[i].IsOnline)
				{
					break;
				}
				lstDevice.Add(_pump[i]);
			}
			for(int i = 0; i < MAX_DETECTOR; i++)
			{
				if(!_detector[i].IsOnline)
				{
					break;
				}
				lstDevice.Add(_detector[i]);
			}
			for(int i = 0; i < MAX_OVEN; i++)
			{
				if(!_oven[i].IsOnline)
				{
					break;
				}
				lstDevice.Add(_oven[i]);
			}
			if(_sampler.IsOnline)
			{
				lstDevice.Add(_sampler);
			}
			for(int i = 0; i < MAX_SUBCON; i++)
			{
				if(!_subcon[i].IsOnline)
				{
					break;
				}
				lstDevice.Add(_subcon[i]);
			}
			if(_pda.IsOnline)
			{
				lstDevice.Add(_pda);
			}
			if(_syscon.IsOnline)
			{
				lstDevice.Add(_syscon);
			}
			if(_frc.IsOnline)
			{
				lstDevice.Add(_frc);
			}
			return lstDevice.ToArray();
		}

		public ComponentDevice[] GetSystemCheckComponents()
		{
			// Unlike GetOnlineComponents, every slot is tested on its own, with no stop at gaps. A
			// unit is listed only when it is online and LCID.IsVP accepts its ID; the Frc is the
			// one exception and only needs to be online. The order also differs: pumps, PDA,
			// detectors, ovens, sampler, Subcon slots, Frc, Syscon.
			List<ComponentDevice>	lstDevice = new List<ComponentDevice>();

			// ポンプ
			for(int i = 0; i < MAX_PUMP; i++)
			{
				if(_pump[i].IsOnline && LCID.IsVP(_pump[i].ID))
				{
					lstDevice.Add(_pump[i]);
				}
			}
			if(_pda.IsOnline && LCID.IsVP(_pda.ID))
			{
				lstDevice.Add(_pda);
			}
			for(int i = 0; i < MAX_DETECTOR; i++)
			{
				if(_detector[i].IsOnline && LCID.IsVP(_detector[i].ID))
				{
					lstDevice.Add(_detector[i]);
				}
			}
			for(int i = 0; i < MAX_OVEN; i++)
			{
				if(_oven[i].IsOnline && LCID.IsVP(_oven[i].ID))
				{
					lstDevice.Add(_oven[i]);
				}
			}
			if(_sampler.IsOnline && LCID.IsVP(_sampler.ID))
			{
				lstDevice.Add(_sampler);
			}
			for(int i = 0; i < MAX_SUBCON; i++)
			{
				if(_subcon[i].IsOnline && LCID.IsVP(_subcon[i].ID))
				{
					lstDevice.Add(_subcon[i]);
				}
			}
			if(_frc.IsOnline)
			{
				lstDevice.Add(_frc);
			}
			if(_syscon.IsOnline && LCID.IsVP(_syscon.ID))
			{
				lstDevice.Add(_syscon);
			}
			return lstDevice.ToArray();
		}

		public ComponentDevice[] GetSystemCheckComponents_LC2030()
		{
			// Checks only the Syscon and the two detectors, using the same online-and-IsVP test,
			// with the Syscon listed first.
			List<ComponentDevice>	lstDevice = new List<ComponentDevice>();

			if(_syscon.IsOnline && LCID.IsVP(_syscon.ID))
			{
				lstDevice.Add(_syscon);
			}
			for(int i = 0; i < MAX_DETECTOR; i++)
			{
				if(_detector[i].IsOnline && LCID.IsVP(_detector[i].ID))
				{
					lstDevice.Add(_detector[i]);
				}
			}
			return lstDevice.ToArray();
		}

		//======================================================================
		//概	要	LC通信対象ポンプ有りかどうかを判断
		//戻	値	LC通信対象かどうか
		//======================================================================
		public bool IsPumpUsed
		{
			get
			{
				// True as soon as any pump slot is online, regardless of gaps between slots.
				for(int i = 0; i < MAX_PUMP; i++)
				{
					if(_pump[i].IsOnline)
					{
						return true;
					}
				}
				return false;
			}
		}

		//======================================================================
		//概	要	LC通信対象オーブン有りかどうかを判断
		//戻	値	LC通信対象かどうか
		//======================================================================
		public bool IsOvenUsed
		{
			get
			{
				for(int i = 0; i < MAX_OVEN; i++)
				{
					if(_oven[i].IsOnline)
					{
						return true;
					}
				}
				return false;
			}
		}

		//======================================================================
		//概	要	LC通信対象サンプラ有りかどうかを判断
		//戻	値	LC通信対象かどうか
		//======================================================================
		public bool IsSamplerUsed
		{
			get
			{
				return _sampler.IsOnline;
			}
		}
	}
}
