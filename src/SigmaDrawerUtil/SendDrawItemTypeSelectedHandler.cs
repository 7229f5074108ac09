namespace SigmaDrawerUtil
{
    public delegate void SendDrawItemTypeSelectedHandler(UCDraw.DrawItemType itemType);
}
