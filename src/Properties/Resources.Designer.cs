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

		internal static System.Drawing.Bitmap folder_open_icon_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder_open_icon_16"); }
		}

		internal static System.Drawing.Bitmap save_icon_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("save_icon_16"); }
		}

		internal static System.Drawing.Bitmap export_icon_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("export_icon_16"); }
		}

		internal static System.Drawing.Bitmap delete_icon_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete_icon_16"); }
		}

		internal static System.Drawing.Bitmap doc_import_icon_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("doc_import_icon_16"); }
		}

		internal static System.Drawing.Bitmap doc_export_icon_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("doc_export_icon_16"); }
		}

		internal static System.Drawing.Bitmap monitor_icon_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("monitor_icon_16"); }
		}

		internal static System.Drawing.Bitmap app_window_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("app_window_16"); }
		}
	}
}
