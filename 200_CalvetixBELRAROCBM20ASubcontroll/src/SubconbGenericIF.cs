/*
 * A generic interface for the B sub-controller whose behaviour comes entirely from RCGenericIFBase
 * typed with ConfigDataB.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.UniversalControl.Types;
using System.Xml.Serialization;

using CommonData = Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	public class SubconbGenericIF : RCGenericIFBase<ConfigDataB>
	{
		public SubconbGenericIF()
		{
		}
	}
}
