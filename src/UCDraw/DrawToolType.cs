using System.Drawing;

namespace UCDraw
{
    /// <summary>
    /// Takes DrawToolType, not DrawItemType.
    /// </summary>
    public delegate void CommandExecutionHandler(DrawToolType toolType);
    public delegate void AutoAdjustDirectionHandler();
    public delegate void BeginStatisticsHandler(string title);
    public delegate void CopyImageParameterChangedEventHandler(object sender, int parameterType);
    public delegate void CustomCommBoxChangeColorHandler(Color color);
    /// <summary>
    /// Reports whether the text part or the arrow part was clicked.
    /// </summary>
    public delegate void CustomCommBoxClickHandler(CustomCommBoxAreaKind areaKind);

    public enum CustomCommBoxAreaKind
    {
        Text,
        Arrow
    }

    public enum AlgorithmMethod
    {
        IDW,
        NearestNeighbor
    }

    /// <summary>
    /// The member names are Chinese identifiers, so Enum.ToString and Enum.Parse use exactly these
    /// strings, and renaming one changes its text form.
    /// </summary>
    public enum ColorScaleMode
    {
        自定义,
        等距,
        分位数,
        截尾等距,
        截尾分位数
    }

    /// <summary>
    /// 绘图功能类型
    /// </summary>
    public enum DrawItemType
    {
        /// <summary>
        /// 功能缺省值
        /// </summary>
        ITEM_DEFAULT = -1,                      //action=13
        /// <summary>
        /// 视图平移
        /// </summary>
        ITEM_VIEW_PAN = 1000,                   //action=12
        /// <summary>
        /// 视图窗口
        /// </summary>
        ITEM_VIEW_WINDOW = ITEM_VIEW_PAN + 1,   //action=13
        /// <summary>
        /// 状态
        /// </summary>
        ITEM_STATE = ITEM_VIEW_WINDOW + 2,   //action=20
        /// <summary>
        /// 擦除
        /// </summary>
        ITEM_ERASER = ITEM_STATE + 1,           //action=30
        /// <summary>
        /// 超链接  
        /// </summary>
        ITEM_HYPERLINK = ITEM_ERASER + 1,       //不需要action   
        /// <summary>
        /// 元素选择
        /// </summary>
        ITEM_SELECT = ITEM_ERASER + 2,          //action=40
        /// <summary>
        /// 矩形
        /// </summary>
        ITEM_RECTANGLE = ITEM_ERASER + 3,       //action=51
        /// <summary>
        /// 圆
        /// </summary>
        ITEM_CIRCLE = ITEM_ERASER + 4,          //action=52
        /// <summary>
        /// 网格线
        /// </summary>
        ITEM_GRID = ITEM_ERASER + 5,            //action=53
        /// <summary>
        /// 矩阵线标志
        /// </summary>
        ITEM_MATRIX_MARK = ITEM_ERASER + 6,     //action=54 
        /// <summary>
        /// 曲线
        /// </summary>
        ITEM_CURVE = ITEM_ERASER + 7,           //action=55
        /// <summary>
        /// 连接曲线
        /// </summary>
        ITEM_LINK_CURVE = ITEM_ERASER + 8,      //action=56
        /// <summary>
        /// 色块
        /// </summary>
        ITEM_SOLID = ITEM_ERASER + 9,          //action=57
        /// <summary>
        /// 装入曲线 
        /// </summary>
        ITEM_PUT_INTO_CURVE  =ITEM_ERASER + 10, //action=110
        /// <summary>
        /// 打断曲线  
        /// </summary>
        ITEM_BREAK_CURVE     =ITEM_ERASER + 11, //action=59
        /// <summary>
        /// 图像描绘   
        /// </summary>
        ITEM_IMAGE_TRACE     =ITEM_ERASER + 12, //action=60
        /// <summary>
        /// 曲线延伸
        /// </summary>
        ITEM_EXTEND_CURVE    =ITEM_ERASER + 13, //action=63
        /// <summary>
        /// 曲线修剪   
        /// </summary>
        ITEM_TRIM_CURVE      =ITEM_ERASER + 14, //action=64
        /// <summary>
        /// 定比分割
        /// </summary>
        ITEM_PROPORTION      =ITEM_ERASER + 15, //action=70
        /// <summary>
        /// 连接点   
        /// </summary>
        ITEM_LINK_POINT      =ITEM_ERASER + 16, //action=73
        /// <summary>
        /// 两点成矩
        /// </summary>
        ITEM_2POINT_TO_RECT  =ITEM_ERASER + 17, //action=82
        /// <summary>   
        /// 三点成面
        /// </summary>
        ITEM_3POINT_TO_RGN   =ITEM_ERASER + 18, //action=83
        /// <summary>   
        /// 弧线
        /// </summary>
        ITEM_ARC             =ITEM_ERASER + 19, //action=100
        /// <summary>
        /// 正三角形
        /// </summary>
        ITEM_EQUILATERAL     =ITEM_ERASER + 20, //action=39
        /// <summary>   
        /// 图像
        /// </summary>
        ITEM_IMAGE           =ITEM_ERASER + 21, //action=110 
        /// <summary>
        /// 矩阵网   
        /// </summary>
        ITEM_MXN             =ITEM_ERASER + 22, //action=1108
        /// <summary>
        /// 插入曲线     
        /// </summary>
        ITEM_INSERT_DRAW     =ITEM_ERASER + 23, //action=120    
        /// <summary>
        /// 点状元素 
        /// </summary>
        ITEM_POINT           =ITEM_ERASER + 24, //action=130
        /// <summary>
        /// 画框
        /// </summary>
        ITEM_FRAME           =ITEM_ERASER + 25, //不需要action
        /// <summary>
        /// 文本   
        /// </summary>
        ITEM_TEXT            =ITEM_ERASER + 26, //action=1098

