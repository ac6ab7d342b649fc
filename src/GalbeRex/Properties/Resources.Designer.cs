namespace GalbeRex.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 强类型资源类，读取 Resources.resx 中的图片。
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("GalbeRex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 工具栏“隐藏”按钮的图片。
        /// </summary>
        internal static Bitmap image1
        {
            get { return (Bitmap)ResourceManager.GetObject("image1"); }
        }

        /// <summary>
        /// 工具栏“扩展”按钮的图片。
        /// </summary>
        internal static Bitmap image2
        {
            get { return (Bitmap)ResourceManager.GetObject("image2"); }
        }
    }
}
