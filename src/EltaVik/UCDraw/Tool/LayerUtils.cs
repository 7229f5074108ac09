/*
 * Helpers for backslash-separated layer paths: they parse "value|name" lines into LayerInfo
 * entries, test whether one path equals or lies under another, and add each missing ancestor path
 * to a list.
 */
using EltaVikDrawLib;

namespace EltaVik.UCDraw.Tool;

public static class LayerUtils
{
    public static List<LayerInfo> ParseLayers(string input)
    {
        var layers = new List<LayerInfo>();
        if (string.IsNullOrEmpty(input)) return layers;
        // Lines are split on Environment.NewLine only. Empty lines, lines without '|', unparsable
        // numbers and values not defined in LayerStatus are all skipped without error.
        var lines = input.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        foreach (var line in lines)
        {
            if (string.IsNullOrEmpty(line)) continue;
            // The limit of 2 keeps any later '|' inside the name, so "1|a|b" gives the name "a|b".
            var parts = line.Split(['|'], 2);
            if (parts.Length != 2) continue;
            if (!int.TryParse(parts[0], out var value)) continue;
            var status = GetLayerStatusFromValue(value);
            if (status is null) continue;
            layers.Add(new LayerInfo
            {
                Name = parts[1].Trim(),
                Status = status.Value,
            });
        }
        return layers;
    }

    public static LayerStatus? GetLayerStatusFromValue(int value)
    {
        if (Enum.IsDefined(typeof(LayerStatus), value))
        {
            return (LayerStatus)value;
        }
        return null;
    }

    public static bool IsSameOrChildLayer(string parentLayer, string childLayer)
    {
        if (string.IsNullOrEmpty(parentLayer) || string.IsNullOrEmpty(childLayer)) return false;
        if (!childLayer.StartsWith(parentLayer)) return false;
        // The separator check makes "A\B" a child of "A" but rejects "AB", which only shares the
        // prefix.
        return childLayer.Length == parentLayer.Length || childLayer[parentLayer.Length] == '\\';
    }

    public static string[] CompleteMissingLayers(string[] layers)
    {
        var completedLayers = new List<string>();
        var addedLayers = new HashSet<string>();
        foreach (var layer in layers)
        {
            var parts = layer.Split('\\');
            var current = string.Empty;
            for (var i = 0; i < parts.Length; i++)
            {
                // Prefixes are built up one segment at a time. For example, "A\B\C" adds "A",
                // "A\B" and "A\B\C" unless a path was already seen, and output keeps first-seen
                // order.
                current = i == 0 ? parts[0] : current + "\\" + parts[i];
                if (!addedLayers.Contains(current))
                {
                    completedLayers.Add(current);
                    addedLayers.Add(current);
                }
            }
        }
        return completedLayers.ToArray();
    }
}
