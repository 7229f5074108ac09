/*
 * Keeps one ConditionDeletionProperty in step with four controls by updating it from their change
 * events, and hands out that same instance from GetProperty.
 */
using EltaVik.SigmaDrawerStyle;

namespace EltaVikDrawLib
{
    /// <summary>
    /// 条件删除: builds the ConditionDeletionProperty the layer tree turns into a DeletionCondition
    /// (element kind, comparison against the threshold, threshold, delete or mark). The caller sets LayerName first.
    /// </summary>
    public class DeletionCondinationDialog : Form
    {
        /// <summary>
        /// Same order as the 删除对象 choices, since the kind box's selected index indexes this array.
        /// </summary>
        private static readonly ConditionDeletionKind[] kinds = { ConditionDeletionKind.Line, ConditionDeletionKind.Polygon, ConditionDeletionKind.Text };
        private readonly ConditionDeletionProperty property = new ConditionDeletionProperty();

        public DeletionCondinationDialog()
        {
            var kind = DialogLayout.Choice("曲线长度", "多边形面积", "文字大小");
            var condition = DialogLayout.Choice("<门限值", "<=门限值", "=门限值", ">=门限值", ">门限值");
            var threshold = DialogLayout.Number(0, 3);
            // DeletionMethod members are passed as display items, and Method stores the chosen
            // text.
            var method = DialogLayout.Choice(DeletionMethod.Delete, DeletionMethod.Mark);
            kind.Name = "kind";
            condition.Name = "condition";
            threshold.Name = "threshold";
            method.Name = "method";
            // Choice already selected the first item before the handlers are attached, so these
            // initial values are copied by hand; the threshold is only written once its value
            // changes.
            property.Kind = kinds[0];
            property.ConditionDeletion = condition.Text;
            property.Method = method.Text;
            kind.SelectedIndexChanged += (s, e) => property.Kind = kinds[kind.SelectedIndex];
            condition.SelectedIndexChanged += (s, e) => property.ConditionDeletion = condition.Text;
            threshold.ValueChanged += (s, e) => property.Threshold = (double)threshold.Value;
            method.SelectedIndexChanged += (s, e) => property.Method = method.Text;
            DialogLayout.Build(this, "条件删除", ("删除对象:", kind), ("删除条件:", condition), ("门限值:", threshold), ("方式:", method));
        }

        public ConditionDeletionProperty GetProperty()
        {
            return property;
        }
    }
}
