/*
 * Declares a view with a layer combo box, a selection and a gap value.
 */
namespace EltaVik.UCDraw.UC
{
    public interface IMineralRightsView
    {
        void PopulateLayerCombo(string[] layers);
        void SetComboSelectedIndex(int index);
        string GetSelectedLayerName();
        double GetGapValue();
    }
}
