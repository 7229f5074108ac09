/*
 * Event data carrying a list of element strings; the constructor keeps the caller's list
 * reference.
 */
using System;
using System.Collections.Generic;

namespace UCDraw
{
    public class MultiElementArgs : EventArgs
    {
        public List<string> Elements
        {
            get;
            set;
        }

        public MultiElementArgs(List<string> elements)
        {
            Elements = elements;
        }
    }
}
