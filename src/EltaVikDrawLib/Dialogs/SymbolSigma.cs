namespace EltaVikDrawLib
{
    /// <summary>Hook the property panel keeps for symbol requests (PanelProperty.GetSigmaEvent).</summary>
    public delegate void SymbolSigma(string symbolName);
}
