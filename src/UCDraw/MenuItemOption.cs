/*
 * Holds a flag and a drawing element type, both set by the constructor and still changeable
 * afterward.
 */
using EltaVikDrawLib;

namespace UCDraw
{
    public class MenuItemOption
    {
        public MenuItemOption(bool needElement, DrawElementType elementType)
        {
            NeedElement = needElement;
            ElementType = elementType;
        }
        public bool NeedElement { get; set; }
        public DrawElementType ElementType { get; set; }
    }
}
