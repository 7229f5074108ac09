/*
 * Event data pairing a drawer element property set with a long position; both stay settable after
 * construction.
 */
using System;
using EltaVikDrawLib;
using SigmaDrawerElement;

namespace UCDraw
{
    public class ElementArgs : EventArgs
    {
        public long Position
        {
            get;
            set;
        }

        public DrawerElementProperty Data
        {
            get;
            set;
        }

        /// <summary>
        /// Stores both arguments as given, without null checks.
        /// </summary>
        public ElementArgs(DrawerElementProperty data, long position)
        {
            Data = data;
            Position = position;
        }
    }
}
