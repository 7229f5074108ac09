// Stand-in for the native drawing engine (not available here): the well-pole view. Its track layout is not rebuilt, so every well-pole call finds nothing and changes nothing.
namespace EltaVikDrawLib
{
    public class EltaVikWellPoleXY : EltaVikXY
    {
        /// <summary>What a new well-pole document starts with.</summary>
        public class NewWellInfo
        {
        }

        /// <summary>A picked well object: its handle and kind.</summary>
        public class WellObjInfo
        {
            public ulong objHandle;
            public int type;
            public int mtype;
        }

        public EltaVikWellPoleXY() : base(eViewType.WellPole) { }
        public EltaVikWellPoleXY(NewWellInfo info) : base(eViewType.WellPole) { }

        public bool GetSelectWellObject(ref int type, ref int mtype, ref ulong handle) => false;
        public bool GetSelectedWellObjectScreenRange(ulong handle, ref int left, ref int top, ref int right, ref int bottom) => false;
        public bool GetWellObjectAttributesXml(ulong handle, int type, int mtype, ref string xml) => false;
        public bool SetWellObjectAttributesXml(ulong handle, int type, int mtype, string xml) => false;
        public bool IsLockWellHead() => false;
        public void SetLockWellHead(bool locked) { }
        public void MouseWheelForLockWellHead(int x, int delta, int flags, int reserved) { }
        public void ScrollVForLockWellHead(int type, int value, int largeChange, int smallChange, int minimum, int maximum) { }
        public void SetScrollBarVRangeForLockWellHead(ref int vMax, out int vChange, out int vMin) { vChange = 0; vMin = 0; }
        public bool MovingSelectedTrackInWell() => false;
        public void SetSelectedTrackInWellMovePicture(IntPtr hdc) { }
        public int SelectWellPoleSetCursor(int x, int y) => SelectSetCursor(x, y);
    }
}
