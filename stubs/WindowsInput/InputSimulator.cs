// Stands in for WindowsInput.InputSimulator (InputSimulator library).
namespace WindowsInput
{
    /// <summary>
    /// Keyboard only; the library class also has Mouse and InputDeviceState.
    /// </summary>
    public class InputSimulator
    {
        public KeyboardSimulator Keyboard { get; } = new KeyboardSimulator();
    }
}
