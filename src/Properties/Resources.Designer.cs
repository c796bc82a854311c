namespace LabelCreator.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx: the tray icons.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("LabelCreator.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The tray icon while polling runs.
        /// </summary>
        internal static Icon on
        {
            get
            {
                return (Icon)ResourceManager.GetObject("on");
            }
        }

        /// <summary>
        /// The tray icon while polling is stopped.
        /// </summary>
        internal static Icon off
        {
            get
            {
                return (Icon)ResourceManager.GetObject("off");
            }
        }
    }
}
