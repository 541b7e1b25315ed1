/*
 * Gives typed access to the assembly's embedded resources. One ResourceManager, built on first
 * use, looks up each named object; here that is a wizard header bitmap.
 */
namespace BelneLia.CIMIO.Management.Client.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx.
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
                    resourceMan = new System.Resources.ResourceManager("BelneLia.CIMIO.Management.Client.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap _837x90_WizardHeader
        {
            // C# names cannot begin with a digit, so the property has an underscore, but the
            // lookup uses the resource's own name.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("837x90_WizardHeader"); }
        }
    }
}
