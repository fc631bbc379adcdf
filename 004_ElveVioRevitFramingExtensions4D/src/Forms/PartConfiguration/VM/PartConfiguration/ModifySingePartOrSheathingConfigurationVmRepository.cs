/*
 * Sets up a repository that holds exactly one part or sheathing configuration taken from a
 * PartOrSheathingConfiguration, rather than a list read from disk. The type argument T selects
 * both the source property and the config folder path. The constructor seeds the name provider and
 * the configuration list, then fills in data the view model needs. Saving uses a GUID suffix of
 * "Instance" to tell an edited working copy from the stored original; only the working-copy branch
 * writes to disk through Persist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElveVio.Repository.Common;
using ElveVio.Repository.Configuration;
using ElveVio.Repository.Configuration.Interfaces;
using ElveVio.Repository.Repositories.Implementations;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.Split.Strategies;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration
{
	public class ModifySingePartOrSheathingConfigurationVmRepository<T> : GenericRepository<T>
		where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
	{
		private readonly string _pathToConfigs;

		public ModifySingePartOrSheathingConfigurationVmRepository(PartOrSheathingConfiguration psc) : base(false)
		{
			// ss and _pathToConfigs are set only when T is exactly one of the two view-model types
			// checked below.
			T ss = null;

			if (typeof(T) == typeof(SheathingConfigurationVM))
			{
				ss = psc.SheathingConfiguration as T;
				_pathToConfigs = GLOBAL_PARAMETERS.GetSplitSheathingPartsConfigPath();
			}

			if (typeof(T) == typeof(PartConfigurationVM))
			{
				ss = psc.PanelingConfiguration as T;
				_pathToConfigs = GLOBAL_PARAMETERS.GetSplitPartsConfigPath();
			}

			// The default name provider points at the folder chosen above and starts with the
			// seeded configuration's name.
			DefaultConfigInfo = new DefaultConfigurationNameProvider(_pathToConfigs) {ConfigurationName = ss.ConfigurationName};
			// An empty string is passed as the file path for the single seeded entry.
			_configurations = new List<DeserializedObjectFromFile<T>> {new DeserializedObjectFromFile<T>(ss, string.Empty)};
			OnDeserializedFillNeededData(ss);
		}

		public override bool InsertToConfigurationsPartOrSheathing(T newConfig)
		{
			// The list is copied and the field reassigned instead of added to in place, so code
			// still holding the old list reference does not see the new entry.
			List<DeserializedObjectFromFile<T>> configurations = new List<DeserializedObjectFromFile<T>>(_configurations);
			configurations.Add(new DeserializedObjectFromFile<T>(newConfig, string.Empty));
			_configurations = configurations;
			return true;
		}

		public override bool SaveConfigurationWithInstanceLogic(T config, bool plsOnlyInstances = false)
		{
			// An "Instance" suffix marks a working copy whose edits are to be written back onto
			// the original entry.
			if (config.GUID.EndsWith("Instance"))
			{
				// Replace removes every "Instance" occurrence, not only the suffix: "abcInstance"
				// becomes "abc".
				string guidOriginal = config.GUID.Replace("Instance", "");
				DeserializedObjectFromFile<T> orig = Configurations.FirstOrDefault(x => x.Item.GUID == guidOriginal);

				if (orig != null)
				{
					// Edits go onto a copy that keeps the original's name and GUID, so the stored
					// entry keeps its identity.
					T cfg = config.Copy();
					cfg.ConfigurationName = orig.Item.ConfigurationName;
					cfg.GUID = orig.Item.GUID;
					orig.Item = cfg;
					orig.Item.Persist();
					return true;
				}
			}
			else
			{
				if (!plsOnlyInstances)
				{
					// A plain config is only marked as an instance and named as the default here;
					// nothing is persisted in this branch.
					config.GUID += "Instance";
					DefaultConfigInfo.ConfigurationName = config.ConfigurationName;
					return true;
				}
			}

			// False means either no original matched the stripped GUID or plsOnlyInstances blocked
			// marking a plain config.
			return false;
		}

		public static void OnDeserializedFillNeededData(T item)
		{
			try
			{
				PartConfigurationVM pcm = item as PartConfigurationVM;

				if (pcm != null)
				{
					List<DeserializedObjectFromFile<T>> items = new List<DeserializedObjectFromFile<T>>();
					// The item is wrapped in a one-element list so the shared routine for configs
					// read from disk can be reused.
					items.Add(new DeserializedObjectFromFile<T>((dynamic) pcm, string.Empty));
					PartOrSheathingConfigurationVmRepository<T>.FilllConfigurationsDataAfterReadFromDisk(items);
				}

				SheathingConfigurationVM scm = item as SheathingConfigurationVM;

				if (scm != null)
				{
					// Division profiles come from the active document held in
					// GLOBAL_SETTINGS.DocumentStatic.
					List<Autodesk.Revit.DB.FamilySymbol> profiles = PartSplitCalculationUtils.GetAvailableDivisionProfiles(GLOBAL_SETTINGS.DocumentStatic);

					List<SerializedType> availableDivisionProfiles =
						profiles.Select(x => new SerializedType(x)).ToList();

					// A "-- None --" entry with TypeUID "-1" is appended after the document's
					// profiles.
					availableDivisionProfiles.Add(new SerializedType {TypeName = "-- None --", TypeUID = "-1"});

					PartOrSheathingConfigurationVmRepository<T>.FillNeededData(availableDivisionProfiles, profiles, scm);
				}
			}
			catch
			{
			}
		}

		public override string GetPath()
		{
			// Returns the folder chosen in the constructor for the type argument.
			return _pathToConfigs;
		}
	}
}
