/*
 * Lists the export kinds, each pairing a caption with an EltaVikXY save method, and writes the
 * chosen kind to the trimmed path when the dialog is confirmed. Geo must be set before confirming,
 * because the lambdas read it only when the save runs.
 */
using EltaVikDrawLib;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>导出数据: writes the chosen part of the map (all, selection, points, curves, ...) to a file.</summary>
    public class ExporFilesDialog : Form
    {
        public EltaVikXY Geo { get; set; }

        public ExporFilesDialog()
        {
            (string Name, Action<string> Save)[] kinds =
            {
                ("当前视图", f => Geo.FileSaveView(f)), ("选中图元", f => Geo.FileSaveSelect(f)),
                ("点数据", f => Geo.FileSavePoint(f)), ("曲线数据", f => Geo.FileSaveCurve(f)),
                ("清洁曲线", f => Geo.FileSaveCleanCurve(f)), ("实体数据", f => Geo.FileSaveSolid(f)),
                ("文字数据", f => Geo.FileSaveText(f)), ("XYZ 数据", f => Geo.FileSaveToXyz(f))
            };
            // Captions are listed in the same order as kinds, so SelectedIndex indexes kinds
            // directly.
            var kind = DialogLayout.Choice(kinds.Select(k => k.Name).ToArray());
            var path = new TextBox { Width = 300 };
            DialogLayout.Build(this, "导出数据", ("导出内容:", kind), ("文件:", DialogLayout.PathRow(path, "所有文件 (*.*)|*.*")));
            DialogLayout.Validate(this, () =>
            {
                if (string.IsNullOrWhiteSpace(path.Text))
                    return "请输入文件名";
                // The file is written inside the validation callback, before the dialog closes.
                kinds[kind.SelectedIndex].Save(path.Text.Trim());
                return null;
            });
        }
    }
}
