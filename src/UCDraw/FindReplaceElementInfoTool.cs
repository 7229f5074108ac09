/*
 * Converts an element record from EltaVikDrawLib into a FindReplaceElementInfo. Numeric fields are
 * copied as they are, and the name, layer name and mark name are each read from a native pointer
 * together with a character count.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace UCDraw
{
    class FindReplaceElementInfoTool {
        public static FindReplaceElementInfo ConvertFRElement(EltaVikDrawLib.ElementInfo eleInfo) {
            FindReplaceElementInfo FRElement = new FindReplaceElementInfo() {
                name = ByteToString(eleInfo.name, eleInfo.lenOfName),
                layerName = ByteToString(eleInfo.layerName, eleInfo.lenOfLayerName),
                markName = ByteToString(eleInfo.markName, eleInfo.lenOfMarkName),
                elementType = eleInfo.elementType,
                length = eleInfo.length,
                area = eleInfo.area,
                azimuth = eleInfo.azimuth,
                x = eleInfo.x,
                y = eleInfo.y,
                z = eleInfo.z,
            };
            return FRElement;
        }

        private static string ByteToString(IntPtr name, int len) {
            // A zero or negative length returns an empty string without reading the pointer.
            if(len > 0 == false) {
                return string.Empty;
            }
            // The length counts UTF-16 characters of two bytes each, so a length of 3 copies 6
            // bytes.
            len *= 2;
            byte[] buffer = new byte[len];
            Marshal.Copy(name, buffer, 0, len);
            return Encoding.Unicode.GetString(buffer);
        }
    }
}
