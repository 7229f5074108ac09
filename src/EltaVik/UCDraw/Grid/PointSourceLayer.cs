/*
 * Wraps a drawer data object and a layer path behind the point source interface, and the
 * constructor rejects a null for either argument with an ArgumentNullException named after it.
 */
using System;
using EltaVikDrawLib;

namespace EltaVik.UCDraw.Grid
{
    public class PointSourceLayer : IPointSource
    {
        DrawerData sourceDrawerData = null;
        string sourceLayerPath = String.Empty;

        public PointSourceLayer(DrawerData drawerData, string layerPath)
        {
            if (null == drawerData)
            {
                throw new ArgumentNullException("drawerData");
            }

            if (null == layerPath)
            {
                throw new ArgumentNullException("layerPath");
            }

            this.sourceDrawerData = drawerData;
            this.sourceLayerPath = layerPath;
        }

        public double XMin => throw new NotImplementedException();

        public double XMax => throw new NotImplementedException();

        public double YMin => throw new NotImplementedException();

        public double YMax => throw new NotImplementedException();

        public double ZMin => throw new NotImplementedException();

        public double ZMax => throw new NotImplementedException();

        public int XGridCount => throw new NotImplementedException();

        public int YGridCount => throw new NotImplementedException();
        public bool Load()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns false and writes nothing to the given path.
        /// </summary>
        public bool SaveAs(string path)
        {
            return false;
        }
    }
}
