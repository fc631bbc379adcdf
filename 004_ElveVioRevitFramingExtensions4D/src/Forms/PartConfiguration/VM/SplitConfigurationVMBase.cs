/*
 * Gives every split configuration a GUID, a name, its file path, an XML deep copy and saving. T is
 * the derived type itself, so Copy returns that type. GetFolder is the only thing each derived
 * class supplies.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ElveVio.Repository.Configuration;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Utilities;
using ElveVio.Utilities.XmlExtentions;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// A named part or sheathing split configuration, saved as "<ConfigurationName>.xml" in the folder GetFolder().
	public abstract class SplitConfigurationVMBase<T> : BindableBase, IXmlConfiguration, IXmlConfigurationWithPersistance<T>
		where T : SplitConfigurationVMBase<T>
	{
		/// <summary>
		/// A new instance gets a fresh GUID, which a value read from a file then replaces through
		/// the public setter.
		/// </summary>
		private string _guid = Guid.NewGuid().ToString();
		private string _configurationName;

		public string GUID { get { return _guid; } set { SetProperty(ref _guid, value); } }
		public string ConfigurationName { get { return _configurationName; } set { SetProperty(ref _configurationName, value); } }

		protected abstract string GetFolder();

		public string GetFilePath()
		{
			// For example, ConfigurationName "Wall A" becomes "Wall A.xml" in GetFolder(); names
			// that FixFileNameValid turns into the same string share one file.
			return Path.Combine(GetFolder(), ConfigurationName.FixFileNameValid() + ".xml");
		}

		// a deep copy (through XML)
		public T Copy()
		{
			return (this as T).CopyThroughXml();
		}

		public void Persist()
		{
			// The file name comes from the current ConfigurationName, so after a rename the next
			// Persist writes to a different file.
			this.SerializeXmlFile(GetFilePath());
		}
	}
}
