// Namespaces the callers import that hold no type the code uses (an empty declaration satisfies their using directives).
namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.Interfaces { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutHosting { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.Interfaces { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.Implementations.BeamCuts { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.DovetailMortiseByDetail { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.ParsersGeneration.CutParsers.Processors { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsExtentions.BeamParsers { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Interfaces.SkipCutCriteria { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Interfaces.PlaneCriteries { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Implementations.PlaneCriteries.FramedPart { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Implementations.SkipCutCriteria.FrameParts { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.REvitElementParsers.BeamParsers.FamilyInstance { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.REvitElementParsers.BeamParsers.MultyPart { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.REvitElementParsers.BeamParsers.Part { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.Solids.GeometryParsers.CutParsing.CutTypes { }
namespace ElveVio.GeometryAnalyzer.GeometryParsers.Solids.BeamParsers.Interfaces { }
namespace ElveVio.GeometryAnalyzer.Services.CurveUtils { }
