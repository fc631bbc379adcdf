// Stands in for WindowsInput.KeyboardSimulator (InputSimulator library): no keyboard here, the key press is printed.
using System;
using WindowsInput.Native;

namespace WindowsInput
{
    public class KeyboardSimulator
    {
        public void KeyPress(VirtualKeyCode keyCode) => Console.Out.WriteLine("KeyPress " + keyCode);
    }
}
