namespace SSViewer.Properties
{
	/// <summary>
	/// Strongly typed access to Resources.resx, the menu images the designer reads.
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("SSViewer.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		private static System.Drawing.Bitmap GetBitmap(string szName)
		{
			return (System.Drawing.Bitmap)ResourceManager.GetObject(szName);
		}

		internal static System.Drawing.Bitmap folder_open_icon_16 { get { return GetBitmap("folder_open_icon_16"); } }
		internal static System.Drawing.Bitmap save_icon_16 { get { return GetBitmap("save_icon_16"); } }
		internal static System.Drawing.Bitmap export_icon_16 { get { return GetBitmap("export_icon_16"); } }
		internal static System.Drawing.Bitmap delete_icon_16 { get { return GetBitmap("delete_icon_16"); } }
		internal static System.Drawing.Bitmap doc_import_icon_16 { get { return GetBitmap("doc_import_icon_16"); } }
		internal static System.Drawing.Bitmap doc_export_icon_16 { get { return GetBitmap("doc_export_icon_16"); } }
		internal static System.Drawing.Bitmap monitor_icon_16 { get { return GetBitmap("monitor_icon_16"); } }
		internal static System.Drawing.Bitmap app_window_16 { get { return GetBitmap("app_window_16"); } }
	}
}
