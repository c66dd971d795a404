namespace WaituiAssistant.Properties {
    /// <summary>
    /// Settings.Designer.cs 文件由 Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator.cs 类自动生成
    /// 为 Visual Studio 项目系统提供了设置的名称的强类型类。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
