/*
 * Carries data for an event: a message, a list of 3D tree-table rows, a VTK file path and three
 * layer names. The display window is static, so one viewer is shared by every instance rather than
 * passed with each event.
 */
using System;
using System.Collections.Generic;


namespace UCDraw
{
    // 定义一个自定义事件参数类
    public class ShowVtkEventArgs : EventArgs
    {

        /// <summary>
        /// Starts as an empty list, so readers get no null unless a caller assigns one through
        /// TreeDataSource.
        /// </summary>
        List<VtkTreeListNodeData> treeDataSource = new List<VtkTreeListNodeData>();
        public ShowVtkEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; set; }

        /// <summary>
        /// 三维数据表格数据源
        /// </summary>
        public List<VtkTreeListNodeData> TreeDataSource { get => treeDataSource; set => treeDataSource = value; }
        /// <summary>
        /// vtk文件路径
        /// </summary>
        string filePath = string.Empty;
        public string FilePath { get => filePath; set => filePath = value; }

        /// <summary>
        /// 地图显示窗口
        /// </summary>
        public static DrawViewer DrawViewer { get; set; }

       
        /// <summary>
        /// 钻孔图层名字
        /// </summary>
        public string HoleLayer { get; set; }

        /// <summary>
        /// 边界图层名字
        /// </summary>
        public string BoundaryLayer { get; set; }

        /// <summary>
        /// 井口图层名字
        /// </summary>
        public string WellLayer { get; set; }

    }
}
