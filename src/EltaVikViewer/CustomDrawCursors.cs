namespace EltaVikViewer
{
    /// <summary>
    /// The cursors the drawing tools name; there is no cursor art, so each is the nearest stock cursor.
    /// </summary>
    public static class CustomDrawCursors
    {
        public static Cursor Select => Cursors.Arrow;
        public static Cursor SelectElement => Cursors.Hand;
        public static Cursor Range => Cursors.Cross;
        public static Cursor Move4Way => Cursors.SizeAll;
        public static Cursor Copy4Way => Cursors.SizeAll;
        public static Cursor Rotate => Cursors.Hand;
        public static Cursor ShearHor => Cursors.SizeWE;
        public static Cursor ShearVert => Cursors.SizeNS;
        public static Cursor HArrow => Cursors.SizeWE;
        public static Cursor VArrow => Cursors.SizeNS;
        public static Cursor CurveMovePoint => Cursors.SizeAll;
    }
}
