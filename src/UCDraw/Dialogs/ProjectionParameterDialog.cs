using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>投影参数: the projection settings handed to Projection_SetParameter / Projection_Change.</summary>
    public class ProjectionParameterDialog : Form
    {
        private readonly SigmaProjectionParameter parameter = new SigmaProjectionParameter();

        public ProjectionParameterDialog(EltaVikXY geo)
        {
            var kind = DialogLayout.Choice("高斯-克吕格", "UTM", "墨卡托", "兰伯特", "经纬度");
            var ellipsoid = DialogLayout.Choice("CGCS2000", "西安80", "北京54", "WGS84");
            var meridian = DialogLayout.Number(117, 6, -180, 180);
            var scale = DialogLayout.Number(1, 6, 0);
            var east = DialogLayout.Number(500000, 3);
            var north = DialogLayout.Number(0, 3);
            DialogLayout.Build(this, "投影参数", ("投影方式:", kind), ("椭球:", ellipsoid), ("中央经线:", meridian),
                ("比例因子:", scale), ("东偏移:", east), ("北偏移:", north));
        }

        public SigmaProjectionParameter ProjectParameter => parameter;

        public void GetResult(ref SigmaProjectionParameter param)
        {
            param = parameter;
        }
    }
}
