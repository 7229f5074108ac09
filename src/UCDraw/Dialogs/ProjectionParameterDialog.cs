using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>投影参数: confirms the parameter set handed to Projection_SetParameter / Projection_Change, which carries no values.</summary>
    public class ProjectionParameterDialog : Form
    {
        private readonly SigmaProjectionParameter parameter = new SigmaProjectionParameter();

        public ProjectionParameterDialog(EltaVikXY geo)
        {
            DialogLayout.Build(this, "投影参数");
        }

        public SigmaProjectionParameter ProjectParameter => parameter;

        public void GetResult(ref SigmaProjectionParameter param)
        {
            param = parameter;
        }
    }
}
