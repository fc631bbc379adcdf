/*
 * Loads the part or sheathing split configurations from the folder chosen by T and prepares them
 * for editing. After a read, every loaded item goes through
 * ModifySingePartOrSheathingConfigurationVmRepository<T>.OnDeserializedFillNeededData. The static
 * helpers fill in what the files do not hold: a split strategy for part configurations and the
 * current document's division profiles. For each layout, they then re-match the saved profile
 * against that list.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Repository.Common;
using ElveVio.Repository.Configuration;
using ElveVio.Repository.Repositories.Implementations;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.Split.Strategies;
using ElveVio.SplitExtentions;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration
{
	// The part (T = PartConfigurationVM) or sheathing (T = SheathingConfigurationVM) split configurations saved in their folder.
	public class PartOrSheathingConfigurationVmRepository<T> : GenericRepository<T>
		where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
	{
		public PartOrSheathingConfigurationVmRepository() : base(true)
		{
		}

		public override string GetPath()
		{
			// This is an exact type test, so any T other than SheathingConfigurationVM itself,
			// PartConfigurationVM included, reads from the parts folder.
			return typeof(T) == typeof(SheathingConfigurationVM) ? GLOBAL_PARAMETERS.GetSplitSheathingPartsConfigPath() : GLOBAL_PARAMETERS.GetSplitPartsConfigPath();
		}

		protected override IEnumerable<DeserializedObjectFromFile<T>> OnAllConfigurationsWasReadFromRepository(IEnumerable<DeserializedObjectFromFile<T>> configs)
		{
			// ToList makes the ForEach work on the very list that is returned, so the changes made
			// to each Item reach the caller.
			var list = configs.ToList();
			list.ForEach(x => ModifySingePartOrSheathingConfigurationVmRepository<T>.OnDeserializedFillNeededData(x.Item));
			return list;
		}

		// what a part configuration does not keep in its file: the split strategy object when none was saved, the document's division profiles
		public static void FilllConfigurationsDataAfterReadFromDisk(List<DeserializedObjectFromFile<T>> configurations)
		{
			// The profiles come from GLOBAL_SETTINGS.DocumentStatic, so that document has to be
			// set before this runs, as PartOrSheathingConfigurationShower.ShowForm does.
			List<FamilySymbol> profiles = PartSplitCalculationUtils.GetAvailableDivisionProfiles(GLOBAL_SETTINGS.DocumentStatic);
			List<SerializedType> available = profiles.Select(x => new SerializedType(x)).ToList();
			// This entry has the same "-- None --" / "-1" values as SheatingLayout's default
			// DivisionProfile, and FillDivisionProfiles falls back to it by TypeUID "-1".
			available.Add(new SerializedType { TypeName = "-- None --", TypeUID = "-1" });

			// OfType skips anything that is not a PartConfigurationVM, so for T =
			// SheathingConfigurationVM the loop does nothing; FillNeededData covers those.
			foreach (var item in configurations.Select(x => x.Item).OfType<PartConfigurationVM>())
			{
				// SplitS starts null in PartSplitSettings; a file saved without one gets a fresh
				// SplitSettings here.
				if (item.SplitSettings.SplitS == null)
					item.SplitSettings.SplitS = new SplitSettings();
				FillDivisionProfiles(item.SheatingLayoutSettings, available, profiles);
			}
		}

		public static void FillNeededData(List<SerializedType> availableDivisionProfiles, List<FamilySymbol> profiles, SheathingConfigurationVM config)
		{
			// Both layers get the same list instance as their choices.
			FillDivisionProfiles(config.SheatingLayoutSettings.InnerSheathing, availableDivisionProfiles, profiles);
			FillDivisionProfiles(config.SheatingLayoutSettings.OuterSheathing, availableDivisionProfiles, profiles);
		}

		// the saved profile is found by UniqueId, else by name (another document), else it becomes "-- None --"
		private static void FillDivisionProfiles(SheatingLayout layout, List<SerializedType> available, List<FamilySymbol> profiles)
		{
			layout.AvailableDivisionProfiles = available;
			SerializedType saved = layout.DivisionProfile;
			// For example, a profile saved in another document has a UniqueId that matches nothing
			// here, but a symbol whose SerializedType name is equal is still picked.
			FamilySymbol symbol = profiles.FirstOrDefault(x => x.UniqueId == saved?.TypeUID)
				?? profiles.FirstOrDefault(x => new SerializedType(x).TypeName == saved?.TypeName);
			// The value is taken from available rather than newly made, so DivisionProfile is the
			// same instance as one entry of AvailableDivisionProfiles; when no symbol was found,
			// the lookup of "-1" picks the None entry.
			layout.DivisionProfile = available.FirstOrDefault(x => x.TypeUID == (symbol?.UniqueId ?? "-1"));
		}
	}
}
