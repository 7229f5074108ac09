/*
 * A dialog that gathers the settings for a new well column: a template file, the well name, the
 * top and bottom depths and a drawing scale. When the form is shown, it fills in default values
 * and builds a fixed list of scales. It also lists the .pcg files found in Templates\WellPole
 * under the application base directory, with an empty entry first. Clicking OK, which closes the
 * dialog with DialogResult.OK, copies the choices into the public fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EltaVik.UCDraw.WellAndSection;


public class FrmNewWellPole : Form
{
    public string mWellName;
    public string mTemplatefileNamePath;
    public float mTop;
    public float mBottom;
    /// <summary>
    /// Holds the scale denominator, for example 200 when "1:200" is chosen.
    /// </summary>
    public float mRatio;
    /// <summary>
    /// Set in the Shown handler to a folder path ending in a backslash, so that btnOK_Click can
    /// append a bare file name to it.
    /// </summary>
    private string mTemplatePath;
    private GroupBox groupBox1;
    private Button btnOK;
    private Button btnCancel;
    private Label label2;
    private Label label1;
    private Label label5;
    private Label label4;
    private Label label3;
    private TextBox textBoxWellBottom;
    private TextBox textBoxWellTop;
    private TextBox textBoxWellName;
    private ComboBox comBoxRatio;
    private ComboBox comboxTemplate;
    private IContainer components = null;

    public FrmNewWellPole()
    {
        InitializeComponent();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
       // Choosing the empty first entry gives an empty path. If no item is selected at all,
       // mTemplatefileNamePath keeps its earlier value, which starts as null.
       CTempfileInfo tempfileInfo = comboxTemplate.SelectedItem as CTempfileInfo;
        if (tempfileInfo != null)
        {
            if (tempfileInfo.fileName != "")
            { 
                mTemplatefileNamePath = mTemplatePath + tempfileInfo.fileName;
            }
            else
            {
                mTemplatefileNamePath = "";
            }

        }
        CRatioInfo ratioInfo = comBoxRatio.SelectedItem as CRatioInfo;
        if (ratioInfo != null)
        {
            mRatio = ratioInfo.value;
        }
        mWellName = textBoxWellName.Text;
        
        // If the text does not parse as a float, the field keeps its current value, which after
        // the Shown handler defaults to 0 for the top or 1000 for the bottom.
        float value = 0;
        if (float.TryParse(textBoxWellTop.Text, out value))
        {
            mTop = value;
        }
        if (float.TryParse(textBoxWellBottom.Text, out value))
        {
            mBottom = value;
        }

    }
    private List<CTempfileInfo> mTempFileList = new List<CTempfileInfo>();
    private List<CRatioInfo> mRatioList = new List<CRatioInfo>();

    private void FrmNewWellPole_Shown(object sender, EventArgs e)
    {
        // These defaults match the text boxes and the preselected scale, so the fields agree with
        // the screen before anything is edited.
        mTop = 0;
        mBottom = 1000;
        mRatio = 200;
        textBoxWellName.Text = "新井";
        textBoxWellTop.Text = "0";
        textBoxWellBottom.Text = "1000";
        CRatioInfo rationInfo = new CRatioInfo();
        rationInfo.text = "1:50";
        rationInfo.value = 50;
        mRatioList.Add(rationInfo);
        rationInfo = new CRatioInfo();
        rationInfo.text = "1:100";
        rationInfo.value = 100;
        mRatioList.Add(rationInfo);
        rationInfo = new CRatioInfo();
        rationInfo.text = "1:200";
        rationInfo.value = 200;
        mRatioList.Add(rationInfo);
        rationInfo = new CRatioInfo();
        rationInfo.text = "1:500";
        rationInfo.value = 500;
        mRatioList.Add(rationInfo);
        rationInfo = new CRatioInfo();
        rationInfo.text = "1:1000";
        rationInfo.value = 1000;
        mRatioList.Add(rationInfo);
        rationInfo = new CRatioInfo();
        rationInfo.text = "1:2000";
        rationInfo.value = 2000;
        mRatioList.Add(rationInfo);
        rationInfo = new CRatioInfo();
        rationInfo.text = "1:5000";
        rationInfo.value = 5000;
        mRatioList.Add(rationInfo);
        rationInfo = new CRatioInfo();
        rationInfo.text = "1:10000";
        rationInfo.value = 10000;
        mRatioList.Add(rationInfo);
        comBoxRatio.DataSource = mRatioList;
        comBoxRatio.DisplayMember = "text";
        comBoxRatio.ValueMember = "value";
        // Index 2 is "1:200", which matches the default mRatio of 200.
        comBoxRatio.SelectedIndex = 2;

        // The blank entry goes first so that index 0, selected below, means no template.
        CTempfileInfo tempfileInfo = new CTempfileInfo();
        tempfileInfo.fileName = "";
        mTempFileList.Add(tempfileInfo);
        mTemplatePath = AppDomain.CurrentDomain.BaseDirectory + "Templates\\WellPole\\";
        if (System.IO.Directory.Exists(mTemplatePath))
        {
            // Any exception while listing the folder is swallowed, and the list then holds only
            // the blank entry.
            try
            {
                var fileNames = System.IO.Directory.GetFiles(mTemplatePath)
                            .Select(System.IO.Path.GetFileName)
                            .OrderBy(name => name) // 按文件名排序
                            .ToArray();
                foreach (var name in fileNames)
                {
                    string tempName = name.ToLower();
                    // Compares the lowercased last four characters, so "A.PCG" gives ".pcg" and is
                    // kept. A name of four characters or fewer gives "" and is skipped.
                    string exName = tempName.Length > 4 ? tempName.Substring(tempName.Length - 4) : "";
                    if (exName == ".pcg")
                    {
                        tempfileInfo = new CTempfileInfo();
                        tempfileInfo.fileName = name;
                        mTempFileList.Add(tempfileInfo);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        comboxTemplate.DataSource = mTempFileList;
        comboxTemplate.DisplayMember = "fileName";
        comboxTemplate.SelectedIndex = 0;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        groupBox1 = new GroupBox();
        btnOK = new Button();
        btnCancel = new Button();
        label1 = new Label();
        label2 = new Label();
        label3 = new Label();
        label4 = new Label();
        label5 = new Label();
        comboxTemplate = new ComboBox();
        comBoxRatio = new ComboBox();
        textBoxWellName = new TextBox();
        textBoxWellTop = new TextBox();
        textBoxWellBottom = new TextBox();
        groupBox1.SuspendLayout();
        SuspendLayout();
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(textBoxWellBottom);
        groupBox1.Controls.Add(textBoxWellTop);
        groupBox1.Controls.Add(textBoxWellName);
        groupBox1.Controls.Add(comBoxRatio);
        groupBox1.Controls.Add(comboxTemplate);
        groupBox1.Controls.Add(label5);
        groupBox1.Controls.Add(label4);
        groupBox1.Controls.Add(label3);
        groupBox1.Controls.Add(label2);
        groupBox1.Controls.Add(label1);
        groupBox1.Location = new Point(-3, 1);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(652, 227);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        // 
        // btnOK
        // 
        btnOK.DialogResult = DialogResult.OK;
        btnOK.Location = new Point(455, 240);
        btnOK.Name = "btnOK";
        btnOK.Size = new Size(75, 28);
        btnOK.TabIndex = 1;
        btnOK.Text = "确定";
        btnOK.UseVisualStyleBackColor = true;
        btnOK.Click += btnOK_Click;
        // 
        // btnCancel
        // 
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(566, 240);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(75, 28);
        btnCancel.TabIndex = 2;
        btnCancel.Text = "取消";
        btnCancel.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(15, 34);
        label1.Name = "label1";
        label1.Size = new Size(41, 12);
        label1.TabIndex = 0;
        label1.Text = "井模板";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(15, 85);
        label2.Name = "label2";
        label2.Size = new Size(41, 12);
        label2.TabIndex = 1;
        label2.Text = "井名称";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(15, 139);
        label3.Name = "label3";
        label3.Size = new Size(29, 12);
        label3.TabIndex = 2;
        label3.Text = "顶深";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(341, 140);
        label4.Name = "label4";
        label4.Size = new Size(29, 12);
        label4.TabIndex = 3;
        label4.Text = "底深";
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new Point(15, 186);
        label5.Name = "label5";
        label5.Size = new Size(41, 12);
        label5.TabIndex = 4;
        label5.Text = "比例尺";
        // 
        // comboxTemplate
        // 
        comboxTemplate.FormattingEnabled = true;
        comboxTemplate.Location = new Point(73, 31);
        comboxTemplate.Name = "comboxTemplate";
        comboxTemplate.Size = new Size(490, 20);
        comboxTemplate.TabIndex = 5;
        // 
        // comBoxRatio
        // 
        comBoxRatio.FormattingEnabled = true;
        comBoxRatio.Location = new Point(73, 183);
        comBoxRatio.Name = "comBoxRatio";
        comBoxRatio.Size = new Size(162, 20);
        comBoxRatio.TabIndex = 6;
        // 
        // textBoxWellName
        // 
        textBoxWellName.Location = new Point(73, 81);
        textBoxWellName.Name = "textBoxWellName";
        textBoxWellName.Size = new Size(367, 21);
        textBoxWellName.TabIndex = 7;
        // 
        // textBoxWellTop
        // 
        textBoxWellTop.Location = new Point(73, 133);
        textBoxWellTop.Name = "textBoxWellTop";
        textBoxWellTop.Size = new Size(100, 21);
        textBoxWellTop.TabIndex = 8;
        // 
        // textBoxWellBottom
        // 
        textBoxWellBottom.Location = new Point(386, 135);
        textBoxWellBottom.Name = "textBoxWellBottom";
        textBoxWellBottom.Size = new Size(100, 21);
        textBoxWellBottom.TabIndex = 9;
        // 
        // FrmNewWellPole
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(653, 274);
        Controls.Add(btnCancel);
        Controls.Add(btnOK);
        Controls.Add(groupBox1);
        Name = "FrmNewWellPole";
        Text = "新建井";
        Shown += FrmNewWellPole_Shown;
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ResumeLayout(false);
    }
    /// <summary>
    /// Item type for the template combo box, which shows fileName.
    /// </summary>
    class CTempfileInfo
    {
        public string fileName { get; set; }
    }
    /// <summary>
    /// Item type for the scale combo box, which shows text and keeps value as the number used for
    /// mRatio.
    /// </summary>
    class CRatioInfo
    {
        public string text { get; set; }
        public float value { get; set; }
    }
}
