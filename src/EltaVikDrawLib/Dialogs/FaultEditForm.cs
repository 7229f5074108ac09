/*
 * Opens a tool window of buttons, one per fault-editing tool on the given MainView; each click
 * calls that view's tool method, and the window stays open.
 */
using EltaVik.UCDraw;

namespace EltaVikDrawLib
{
    /// <summary>断层编辑: a small tool window whose buttons start the main view's curve tools on faults.</summary>
    public class FaultEditForm : Form
    {
        public FaultEditForm(MainView view)
        {
            Text = "断层编辑";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The 360-pixel maximum width makes the buttons wrap into several rows.
            var panel = new FlowLayoutPanel { AutoSize = true, Padding = new Padding(6), MaximumSize = new Size(360, 0) };
            (string, Action)[] tools =
            {
                ("连接", view.ToolJoinCurve), ("自动连接", view.ToolAutoJoinCurves), ("合并", view.ToolMergeCurve),
                ("断开", view.ToolBreakCurve), ("延伸", view.ToolExtendCurve), ("修剪", view.ToolTrimCurve),
                ("闭合", view.ToolCloseCurve), ("反向", view.ToolReverseCurve), ("加宽", view.ToolFaultBroaden),
                ("简化", view.ToolFaultSimply), ("删除", view.ToolDeleteNormal)
            };
            foreach (var tool in tools)
            {
                var button = new Button { Text = tool.Item1, AutoSize = true };
                // The method group was bound to view when the array was built, so each button runs
                // its own tool on that view.
                var run = tool.Item2;
                button.Click += (s, e) => run();
                panel.Controls.Add(button);
            }
            Controls.Add(panel);
        }
    }
}