        /// <summary>
        /// 射线图
        /// </summary>
        ITEM_MESH = ITEM_ERASER + 27, //action=151
        /// <summary>
        /// 椭圆
        /// </summary>
        ITEM_ELLIPSE = ITEM_ERASER + 28, //action=161
        /// <summary>
        /// 网络
        /// </summary>
        ITEM_NET = ITEM_ERASER + 30, //action=171
        /// <summary>
        /// 冗余
        /// </summary>
        ITEM_REDUNDANT = ITEM_ERASER + 31, //action=180
        /// <summary>
        /// 比例尺修饰
        /// </summary>
        ITEM_SCALE_EMBELLISH = ITEM_ERASER + 32, //action=190
        /// <summary>
        /// 比例尺物理
        /// </summary>
        ITEM_SCALE_OBJECT = ITEM_ERASER + 33, //action=200
        /// <summary>
        /// 保存到标注点
        /// </summary>
        ITEM_SAVE_TO_MARK   =ITEM_ERASER + 34, //action=210

        /// <summary>
        /// 删除
        /// </summary>
        ITEM_DELETE         =ITEM_ERASER + 35, //action=30
        /// <summary>
        /// 查询
        /// </summary>
        ITEM_FIND            =ITEM_ERASER + 36,   //action=220
        /// <summary>
        /// 数学查询
        /// </summary>
        ITEM_MATH_FIND =ITEM_ERASER + 37,         //action=221
        /// <summary>
        /// 剪切板处理
        /// </summary>
        ITEM_CLIPBOARD =ITEM_ERASER + 38,         //不需要action
        /// <summary>
        /// 曲线处理对话框
        /// </summary>
        ITEM_CURVE_PROCESS =ITEM_ERASER + 39,     //action=41
        /// <summary>
        /// 点处理对话框
        /// </summary>
        ITEM_POINT_PROCESS =ITEM_ERASER + 40,     //action=42
        /// <summary>
        /// 文字属性设置对话框
        /// </summary>
        ITEM_TEXT_EDIT =ITEM_ERASER + 41,         //action=43
        /// <summary>
        /// 计算器对话框
        /// </summary>
        ITEM_EXPRESSION =ITEM_ERASER + 42,        //action=44
        /// <summary>
        /// 弧线属性设置对话框
        /// </summary>
        ITEM_ARC_EDIT =ITEM_ERASER + 43,          //action=45
        /// <summary>
        /// 选择单元素对话框
        /// </summary>
        ITEM_SELECT_ELEMENT =ITEM_ERASER + 44,    //action=46
        /// <summary>
        /// 定位对话框
        /// </summary>
        ITEM_SELECT_GOTO =ITEM_ERASER + 45,       //action=47
        /// <summary>
        /// 标定对话框
        /// </summary>
        ITEM_CALIBRATE =ITEM_ERASER + 46,         //action=48
        /// <summary>
        /// 剖面对话框
        /// </summary>
        ITEM_SECTION =ITEM_ERASER + 47,           //action=49
        /// <summary>
        /// 改变颜色及线型对话框
        /// </summary>
        ITEM_CHANGE_COLOR =ITEM_ERASER + 48,      //action=50
        /// <summary>
        /// 打图文件对话框
        /// </summary>
        ITEM_OPEN_FILE =ITEM_ERASER + 49,         //action=51
        /// <summary>
        /// 编辑背景方格网
        /// </summary>
        ITEM_BK_GRID =ITEM_ERASER + 50,           //action=52
        /// <summary>
        /// 曲线修饰
        /// </summary>
        ITEM_CURVE_EDIT =ITEM_ERASER + 51,        //action=61
        /// <summary>
        /// 点修饰    
        /// </summary>
        ITEM_POINT_EDIT =ITEM_ERASER + 52,        //action=62
        /// <summary>
        /// 导出   
        /// </summary>
        ITEM_WMF = ITEM_ERASER + 54,              //不需要action
        /// <summary>
        /// 位置对齐
        /// </summary>
        ITEM_ALIGN =ITEM_ERASER + 55,              //不需要action
        /// <summary>
        /// 标定线设置    
        /// </summary>
        ITEM_CALIBRATE_LINE =ITEM_ERASER + 56,     //action=54
        /// <summary>
        /// 旋转
        /// </summary>
        ITEM_ROTATE =ITEM_ERASER + 57,             //不需要action
        /// <summary>
        /// 标签处理
        /// </summary>
        ITEM_TOOLTIP =ITEM_ERASER + 58,           //action=66
        /// <summary>
        /// 坐标特性处理
        /// </summary>
        ITEM_XPOINT_EDIT =ITEM_ERASER + 59,       //action=67
        /// <summary>
        /// OLE对象
        /// </summary>
        ITEM_OLE =ITEM_ERASER + 60,               //action=1095
        /// <summary>
        /// 表格编辑
        /// </summary>
        ITEM_INSERT_TABLE =ITEM_ERASER + 61,      //action=121
        /// <summary>
        /// 统计对话框
        /// </summary>
        ITEM_STAT_ELEMENTS =ITEM_ERASER + 62,     //action=58
        /// <summary>
        /// 网格处理对话框
        /// </summary>
        ITEM_MESH_PROCESS =ITEM_ERASER + 63,      //action=64
        /// <summary>
        /// 边线修复
        /// </summary>
        ITEM_CUT_OUT =ITEM_ERASER + 64,           //action=72
        /// <summary>
        /// 静态层m行n列复制
        /// </summary>
        ITEM_MATRIX_COPY =ITEM_ERASER + 65,       //action=74
        /// <summary>
        /// 曲线名入曲线成分
        /// </summary>
        ITEM_CURVE_INNAME =ITEM_ERASER + 66,      //action=81
        /// <summary>
        /// 曲线名自动编号
        /// </summary>
        ITEM_CURVE_NAME_AUTO =ITEM_ERASER + 67,   //action=82
        /// <summary>
        /// 按曲线名求算式
        /// </summary>
        ITEM_CURVE_NAME_EXPRESSION =ITEM_ERASER + 68, //action=83
        /// <summary>
        /// 生成标注点
        /// </summary>
        ITEM_MAKE_MARK =ITEM_ERASER + 69,         //action=101
        /// <summary>
        /// 插入打图命令(修改)  
        /// </summary>
        ITEM_INSERT_OLD =ITEM_ERASER + 70,         //action=122  
        /// <summary>
        /// 其它    
        /// </summary>
        ITEM_OTHER =ITEM_ERASER + 71,              //action=123 
        /// <summary>
        /// 坐标的位置查询
        /// </summary>
        ITEM_GET_RANGE        =ITEM_ERASER + 72,  //不需要action      
        /// <summary>
        /// 标注点
        /// </summary>
        ITEM_MARK             =ITEM_ERASER + 73,  //不需要action
        /// <summary>
        /// 打断曲线不处理左右裁剪  
        /// </summary>
        ITEM_BREAK_CURVE_DIRECT=ITEM_ERASER + 74, //action=600   
        /// <summary>
        /// 比例尺创建
        /// </summary>
        ITEM_SCALE =ITEM_ERASER + 75,               //action=201 
        /// <summary>
        /// 插图并存盘
        /// </summary>
        ITEM_CUT_IN =ITEM_ERASER + 76,            //action=11
        /// <summary>
        /// 改变线名及线类型地址
        /// </summary>
        ITEM_CURVE_CENTER_NAME =ITEM_ERASER + 77, //action=90
        /// <summary>
        /// 作为图像拷贝到剪切板
        /// </summary>
        ITEM_COPY_AS_IMAGE =ITEM_ERASER + 78,      //action=19    
        /// <summary>
        /// 特征尺修饰
        /// </summary>
        ITEM_SCALE_RULER   =ITEM_ERASER + 79,     //action=203   
        /// <summary>
        /// 曲线追踪
        /// </summary>
        ITEM_TRACE_TO_LOG  =ITEM_ERASER + 80,     //action=603
        /// <summary>
        /// 改变层
        /// </summary>
        ITEM_CHANGE_LAYER  = ITEM_ERASER + 81,     //action=1096  
        /// <summary>
        /// 交点处理
        /// </summary>
        ITEM_CROSSPOINT_EDIT = ITEM_ERASER + 82,   //不需要action
        /// <summary>
        /// 交点设置
        /// </summary>
        ITEM_CROSSPOINT = ITEM_ERASER + 83,       //不需要action

