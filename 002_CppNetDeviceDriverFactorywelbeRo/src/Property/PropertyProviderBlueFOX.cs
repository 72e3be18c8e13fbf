/*
 * Extends the base provider by also splitting the collected components into Aoi and Camera groups.
 * The constructor sets the device, builds the full collection, then copies matching components
 * into the two groups, which are shown under one grid category.
 */
using ellevo.impact.acquire;
using System.ComponentModel;
namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    using Device = ellevo.impact.acquire.Device;

    public class PropertyProviderBlueFOX : PropertyProviderBase
    {
        private readonly ComponentCollection ccAoi = null;
        private readonly ComponentCollection ccCamera = null;       

        public PropertyProviderBlueFOX(ref Device device)
        {
            pDevice = device;

            ccAoi = new ComponentCollection();
            ccCamera = new ComponentCollection();

            CreatePropertyList();
            SortPropertiesEx();
        }

        /// <summary>
        /// A component joins a group only when its parent list's name equals that PropertyParent
        /// member's name exactly. All others stay only in the inherited Components.
        /// </summary>
        void SortPropertiesEx()
        {
            foreach (Component comp in cc)
            {
                if (comp.parent.name == PropertyParent.Aoi.ToString())
                {
                    ccAoi.Add(comp);
                }
                if (comp.parent.name == PropertyParent.Camera.ToString())
                {
                    ccCamera.Add(comp);
                }
            }
        }

        [CategoryAttribute("Setting/Camera"), TypeConverterAttribute(typeof(PropListConverter))]
        public ComponentCollection Aoi
        {
            get
            {
                return this.ccAoi;
            }
        }

        [CategoryAttribute("Setting/Camera"), TypeConverterAttribute(typeof(PropListConverter))]
        public ComponentCollection Camera
        {
            get
            {
                return this.ccCamera;
            }
        }       
    }
}
