// Stands in for WindowsInput.Native.VirtualKeyCode (InputSimulator library); Windows virtual-key values.
namespace WindowsInput.Native
{
    public enum VirtualKeyCode
    {
        ESCAPE = 0x1B,
    }
}
