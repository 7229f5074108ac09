/*
 * Keeps one shared settings object that is loaded from a JSON file in the program's base directory
 * and saved back to it on request. The static constructor sets the path and loads once on first
 * access, so Instance is set before any caller reads it. Later calls to Loads replace that object.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace UCDraw
{
    public class SECSettings
    {
        public double Width { get; set; } = 300;
        public double Height { get; set; } = 300;
        public double Angle { get; set; } = 0;
        public double Gap { get; set; } = 0;
        public double PudRange { get; set; } = 1;
        public bool GenPDP { get; set; } = false;
        public bool GenPDNP { get; set; } = false;
        public bool GenPUD { get; set; } = false;

        public bool ClipBoundary { get; set; } = true;

        public string ColorPDP { get; set; } = "#FF0000";
        public string ColorPDNP { get; set; } = "#00FF00";
        public string ColorPUD { get; set; } = "#0000FF";
    }

    /// <summary> 静态全局访问的配置管理器 </summary>
    public static class SecConfigManager
    {
        private static readonly string ConfigPath;

        public static SECSettings Instance { get; private set; }

        // 静态构造函数：类第一次被访问（如调用 Load 或读 Instance）时自动执行，用于初始化静态成员
        static SecConfigManager()
        {
            // 计算配置文件路径
            ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SECConfig.json");
            // 执行默认加载
            Loads();
        }

        /// <summary> 加载配置 </summary>
        public static void Loads()
        {
            try
            {
                if (File.Exists(ConfigPath))
                {
                    string json = File.ReadAllText(ConfigPath);
                    // A file holding the JSON literal null deserializes to null, so that case also
                    // falls back to default settings.
                    Instance = JsonConvert.DeserializeObject<SECSettings>(json) ?? new SECSettings();
                }
                else
                {
                    Instance = new SECSettings();
                }
            }
            catch
            {
                // A file that can't be read or parsed also yields defaults, so Instance is never
                // left null after loading.
                Instance = new SECSettings();
            }
        }

        /// <summary> 保存配置 </summary>
        public static void Saves()
        {
            try
            {
                var json = JsonConvert.SerializeObject(Instance, Formatting.Indented);
                File.WriteAllText(ConfigPath, json);
            }
            catch (Exception ex)
            {
                // A failed save is shown in a message box instead of being passed up to the
                // caller.
                MessageBox.Show($"保存配置失败: {ex.Message}");
            }
        }
    }

}
