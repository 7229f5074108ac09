using System.Text.Json.Serialization;

namespace UCDraw
{
    /// <summary>One online map source of the map settings file (custom_providers), edited in frmMapEditor.</summary>
    public class MapProvider
    {
        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("url")]
        public string Url { get; set; }

        [JsonPropertyName("url_base")]
        public string UrlBase { get; set; }

        [JsonPropertyName("url_label")]
        public string UrlLabel { get; set; }

        [JsonPropertyName("attribution")]
        public string Attribution { get; set; }

        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("max_zoom")]
        public int MaxZoom { get; set; }

        [JsonPropertyName("crs")]
        public string Crs { get; set; }

        [JsonPropertyName("db_file_name")]
        public string DbFileName { get; set; }
    }
}
