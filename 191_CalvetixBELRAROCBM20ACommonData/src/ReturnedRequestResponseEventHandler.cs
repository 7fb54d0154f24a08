/*
 * Handler type that receives a response as an XML string.
 */
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public delegate void ReturnedRequestResponseEventHandler(string xmlResponse);
}
