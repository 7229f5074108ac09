/*
 * Edits a copy of a map source in a modal dialog. The constructor deep-copies the given provider
 * through a JSON round trip, and Load fills the controls from that copy. OK validates the inputs,
 * writes them back into the copy and closes with DialogResult.OK, so callers read Provider only
 * after OK; the object passed in is never changed.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace UCDraw
{
    public partial class frmMapEditor : XtraForm
    {
        public MapProvider Provider { get; private set; }

        public frmMapEditor(MapProvider provider)
        {
            InitializeComponent();
            Provider = CloneProvider(provider);
        }

        /// <summary>
        /// Serializing and deserializing yields a new object graph, so edits here cannot reach the
        /// caller's instance.
        /// </summary>
        private MapProvider CloneProvider(MapProvider original)
        {
            string json = System.Text.Json.JsonSerializer.Serialize(original);
            return System.Text.Json.JsonSerializer.Deserialize<MapProvider>(json);
        }

        private void frmMapEditor_Load(object sender, EventArgs e)
        {
            LoadData();
            UpdateUIVisibility();
        }

        private void LoadData()
        {
            txtName.Text = Provider.Name;
            txtAttribution.Text = Provider.Attribution;
            txtKey.Text = Provider.Key;
            numMaxZoom.Value = Provider.MaxZoom;

            cboCrs.Properties.Items.Clear();
            cboCrs.Properties.Items.AddRange(new object[] { "wgs84", "gcj02" });
            cboCrs.EditValue = Provider.Crs;
            // A null or empty Crs matches no item, so the first entry, "wgs84", is selected
            // instead.
            if (string.IsNullOrEmpty(Provider.Crs)) cboCrs.SelectedIndex = 0;

            txtUrl.Text = Provider.Url;
        }

        private void UpdateUIVisibility()
        {
            txtKey.Properties.PasswordChar = '*';
            txtKey.Properties.UseSystemPasswordChar = true;
        }

        private void SaveData()
        {
            Provider.Name = txtName.Text.Trim();
            // Blank attribution is stored as null, while the key is kept untrimmed and only an
            // empty box becomes null.
            Provider.Attribution = string.IsNullOrWhiteSpace(txtAttribution.Text) ? null : txtAttribution.Text.Trim();

            Provider.Key = string.IsNullOrEmpty(txtKey.Text) ? null : txtKey.Text;

            // The cast drops any fraction, so 18.7 is saved as 18.
            Provider.MaxZoom = (int)numMaxZoom.Value;
            // Each save resets Type, UrlBase and UrlLabel, so values loaded with the provider do
            // not survive.
            Provider.Type = "";
            Provider.Crs = cboCrs.EditValue.ToString();

            Provider.Url = txtUrl.Text.Trim();
            Provider.UrlBase = null;
            Provider.UrlLabel = null;
            // An existing file name is kept; otherwise eight hex digits of a new GUID give a name
            // such as UserMap_3f2a9c1d.db.
            if (string.IsNullOrEmpty(Provider.DbFileName))
            {
                string randomCode = Guid.NewGuid().ToString("N").Substring(0, 8);
                Provider.DbFileName = $"UserMap_{randomCode}.db";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                XtraMessageBox.Show(this, "“名称”不能为空。", "验证失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }
            // A template containing "..." is rejected with the same message as an empty one.
            if (string.IsNullOrWhiteSpace(txtUrl.Text) || txtUrl.Text.Contains("..."))
            {
                XtraMessageBox.Show(this, "“URL 模板”不能为空。", "验证失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUrl.Focus();
                return;
            }
            SaveData();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
