/*
 * Holds one layer's name and status as parsed by LayerUtils.ParseLayers.
 */
using EltaVikDrawLib;

namespace EltaVik.UCDraw.Tool;

public class LayerInfo
{
    public string Name { get; set; }
    public LayerStatus Status { get; set; }
}
