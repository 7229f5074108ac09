// Stand-in for DevExpress (not available here): namespaces the files only import, and the gauge Thickness.
namespace DevExpress.Pdf { internal static class PdfNamespace { } }
namespace DevExpress.Utils.Extensions { internal static class UtilsExtensionsNamespace { } }
namespace DevExpress.XtraBars.Docking { internal static class DockingNamespace { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class DXErrorProviderNamespace { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class BandedGridNamespace { } }
namespace DevExpress.XtraTab { internal static class XtraTabNamespace { } }

namespace DevExpress.XtraGauges.Core.Base
{
    public struct Thickness
    {
        public Thickness(int all) { }
    }
}
