namespace IxsaTia.Properties
{
    /// <summary>The program's own resources (Resources.resx), read by name.</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IxsaTia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>The forms' icon.</summary>
        internal static global::System.Drawing.Icon Hexact_16X16
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Hexact_16X16"); }
        }
    }
}
