/*
 * Stores gridding and modelling settings as XML in a file in the application's base directory, and
 * falls back to default values when that file is missing or cannot be read. Save and Load use the
 * same path and serializer type, so saved values can be loaded back.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace UCDraw
{
    // 可序列化的配置类
    public class FaciesConfig
    {
        /// <summary>
        /// Defaults apply to a fresh instance and to properties absent from the XML.
        /// </summary>
        public string CsvPath { get; set; } = "";
        public string BorderPath { get; set; } = "";
        public double GridInterval { get; set; } = 10.0;
        public bool IsGenerateBoundary { get; set; } = false;

        // 建模参数
        public int SelectedAlgorithm { get; set; } = 0; // 0=IDW, 1=Natural
        public int IDW_SubBlockCount { get; set; } = 4;
        public int IDW_Neighbors { get; set; } = 15;
        public int IDW_Power { get; set; } = 3;
        public double NN_Sigma { get; set; } = 5.0;
        public int NN_OpenIter { get; set; } = 1;
        public int NN_CloseIter { get; set; } = 1;
    }

    public static class ConfigManager
    {
        /// <summary>
        /// The path is fixed once, when the class is first used.
        /// </summary>
        private static string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FaciesConfig.xml");

        public static void Save(FaciesConfig config)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FaciesConfig));
                using (StreamWriter writer = new StreamWriter(ConfigFile))
                {
                    serializer.Serialize(writer, config);
                }
            }
            catch (Exception ex)
            {
                // The error only goes to debug output, so callers cannot tell whether the write
                // succeeded.
                System.Diagnostics.Debug.WriteLine("保存配置失败: " + ex.Message);
            }
        }

        public static FaciesConfig Load()
        {
            // With no file, the defaults are returned, for example GridInterval 10.0 and IDW_Power
            // 3.
            if (!File.Exists(ConfigFile)) return new FaciesConfig();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FaciesConfig));
                using (StreamReader reader = new StreamReader(ConfigFile))
                {
                    // Any read or parse error goes to the catch below, which returns defaults
                    // instead of throwing.
                    return (FaciesConfig)serializer.Deserialize(reader);
                }
            }
            catch { return new FaciesConfig(); }
        }
    }
}
