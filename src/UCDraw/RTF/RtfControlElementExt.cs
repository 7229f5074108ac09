/*
 * Writes a control element the same way as its split-data base, with the \* marker put in front of
 * the base text.
 */
namespace UCDraw.RTF
{
    public class RtfControlElementExt : RtfControlSplitDataElement
    {
        public RtfControlElementExt(string controlWord, string data)
            : base(controlWord, data)
        {

        }
        public override string ToString()
        {
            return @"\*" + base.ToString();
        }
    }
}
