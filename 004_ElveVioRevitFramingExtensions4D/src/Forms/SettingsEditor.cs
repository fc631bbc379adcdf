/*
 * Builds a form by reflection from whatever object becomes the DataContext.
 * ConfigurationWindowShower uses it as the template for each tab's Data. Build recurses through
 * nested objects and list entries. Every editor is bound TwoWay with the object itself as Source,
 * so edits write straight into the configuration.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Xml.Serialization;

namespace ElveVio.Revit.FramingExtensions4D.Forms
{
	// Edits the saved (not [XmlIgnore]) properties of its DataContext: check boxes, choice lists and text boxes;
	// nested settings groups and list entries in group boxes.
	public class SettingsEditor : ContentControl
	{
		public SettingsEditor()
		{
			// The whole form is built once per DataContext change; if a nested object is later
			// replaced in code, its group still shows the old object.
			DataContextChanged += (o, e) => Content = new ScrollViewer { Content = Build(DataContext), VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
		}

		private static UIElement Build(object item)
		{
			var panel = new StackPanel { Margin = new Thickness(4) };
			// A string is also IEnumerable, so it is excluded. Each list entry becomes a group
			// headed by its ToString, for example a DimensionPriorityItem's Item name.
			if (item is IEnumerable list && !(item is string))
			{
				foreach (object entry in list)
					panel.Children.Add(Group(entry.ToString(), entry));
				return panel;
			}
			// A null item yields an empty panel.
			foreach (PropertyInfo p in item?.GetType().GetProperties() ?? new PropertyInfo[0])
			{
				// Indexers are skipped because GetValue would need an index; [XmlIgnore] members
				// such as captions and AvailableDivisionProfiles never show.
				if (p.GetIndexParameters().Length > 0 || p.GetCustomAttribute<XmlIgnoreAttribute>() != null)
					continue;
				Type t = p.PropertyType;
				// For example, a double Offset gets a TextBox row and a
				// HorizontalSheathingDirection property gets a ComboBox of its values.
				if (t == typeof(bool) && p.CanWrite)
					panel.Children.Add(Bind(new CheckBox { Content = p.Name, Margin = new Thickness(2) }, ToggleButton.IsCheckedProperty, item, p));
				else if (t.IsEnum && p.CanWrite)
					panel.Children.Add(Row(p.Name, Bind(new ComboBox { ItemsSource = Enum.GetValues(t) }, Selector.SelectedItemProperty, item, p)));
				else if ((t.IsPrimitive || t == typeof(string)) && p.CanWrite)
					panel.Children.Add(Row(p.Name, Bind(new TextBox(), TextBox.TextProperty, item, p)));
				else if (!t.IsPrimitive && p.GetValue(item) is object value)
					panel.Children.Add(Group(Caption(value) ?? p.Name, value));
			}
			return panel;
		}

		// the group's DisplayName (PartConnectionSettings hides UiGroupCaption's), when it has one
		private static string Caption(object value)
		{
			// Empty or missing captions give null, and the caller then uses the property name.
			return value.GetType().GetProperties().Where(x => x.Name == "DisplayName").Select(x => x.GetValue(value) as string).FirstOrDefault(s => !string.IsNullOrEmpty(s));
		}

		private static FrameworkElement Bind(FrameworkElement editor, DependencyProperty property, object item, PropertyInfo p)
		{
			// The binding's source is the object itself rather than the DataContext, so nested
			// groups edit their own objects.
			editor.SetBinding(property, new Binding(p.Name) { Source = item, Mode = BindingMode.TwoWay });
			return editor;
		}

		private static UIElement Row(string label, FrameworkElement editor)
		{
			var row = new DockPanel { Margin = new Thickness(2) };
			// The label is 200 wide, and the editor, as the DockPanel's last child, fills the rest
			// of the row.
			row.Children.Add(new TextBlock { Text = label, Width = 200, VerticalAlignment = VerticalAlignment.Center });
			row.Children.Add(editor);
			return row;
		}

		private static UIElement Group(string header, object value)
		{
			return new GroupBox { Header = header, Content = Build(value), Margin = new Thickness(2) };
		}
	}
}
