/*
 * Binds the shared resource base to method data and its property manager.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.PDA
{
	class MethodResources : RCResources<MethodData, MethodPropertyManager>
	{
	}
}
