namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ApplicationSystemCheckSummary {
		
		private string dateCheckedField;
		
		private string resultField;
		
		/// <remarks/>
		public string DateChecked {
			get {
				return this.dateCheckedField;
			}
			set {
				this.dateCheckedField = value;
			}
		}
		
		/// <remarks/>
		public string Result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
	}
}
