/*
 * Lets the user pick a gradient color template and turn it into a list of colors over a Z range.
 * The constructor takes the range, binds the zmin, zmax and block-width text boxes to properties,
 * and restores two check boxes from saved settings. On load, and when the move-right picture box
 * is clicked, the selected template's Generate runs with ZMin and ZMax, and the result fills the
 * color list. OK copies that list into ColorItems for the caller to read after the dialog closes.
 */
using BrightIdeasSoftware;
using Valretra.Controls;
using EltaVik;
using EltaVik.SigmaDrawerStyle;
using EltaVik.SigmaDrawerUtil;
using EltaVik.UCDraw.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace UCDraw.Editor;

public partial class FrmPointZColor : Form
{
	private bool _templateChanged;

	private CheckBox ckAutoApply;

	private ToolStripTextBox tstbZMin;

	private ToolStripLabel toolStripLabel2;

	private ToolStripTextBox tstbZMax;

	private ToolStripSeparator toolStripSeparator2;

	private ToolStripButton tsbtnGenerateZ;

	private Panel panel_left;

	private ObjectListView olvTemplates;

	private OLVColumn olvColumn2;

	private OLVColumn olvColumnGradient;

	private Panel panel_middle;

	private PictureBox pbMoveLeft;

	private PictureBox pbMoveRight;

	private ToolStrip toolStrip2;

	private ToolStripButton tsbtnAddDefaultTemplate;

	private ToolStripButton tsbtnDeleteTemplate;

	private Panel panel_bottom;

	private CheckBox ckLoopColor;

	private Button btnCancel;

	private Button btnOk;

	private Panel panel_colors;

	private TabControlEx tabControlEx1;

	private TabPage tabPage1;

	private ObjectListView olvColors;

	private OLVColumn olvColumn1;

	private OLVColumn olvColumnColor;

	private OLVColumn olvColumnSmooth;

	private ToolStrip toolStrip3;

	private ToolStripButton tsbtnAdd;

	private ToolStripButton tsbtnInsert;

	private ToolStripButton tsbtnDelete;

	private ToolStripButton tsbtnClear;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripButton tsbtnReverseColor;

	private ToolStripButton tsbtnReverseSmooth;

	private ToolStripSeparator toolStripSeparator3;

	private ToolStripButton tsbtnLoadColors;

	private ToolStripButton tsbtnSaveColors;

	private ToolStripSeparator toolStripSeparator4;

	private ToolStripButton tsbtntGenerateColor;

	private TabPage tabPage2;

	private ToolStripLabel toolStripLabel1;

	private ToolStrip toolStrip1;

	private Panel panel_top;

	private Panel panel_right;

	private Panel pnGradient;

	private Label lblBlockWidth;

	private TextBox txtBlockWidth;

	/// <summary>
	/// Lower end of the Z range handed to Generate, kept in step with the zmin text box through a
	/// binding.
	/// </summary>
	public double ZMin { get; set; } = 0.0;


	public double ZMax { get; set; } = 0.0;


	/// <summary>
	/// Stays null unless OK is clicked while the color list holds a List&lt;GradientColorItem&gt;.
	/// </summary>
	public List<GradientColorItem> ColorItems { get; set; } = null;


	/// <summary>
	/// Bound to txtBlockWidth; the default of 25 matches that box's designer text.
	/// </summary>
	public double BlockWidth { get; set; } = 25.0;


	public FrmPointZColor(double dMin, double dMax)
	{
		InitializeComponent();
		// The range is stored before the bindings are added, so the bound text boxes show the
		// incoming values.
		ZMin = dMin;
		ZMax = dMax;
		// A default binding writes text back to the property only when the box validates.
		tstbZMin.TextBox.DataBindings.Add(new Binding("Text", this, "ZMin"));
		tstbZMax.TextBox.DataBindings.Add(new Binding("Text", this, "ZMax"));
		txtBlockWidth.DataBindings.Add(new Binding("Text", this, "BlockWidth"));
		toolStrip1.Renderer = MyToolStripRenderer.Instance;
		toolStrip2.Renderer = MyToolStripRenderer.Instance;
		toolStrip3.Renderer = MyToolStripRenderer.Instance;
		ToolTip toolTip = new ToolTip();
		toolTip.SetToolTip(pbMoveLeft, "保存颜色到模板");
		toolTip.SetToolTip(pbMoveRight, "使用模板颜色");
		Settings settings = Settings.Default;
		ckAutoApply.Checked = settings.frmGradientEditor_ckAutoApply_Checked;
		ckLoopColor.Checked = settings.frmGradientEditor_ckLoopColor_Checked;
	}

	private void FrmPointZColor_Load(object sender, EventArgs e)
	{
		LoadTemplate();
		// Selecting the first template fills the color list at once; if no template ends up
		// selected, the pattern test fails and the list stays empty.
		olvTemplates.SelectedIndex = 0;
		if (olvTemplates.SelectedObject is GradientColorTemplate gradientColorTemplate)
		{
			SetMeshColors(gradientColorTemplate.Generate(ZMin, ZMax, null));
		}
	}

	private void LoadTemplate()
	{
		olvTemplates.Objects = GradientColorManager.LoadTemplate(true);
	}

	private void pbMoveRight_Click(object sender, EventArgs e)
	{
		// Pushes unvalidated edits through the bindings first: if zmax was typed as 20 but the box
		// never lost focus, Generate still uses 20 rather than the old value.
		ValidateChildren();
		if (olvTemplates.SelectedObject is GradientColorTemplate gradientColorTemplate)
		{
			SetMeshColors(gradientColorTemplate.Generate(ZMin, ZMax, null));
		}
	}

	private void SetMeshColors(List<GradientColorItem> list)
	{
		olvColors.Objects = list;
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		if (olvColors.Objects is List<GradientColorItem> colorItems)
		{
			ColorItems = colorItems;
		}
		// Setting DialogResult closes a form shown with ShowDialog and reports OK to the caller.
		base.DialogResult = DialogResult.OK;
	}
}
