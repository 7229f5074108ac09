/*
 * Two user-scoped boolean options of the gradient editor, both false until changed, reached
 * through one synchronized shared instance. Changes stay in memory until Save is called on it.
 */
using System.Configuration;

namespace EltaVik.UCDraw.Properties
{
    /// <summary>
    /// User settings of the gradient editor (FrmPointZColor), kept by the framework's settings store.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that settings access is thread-safe.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool frmGradientEditor_ckAutoApply_Checked
        {
            // The storage key is the property name via nameof, so renaming the property changes
            // which stored value it reads.
            get => (bool)this[nameof(frmGradientEditor_ckAutoApply_Checked)];
            set => this[nameof(frmGradientEditor_ckAutoApply_Checked)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool frmGradientEditor_ckLoopColor_Checked
        {
            get => (bool)this[nameof(frmGradientEditor_ckLoopColor_Checked)];
            set => this[nameof(frmGradientEditor_ckLoopColor_Checked)] = value;
        }
    }
}
