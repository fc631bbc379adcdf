/*
 * Builds a WinForms dialog in code: the summary on top, one list line per log item's ToString, and
 * a bottom bar of buttons. The result comes from the buttons' DialogResult values: Export gives
 * OK, and Cancel or Escape gives Cancel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportReport
{
	// The export report window: a summary, the left-out members, Export (go on without them) / Cancel.
	public class CncExportLogMainView : Form
	{
		// the answer of the last report shown
		public static DialogResult DResult { get; set; } = DialogResult.None;

		public CncExportLogMainView(string summary, IEnumerable<CncExportLogItem> items, bool canContinue)
		{
			Text = Ac.Mui.Localization.GetString("commandExportToCnc", "Export to CNC");
			Width = 700;
			Height = 450;
			StartPosition = FormStartPosition.CenterScreen;
			var list = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
			list.Items.AddRange(items.Select(i => (object)i.ToString()).ToArray());
			var label = new Label { Dock = DockStyle.Top, Height = 40, Text = summary };
			// With right-to-left flow, Cancel, added first, sits at the right edge and Export sits
			// to its left.
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			var cancel = new Button { Text = Ac.Mui.Localization.GetString("buttonCancel", "Cancel"), DialogResult = DialogResult.Cancel };
			// When the export cannot continue, Export is hidden and only Cancel is offered.
			var export = new Button { Text = Ac.Mui.Localization.GetString("buttonExport", "Export"), DialogResult = DialogResult.OK, Visible = canContinue };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(export);
			// Docking is laid out in reverse order of adding, so the bar and label claim their
			// edges first and the list fills the remaining space.
			Controls.Add(list);
			Controls.Add(label);
			Controls.Add(buttons);
			AcceptButton = export;
			CancelButton = cancel;
		}
	}
}
