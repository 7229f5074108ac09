/*
 * Edits a MergeCurveSettings in place from a mode choice and a delete-originals box; Settings
 * follows the controls whatever button closes the dialog.
 */
using EltaVik.UCDraw;

namespace EltaVikDrawLib
{
    /// <summary>合并曲线: the merge mode and whether the source curves are removed.</summary>
    public class MergeCurveDialog : Form
    {
        public MergeCurveSettings Settings { get; } = new MergeCurveSettings();

        public MergeCurveDialog()
        {
            var mode = DialogLayout.Choice("与（相同的部分）", "或（全部）", "非（不同部分）", "相交");
            mode.Name = "mergeType";
            var deleteOld = new CheckBox { Name = "deleteOld", Text = "删除原始元素", AutoSize = true, Checked = Settings.DeleteOld };
            // The choices' order must match MergeType's values, since the index is cast to and
            // from the enum.
            mode.SelectedIndex = (int)Settings.MergeIdea;
            mode.SelectedIndexChanged += (s, e) => Settings.MergeIdea = (MergeCurveSettings.MergeType)mode.SelectedIndex;
            deleteOld.CheckedChanged += (s, e) => Settings.DeleteOld = deleteOld.Checked;
            DialogLayout.Build(this, "合并曲线", ("合并方式:", mode), (null, deleteOld));
        }
    }
}
