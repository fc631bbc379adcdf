using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ElveVio.Revit.FramingExtensions4D.Classes.Selection;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SpliSinglePart;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Commands
{
	// Opens the split-single-part window, then splits each picked part into sheets as wide as the sheathing configuration's
	// (vertical) sheets, full sheets from the end chosen in the window, until picking ends (Esc, or the window is closed).
	[Transaction(TransactionMode.Manual)]
	public class SplitSinglePartCommand : IExternalCommand
	{
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			Func<HorizontalSheathingDirection> direction;
			try
			{
				direction = ShowForm();
			}
			catch (TypeLoadException) // WPF cannot load (Mono): no window; the direction saved with the window is used
			{
				HorizontalSheathingDirection saved = SavedDirection();
				direction = () => saved;
			}
			var uiDoc = commandData.Application.ActiveUIDocument;
			var doc = uiDoc.Document;
			var repository = new PartOrSheathingConfigurationVmRepository<SheathingConfigurationVM>();
			double sheetWidth = (repository.GetDefaultConfig(false) ?? repository.Configurations.First()).Item.SheatingDimensionSettings.Vertical.Width;
			while (true)
			{
				Part part;
				try
				{
					part = (Part)doc.GetElement(uiDoc.Selection.PickObject(ObjectType.Element, new PartSelectionFilter(), Ac.Mui.Localization.GetString("globalMessageSelectPartToSplit")));
				}
				catch (Autodesk.Revit.Exceptions.OperationCanceledException)
				{
					return Result.Succeeded;
				}
				using (var t = new Transaction(doc, "Split Part"))
				{
					t.Start();
					Split(doc, part, uiDoc.ActiveView.RightDirection, sheetWidth, direction());
					t.Commit();
				}
			}
		}

		// SplitSingleVM refers to the WPF window (a static field of its type), so it is used only here, kept out of Execute.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Func<HorizontalSheathingDirection> ShowForm()
		{
			new SplitSingleVM().ShowSpliPartForm();
			return () => SplitSingleVM.LastPickedHorizontalSheatingPlacementDirection;
		}

		// the direction in the window's settings file (what ShowSpliPartForm reads), read without SplitSingleVM
		private static HorizontalSheathingDirection SavedDirection()
		{
			string path = Path.Combine(AppDomainUtils.ApplicationData.Folder, "SplitSingleWindowDataSettings.xml");
			string saved = File.Exists(path) ? XDocument.Load(path).Root.Element("HorizontalSheatingPlacementDirection")?.Value : null;
			return saved == null ? default : (HorizontalSheathingDirection)Enum.Parse(typeof(HorizontalSheathingDirection), saved);
		}

		// Divides the part square to its largest face every sheetWidth, left to right as the view shows it, from the chosen end.
		private static void Split(Document doc, Part part, XYZ viewRight, double sheetWidth, HorizontalSheathingDirection direction)
		{
			Solid solid = part.get_Geometry(new Options()).OfType<Solid>().First(s => s.Volume > 0);
			PlanarFace face = solid.Faces.OfType<PlanarFace>().OrderByDescending(f => f.Area).First();
			XYZ n = face.FaceNormal, right = (viewRight - n * n.DotProduct(viewRight)).Normalize(), up = n.CrossProduct(right);
			List<XYZ> points = solid.Edges.Cast<Edge>().SelectMany(e => e.Tessellate()).ToList();
			double min = points.Min(p => p.DotProduct(right)), max = points.Max(p => p.DotProduct(right));
			double bottom = points.Min(p => p.DotProduct(up)), top = points.Max(p => p.DotProduct(up));
			var lines = new List<Curve>();
			for (double s = sheetWidth; sheetWidth > 0 && s < max - min - 1e-6; s += sheetWidth)
			{
				XYZ p = face.Origin + right * ((direction == HorizontalSheathingDirection.LeftToRight ? min + s : max - s) - face.Origin.DotProduct(right));
				lines.Add(Line.CreateBound(p + up * (bottom - p.DotProduct(up)), p + up * (top - p.DotProduct(up))));
			}
			if (lines.Count == 0)
				return;
			SketchPlane plane = SketchPlane.Create(doc, Plane.CreateByNormalAndOrigin(n, face.Origin));
			PartUtils.DivideParts(doc, new List<ElementId> { part.Id }, new List<ElementId>(), lines, plane.Id);
		}
	}
}
