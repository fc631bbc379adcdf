// Namespace imported by NailingToBeamsBySheatsContourProvider; it holds no type.
namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Other { }
