namespace UCDraw.Tool
{
    /// <summary>
    /// Tells the host which statistics table to show, by its title (e.g. "断层统计").
    /// </summary>
    public class DataControlArgs : EventArgs
    {
        public DataControlArgs(string title)
        {
            Title = title;
        }

        public string Title { get; }
    }
}
