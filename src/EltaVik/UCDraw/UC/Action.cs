using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using EltaVikDrawLib;
using SigmaDrawerElement;
using System.Collections.Generic;
using System.Linq;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 处理图层状态变更的操作类
    /// </summary>
    public class ActionLayerState : IActionItem
    {
        // 图层树对象
        private readonly global::UCDraw.LayerTree layerTree;
        // 图层状态项字典
        private readonly Dictionary<string, LayerStateItem> layerStateItems;

        /// <summary>
        /// 初始化 ActionLayerState 类的新实例
        /// </summary>
        /// <param name="tree">图层树对象</param>
        /// <param name="nodes">需要处理的树节点列表</param>
        /// <param name="newStatus">新的图层状态</param>
        public ActionLayerState(global::UCDraw.LayerTree tree, List<System.Windows.Forms.TreeNode> nodes, LayerStatus newStatus)
        {
            layerTree = tree;
            // Nodes with no layer path are dropped. Two nodes that share a path would make
            // ToDictionary throw.
            layerStateItems = nodes
                .Select(node => CreateLayerStateItem(node, newStatus))
                .Where(item => item.LayerPath != null)
                .ToDictionary(key => key.LayerPath, item => item);
        }

        /// <summary>
        /// 创建图层状态项
        /// </summary>
        /// <param name="node">树节点</param>
        /// <param name="newStatus">新状态</param>
        /// <returns>图层状态项对象</returns>
        private LayerStateItem CreateLayerStateItem(System.Windows.Forms.TreeNode node, LayerStatus newStatus)
        {
            // The old status is captured when the action is built, so undo restores the state from
            // before the change.
            var item = new LayerStateItem()
            {
                LayerPath = layerTree.GetLayerName(node),
                OldStaus = layerTree.GetNodeStatus(node),
                NewStaus = newStatus
            };
            return item;
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        public void Do()
        {
            ConvertStatus(Orientation.ToNew);
        }

        /// <summary>
        /// 重做操作
        /// </summary>
        public void Redo()
        {
            ConvertStatus(Orientation.ToNew);
        }

        /// <summary>
        /// 撤销操作
        /// </summary>
        public void Undo()
        {
            ConvertStatus(Orientation.ToOld);
        }

        /// <summary>
        /// 转换图层状态
        /// </summary>
        /// <param name="orientation">转换方向</param>
        private void ConvertStatus(Orientation orientation)
        {
            // Every tree node is walked, so each node that maps to a stored path is updated in
            // both the viewer and the tree.
            foreach (var node in EltaVik.UCDraw.Tool.TreeViewHelper.TraverseTreeView(layerTree.TreeControl))
            {
                var path = layerTree.GetLayerName(node);
                if (path != null && layerStateItems.ContainsKey(path))
                {
                    var stateItem = layerStateItems[path];
                    var status = orientation == Orientation.ToOld ? stateItem.OldStaus : stateItem.NewStaus;
                    layerTree.DrawViewer.SetLayerState(stateItem.LayerPath, status);
                    layerTree.SetNodeStatus(node, status);
                }
            }
            // Redraw runs once, after all layers are set.
            layerTree.DrawViewer.Redraw();
        }

        /// <summary>
        /// 图层状态转换方向枚举
        /// </summary>
        private enum Orientation
        {
            ToOld,
            ToNew,
        }

        /// <summary>
        /// 图层状态项类
        /// </summary>
        private class LayerStateItem
        {
            public string LayerPath { get; set; }
            public LayerStatus OldStaus { get; set; }
            public LayerStatus NewStaus { get; set; }
        }
    }

    /// <summary>
    /// 行为管理器类
    /// </summary>
    public class ActionManager
    {
        private readonly Stack<IActionItem> undoStack;  // 撤销栈
        private readonly Stack<IActionItem> redoStack;  // 重做栈

        /// <summary>
        /// 行为调整事件
        /// </summary>
        public event ActionChangedHandler ActionChanged;

        /// <summary>
        /// 初始化 ActionManager 类的新实例
        /// </summary>
        public ActionManager()
        {
            undoStack = new Stack<IActionItem>();
            redoStack = new Stack<IActionItem>();
        }

        /// <summary>
        /// 是否可撤销
        /// </summary>
        public bool CanUndo()
        {
            return undoStack.Count > 0;
        }

        /// <summary>
        /// 是否可重做
        /// </summary>
        public bool CanRedo()
        {
            return redoStack.Count > 0;
        }

        /// <summary>
        /// 执行行为操作
        /// </summary>
        /// <param name="action">操作对象</param>
        public void Do(IActionItem action)
        {
            // The action is applied before it is pushed, so a failing Do never reaches the undo
            // stack. The redo stack is cleared once the new action is pushed.
            action.Do();
            undoStack.Push(action);
            redoStack.Clear();
            ActionChanged?.Invoke();
        }

        /// <summary>
        /// 撤销操作
        /// </summary>
        public void Undo()
        {
            if (undoStack.Count > 0)
            {
                var action = undoStack.Pop();
                // A popped action moves between the two stacks, so each action sits in exactly one
                // of them.
                action.Undo();
                redoStack.Push(action);
                ActionChanged?.Invoke();
            }
        }

        /// <summary>
        /// 重做操作
        /// </summary>
        public void Redo()
        {
            if (redoStack.Count > 0)
            {
                var action = redoStack.Pop();
                action.Redo();
                undoStack.Push(action);
                ActionChanged?.Invoke();
            }
        }
    }
}
