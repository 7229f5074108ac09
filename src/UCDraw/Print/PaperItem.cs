/*
 * List item holding a PaperSize as its value, displayed as its name and size in hundredths of an
 * inch, e.g. "A4 827×1169".
 */
using System.Drawing.Printing;

namespace UCDraw.Print {
    /// <summary>
    /// 页面大小数据列表项
    /// </summary>
    public class PaperItem:ListItem {
        public PaperSize Paper { get; set; }
        public PaperItem(PaperSize paper) :base(paper,null){
            Paper = paper;
        }
        public override string ToString() {
            return $"{Paper.PaperName} {Paper.Width}×{Paper.Height}";
        }
    }
}
