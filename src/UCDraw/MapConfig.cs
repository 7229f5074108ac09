/*
 * Holds map display settings, with each property bound by System.Text.Json to the snake_case key
 * named in its JsonPropertyName attribute.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace UCDraw
{
    public class MapConfig
    {
        [JsonPropertyName("provider")]
        public string Provider { get; set; }

        [JsonPropertyName("zoom")]
        public double Zoom { get; set; }

        [JsonPropertyName("default_lat")]
        public double DefaultLat { get; set; }

        [JsonPropertyName("default_lon")]
        public double DefaultLon { get; set; }

        [JsonPropertyName("marker_size")]
        public int MarkerSize { get; set; }

        [JsonPropertyName("font_size")]
        public int FontSize { get; set; }

        /// <summary>
        /// Colors stay raw strings; this class does no parsing or validation.
        /// </summary>
        [JsonPropertyName("font_color")]
        public string FontColor { get; set; }

        [JsonPropertyName("marker_color")]
        public string MarkerColor { get; set; }

        /// <summary>
        /// No initializer, so the list stays null when custom_providers is absent.
        /// </summary>
        [JsonPropertyName("custom_providers")]
        public List<MapProvider> CustomProviders { get; set; }
    }
}
