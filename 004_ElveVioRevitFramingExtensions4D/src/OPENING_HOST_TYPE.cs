namespace ElveVio.Revit.FramingExtensions4D
{
    // Host kinds as constants, compared with GLOBAL_STATE.FRAME_HOST_TYPE.
    public static class OPENING_HOST_TYPE
    {
        public const FrameHostType FLOOR = FrameHostType.Floor;
    }
}
