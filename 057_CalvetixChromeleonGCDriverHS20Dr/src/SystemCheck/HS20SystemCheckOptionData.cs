/*
 * Holds the HS20 system check options, namely whether to check consumables, whether to check the
 * needle, and the operator name, all fixed at construction and exposed read-only.
 */
using System;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
	public class HS20SystemCheckOptionData : SystemCheckOptionData
	{
		private bool _consumable;
		private bool _needleCheck;
		private String _operator;

		public HS20SystemCheckOptionData(bool consumable, bool needleCheck, string operatorName)
		{
			_consumable = consumable;
			_needleCheck = needleCheck;
			_operator = operatorName;
		}

		public bool Consumable
		{
			get { return _consumable; }
		}


		public bool NeedleCheck
		{
			get { return _needleCheck; }
		}

		public string Operator
		{
			get { return _operator; }
		}
	}
}
