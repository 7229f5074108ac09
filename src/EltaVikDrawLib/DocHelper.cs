namespace EltaVikDrawLib
{
    public static class DocHelper
    {
        /// <summary>
        /// The formats a map document can be saved as; SaveAs sends ".pdf" to the PDF export.
        /// </summary>
        private const string SaveFilter = "KE Files (*.kev)|*.kev|PCG (*.pcg)|*.pcg|DoubleFox Ascii Files (*.dfd)|*.dfd|GDBX (*.gdbx)|*.gdbx|KML (*.kml)|*.kml|PDF (*.pdf)|*.pdf";

        /// <summary>
        /// Asks where to save, proposing the given name or path; returns the chosen path, or an
        /// empty string when cancelled.
        /// </summary>
        public static string SaveDialog(string name)
        {
            using (var dlg = CreateSaveDialog(name))
            {
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : string.Empty;
            }
        }

        public static SaveFileDialog CreateSaveDialog(string name)
        {
            var dlg = new SaveFileDialog
            {
                Title = "保存",
                Filter = SaveFilter,
                DefaultExt = "kev",
                AddExtension = true,
                OverwritePrompt = true
            };
            if (string.IsNullOrEmpty(name))
                return dlg;
            string dir = Path.GetDirectoryName(name);
            if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                dlg.InitialDirectory = dir;
            dlg.FileName = Path.GetFileName(name);
            int index = Array.IndexOf(SaveFilter.Split('|'), "*" + Path.GetExtension(name).ToLowerInvariant());
            if (index > 0)
                dlg.FilterIndex = (index + 1) / 2;
            return dlg;
        }
    }
}
