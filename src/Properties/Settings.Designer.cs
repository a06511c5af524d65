namespace SelteRix.Properties
{
	/// <summary>
	/// ユーザー設定（再起動後も保持される）
	/// </summary>
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("0")]
		public int F00CbxMainFolderSI
		{
			get { return ((int)(this["F00CbxMainFolderSI"])); }
			set { this["F00CbxMainFolderSI"] = value; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("")]
		public string F00Manufacturer
		{
			get { return ((string)(this["F00Manufacturer"])); }
			set { this["F00Manufacturer"] = value; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("")]
		public string F00ProductName
		{
			get { return ((string)(this["F00ProductName"])); }
			set { this["F00ProductName"] = value; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("")]
		public string F00SaveTviewFolder
		{
			get { return ((string)(this["F00SaveTviewFolder"])); }
			set { this["F00SaveTviewFolder"] = value; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("")]
		public string F00OpenTview
		{
			get { return ((string)(this["F00OpenTview"])); }
			set { this["F00OpenTview"] = value; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("")]
		public string F00SourceFolder
		{
			get { return ((string)(this["F00SourceFolder"])); }
			set { this["F00SourceFolder"] = value; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("")]
		public string F00CustomFolder
		{
			get { return ((string)(this["F00CustomFolder"])); }
			set { this["F00CustomFolder"] = value; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("")]
		public string F01ScriptFolder
		{
			get { return ((string)(this["F01ScriptFolder"])); }
			set { this["F01ScriptFolder"] = value; }
		}

		[global::System.Configuration.UserScopedSetting()]
		[global::System.Configuration.DefaultSettingValue("")]
		public string F03Compiler
		{
			get { return ((string)(this["F03Compiler"])); }
			set { this["F03Compiler"] = value; }
		}
	}
}
