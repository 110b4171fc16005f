namespace BrariFen.Properties
{
    /// <summary>
    /// 程序资源(Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("BrariFen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap background
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("background"); }
        }
    }
}
