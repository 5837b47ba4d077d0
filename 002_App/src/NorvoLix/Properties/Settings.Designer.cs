namespace NorvoLix.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
		[global::System.Configuration.ApplicationScopedSettingAttribute, global::System.Configuration.DefaultSettingValueAttribute("C:\\Documents and Settings\\jdoe\\Desktop\\"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string InitialDirectory
		{
			get
			{
				return ((string)(this["InitialDirectory"]));
			}
		}
		[global::System.Configuration.ApplicationScopedSettingAttribute, global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Configuration.DefaultSettingValueAttribute("C:\\Documents and Settings\\jdoe\\Desktop\\OpemBullet.ppt")]
		public string PresentationToConvert
		{
			get
			{
				return ((string)(this["PresentationToConvert"]));
			}
		}
		[global::System.Configuration.ApplicationScopedSettingAttribute, global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Configuration.DefaultSettingValueAttribute("C:\\Documents and Settings\\jdoe\\Desktop")]
		public string OutputDirectory
		{
			get
			{
				return ((string)(this["OutputDirectory"]));
			}
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Configuration.DefaultSettingValueAttribute("OpemBullet.swf"), global::System.Configuration.ApplicationScopedSettingAttribute]
		public string SwfFilename
		{
			get
			{
				return ((string)(this["SwfFilename"]));
			}
		}
		[global::System.Configuration.ApplicationScopedSettingAttribute, global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Configuration.DefaultSettingValueAttribute("localhost")]
		public string TimeServerHost
		{
			get
			{
				return ((string)(this["TimeServerHost"]));
			}
		}
		[global::System.Configuration.ApplicationScopedSettingAttribute, global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Configuration.DefaultSettingValueAttribute("13")]
		public int TimeServerPort
		{
			get
			{
				return ((int)(this["TimeServerPort"]));
			}
		}
	}
}