        /// <summary>
        /// 双点对象处理
        /// </summary>
        ITEM_TWOPOINT_EDIT = ITEM_ERASER + 84,     //不需要action
        /// <summary>
        /// 双点对象设置
        /// </summary>
        ITEM_TWOPOINT      = ITEM_ERASER + 85,       //不需要action

        /// <summary>
        /// 测试用    
        /// </summary>   
        ITEM_IMAGE_PROCESS   =ITEM_ERASER + 86,  //action=9         
        /// <summary>
        /// Relative members count from ITEM_ERASER, which is 1004: pan 1000, window 1001, state
        /// 1003 (1002 is skipped), eraser 1004. This member is 1004 + 87 = 1091. The offsets skip
        /// +29 and +53, and some values repeat a neighbour's offset base, so changing
        /// ITEM_VIEW_PAN, ITEM_STATE or ITEM_ERASER renumbers every member that follows. The
        /// trailing action numbers are separate codes, not these enum values.
        /// </summary>
        ITEM_SOLID_LINK      =ITEM_ERASER + 87,  //action=57

        /// <summary>
        /// 曲线Z值设置
        /// </summary>
        ITEM_CURVE_Z_SETTING = ITEM_ERASER + 88,
        /// <summary>
        /// 等值线制作中使用
        /// </summary>
        ITEM_BREAK_CONTOUR = ITEM_ERASER + 89,
        /// <summary>
        /// 填充
        /// </summary>
        ITEM_PATH_FILL      = ITEM_ERASER + 90,
        /// <summary>
        /// 查看或编辑井个体
        /// </summary>
        ITEM_WELL = ITEM_ERASER + 91,
        /// <summary>
        /// 添加井个体
        /// </summary>
        ITEM_ADD_WELL = ITEM_ERASER + 92,
        /// <summary>
        /// 图表
        /// </summary>
        ITEM_CHART = ITEM_ERASER + 93,
        /// <summary>
        /// 图表
        /// </summary>
        ITEM_CHARTEX = ITEM_ERASER + 94,
        /// <summary>
        /// 图表逆向修改用
        /// </summary>
        ITEM_CHARTEX_EDIT = ITEM_ERASER + 95,
        /// <summary>
        /// 创建等值线
        /// </summary>
        ITEM_CREATE_CONTOUR = ITEM_ERASER + 96,
        /// <summary>
        /// 设置等值名称
        /// </summary>
        ITEM_SET_CONTOUR_NAME = ITEM_ERASER + 97,

