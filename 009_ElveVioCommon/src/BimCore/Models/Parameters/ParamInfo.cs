using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementUtils;

namespace ElveVio.BimCore.Models.Parameters
{
	// A parameter of an element kind. Guid is its key: "{name or built-in}-{Instance|Type}[Shared]-{shared guid or -1}-{built-in value}",
	// e.g. "ALL_MODEL_MARK-Instance--1--1001203", "FM SortMark-InstanceShared-af185362-...--1".
	public class ParamInfo
	{
		public string Guid { get; set; }
		public string Name { get; set; }
		public StorageType ParamStorageType { get; set; }
		public bool IsType { get; set; }
		public string SharedGuid { get; set; } = "";
		public BuiltInParameter BuiltInParameter { get; set; } = BuiltInParameter.INVALID;

		// the value on the element (or its type) as text; an element id gives the referenced element's name
		public object this[Element e] => GetValueString(e);

		public static ParamInfo Create(Parameter p, bool isType)
		{
			var bip = (p.Definition as InternalDefinition)?.BuiltInParameter ?? BuiltInParameter.INVALID;
			string shared = p.IsShared ? p.GUID.ToString() : "";
			string key = bip != BuiltInParameter.INVALID ? bip.ToString() : p.Definition.Name;
			return new ParamInfo
			{
				Guid = $"{key}-{(isType ? "Type" : "Instance")}{(p.IsShared ? "Shared" : "")}-{(p.IsShared ? shared : "-1")}-{(int)bip}",
				Name = p.Definition.Name,
				ParamStorageType = p.StorageType,
				IsType = isType,
				SharedGuid = shared,
				BuiltInParameter = bip
			};
		}

		// the instance and type parameters of an element
		public static List<ParamInfo> CollectFromElement(Element e)
		{
			var result = e.GetOrderedParameters().Select(p => Create(p, false)).ToList();
			Element type = e.Document?.GetElement(e.GetTypeId());
			if (type != null)
				result.AddRange(type.GetOrderedParameters().Select(p => Create(p, true)));
			return result;
		}

		public Parameter GetParameter(Element e)
		{
			Element owner = IsType ? e?.Document?.GetElement(e.GetTypeId()) : e;
			if (owner == null) return null;
			if (BuiltInParameter != BuiltInParameter.INVALID) return owner.get_Parameter(BuiltInParameter);
			if (!string.IsNullOrEmpty(SharedGuid)) return owner.get_Parameter(new System.Guid(SharedGuid));
			return owner.LookupParameter(Name);
		}

		public string GetValueString(Element e)
		{
			Parameter p = GetParameter(e);
			if (p == null) return null;
			if (p.StorageType == StorageType.ElementId)
				return e.Document?.GetElement(p.AsElementId())?.Name;
			return p.GetParameterValueString(true);
		}

		public override string ToString() => Name;
	}
}
