namespace SelteRix.Properties
{
	/// <summary>
	/// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get {
				if (resourceMan == null) {
					resourceMan = new global::System.Resources.ResourceManager("SelteRix.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap FileIcon
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FileIcon"); }
		}

		/// <summary>
		/// 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap FolderIcon
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FolderIcon"); }
		}
	}
}
