using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Autodesk.Revit.DB;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.Common.Filtering.Model;
using ElveVio.CommonControls.Views;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Forms;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// Shows the marking configuration in the tree window; OK saves it to its file.
	public static class MarkingConfigTMainWindowShower
	{
		public static bool ShowForm(string title, MarkingConfigTreeWindowVM vm, DocumentContainer docH, string helpUrl, MarkingConfigUISettings uiSettings,
			string directory, Dictionary<MarkingUiCategory, List<IFilterBy<Element, Parameter, object>>> filtersByCategory,
			Dictionary<MarkingUiCategory, List<ParamInfo>> namingPartsByCategory)
		{
			// the tree is built in the VM's constructor: build it again with the filter rows and the naming parameters
			var filteringVms = filtersByCategory?.Where(f => f.Value != null)
				.ToDictionary(f => f.Key, f => new FilteringBy3ViewModel<Element, Parameter, object>(f.Value));
			var treeVm = new MarkingConfigTreeWindowVM(vm.SAS, uiSettings, filteringVms, namingPartsByCategory?.Count > 0 ? namingPartsByCategory : null) { RDOC = vm.RDOC };

			var view = new TreeWindowView(treeVm) { Title = title };
			// the tab views read the selected node's VisibilitySettings through the window's Tag
			view.SetBinding(FrameworkElement.TagProperty, new Binding("SelectedItem") { Source = view.tree });
			foreach (string tag in new[] { "CommonMarkingConfigTab", "CommonPlatesMarkingConfigTab", "CommonStudsMarkingConfigTab" })
				view.Resources[tag] = Template(typeof(CommonMarkingView));
			view.Resources["MarkingByParametersConfigTab"] = Template(typeof(MarkingByParametersView));
			// module, position and annotation marking: the generic editor of the tab's Data
			var editor = new FrameworkElementFactory(typeof(SettingsEditor));
			editor.SetBinding(FrameworkElement.DataContextProperty, new Binding("Data"));
			foreach (string tag in new[] { "ModuleMarkingConfigTab", "PositionMarkingConfigTab", "ElementAnnotationConfigTab" })
				view.Resources[tag] = new DataTemplate { VisualTree = editor };
			view.Resources.MergedDictionaries.Add(new FilteringConfigTemplates());

			if (view.ShowDialog() != true)
				return false;
			treeVm.SAS.Persist();
			return true;
		}

		private static DataTemplate Template(Type viewType)
		{
			return new DataTemplate { VisualTree = new FrameworkElementFactory(viewType) };
		}
	}
}
