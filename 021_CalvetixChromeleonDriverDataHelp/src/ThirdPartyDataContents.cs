/*
 * Data contract for a module's method data: a module ID number, method XML and two lists of IDs.
 * The lists stay null unless they are assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Calvetix.ChromeleonDriver.Infrastructure;


namespace Calvetix.ChromeleonDriver.DataHelper
{
	/// <summary>
	/// ThirdParyDataのメソッドデータを保持する。
	/// </summary>
	[DataContractAttribute]
	public class ThirdPartyDataContents {
		[DataMemberAttribute]
		public string ModuleIDNo {get; set;}

		[DataMemberAttribute]
		public string MethodXML {get; set;}

		[DataMemberAttribute]
		public List<string> FaileIDs {get;set;}

		[DataMemberAttribute]
		public List<string> NotFoundIDs {get; set;}
	}
}
