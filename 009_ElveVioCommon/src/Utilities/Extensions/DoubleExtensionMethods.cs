/*
 * Extension-method alias for DoubleUtilities.IsDoublesEqual, with its 1e-6 tolerance.
 */
namespace ElveVio.Utilities.Extensions
{
    public static class DoubleExtensionMethods
    {
        public static bool IsDoubleEqual(this double a, double b) => DoubleUtilities.IsDoublesEqual(a, b);
    }
}
