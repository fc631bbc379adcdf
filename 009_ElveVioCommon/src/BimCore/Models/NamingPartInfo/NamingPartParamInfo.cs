using ElveVio.BimCore.Models.Parameters;

namespace ElveVio.BimCore.Models.NamingPartInfo
{
	// One part of a name built from parameters: Prefix + value of P + Suffix.
	public class NamingPartParamInfo
	{
		public ParamInfo P { get; set; }
		public string Prefix { get; set; } = "";
		public string Suffix { get; set; } = "";
	}
}
