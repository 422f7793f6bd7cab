namespace xCheck.Properties
{
	/// <summary>
	/// Strongly-typed access to the images in Resources.resx
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;
		
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if(resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("xCheck.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}
		
		internal static System.Drawing.Bitmap openHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("openHS"); }
		}
		
		internal static System.Drawing.Bitmap PrintHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PrintHS"); }
		}
		
		internal static System.Drawing.Bitmap wrench
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wrench"); }
		}
		
		internal static System.Drawing.Bitmap Help
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Help"); }
		}
		
		internal static System.Drawing.Bitmap _109_AllAnnotations_Default_48x48_72
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_109_AllAnnotations_Default_48x48_72"); }
		}
		
		internal static System.Drawing.Bitmap _109_AllAnnotations_Warning_48x48_72
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_109_AllAnnotations_Warning_48x48_72"); }
		}
		
		internal static System.Drawing.Bitmap back
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("back"); }
		}
	}
}