        /// <summary>
        /// 合封样品图功能
        /// </summary>
        ITEM_SOLID_AUTO=1108,
        /// <summary>
        /// Fixed values start here. The last relative member, ITEM_SET_CONTOUR_NAME, is 1101, and
        /// ITEM_SOLID_AUTO is 1108. C# accepts duplicate enum values silently, so a new relative
        /// member at ITEM_ERASER + 104 would equal 1108 and alias ITEM_SOLID_AUTO.
        /// </summary>
        ITEM_WELL_GROUP=1122,
        /// <summary>
        /// Follows ITEM_WELL_GROUP, and ITEM_WELL_BRANCH_CURVE_EDIT takes 1124 next.
        /// </summary>
        ITEM_WELL_GROUP_EDIT = 1123,
        /// <summary>
        /// 井分支曲线修饰
        /// </summary>
        ITEM_WELL_BRANCH_CURVE_EDIT = 1124,
        /// <summary>
        /// 导出矩形、多边形图片
        /// </summary>
        ITEM_COPY_AS_IMAGE_EX = 1201,

        /// <summary>
        /// 导出多边形图片
        /// </summary>
        ITEM_COPY_AS_IMAGE_POLYGON = 1202,
        /// <summary>
        /// Sits after the two image-export codes, 1201 and 1202.
        /// </summary>
        ITEM_MEASURE = 1203,
        //测录井专用工具
        /// <summary>
        /// 测井绘图
        /// </summary>
        ITEM_WELLPOLE = 1300,
        /// <summary>
        /// The logging tools occupy 1300 upward. 1303 to 1305 are unused before ITEM_WELLSECTION at
        /// 1306.
        /// </summary>
        ITEM_TRACKIN = 1301,
        /// <summary>
        /// Must stay distinct from ITEM_TRACKIN. The two differ by one.
        /// </summary>
        ITEM_TRACK = 1302,
        /// <summary>
        /// 井剖面图
        /// </summary>
        ITEM_WELLSECTION = 1306
    }
}
