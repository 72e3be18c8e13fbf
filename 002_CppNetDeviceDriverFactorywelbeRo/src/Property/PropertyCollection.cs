/*
 * Maps a property-list selector to a component list rooted at the matching device list. It can
 * also flatten a component tree into one list of sublists, properties and methods. The device is
 * held in a public field set by the ref constructor; the parameterless constructor leaves it null
 * until a caller assigns m_device.
 */
using ellevo.impact.acquire;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    using Device = ellevo.impact.acquire.Device;

    public class PropertyCollection
    {
        public Device m_device = null;

        public PropertyCollection() { }

        public PropertyCollection(ref Device device)
        {
            this.m_device = device;
        }

        /// <summary>
        /// Each of the five recognised selectors builds a locator for the corresponding
        /// TDeviceListType. Any other value returns null before a locator is made. The returned
        /// list starts at the locator's search base, so Info yields the list rooted at the dltInfo
        /// search base.
        /// </summary>
        public ComponentList GetComponentList(global::PSMvDevicePropertyList propList)
        {
            DeviceComponentLocator dcl = null;

            switch (propList)
            {
                case global::PSMvDevicePropertyList.Setting:
                    dcl = new DeviceComponentLocator(m_device, TDeviceListType.dltSetting);
                    break;
                case global::PSMvDevicePropertyList.Info:
                    dcl = new DeviceComponentLocator(m_device, TDeviceListType.dltInfo);
                    break;
                case global::PSMvDevicePropertyList.Requests:
                    dcl = new DeviceComponentLocator(m_device, TDeviceListType.dltRequest);
                    break;
                case global::PSMvDevicePropertyList.Statistics:
                    dcl = new DeviceComponentLocator(m_device, TDeviceListType.dltStatistics);
                    break;
                case global::PSMvDevicePropertyList.SystemSettings:
                    dcl = new DeviceComponentLocator(m_device, TDeviceListType.dltSystemSettings);
                    break;
                default:
                    return null;
            }
            return new ComponentList(dcl.searchbase_id);            
        }

        /// <summary>
        /// Depth-first walk in which each sublist is added before its own children, so parents
        /// precede their contents in compList. Components that are neither lists, properties nor
        /// methods are skipped. listType is passed down unchanged and is not otherwise read.
        /// </summary>
        private void PopulatePropertyMap(ComponentList list, TDeviceListType listType, ref System.Collections.Generic.List<Component> compList)
        {
            foreach (Component comp in list.componentEnumerable)
            {
                if (comp.isList)
                {
                    compList.Add((ComponentList)comp);
                    PopulatePropertyMap((ComponentList)comp, listType, ref compList);
                }
                else if (comp.isProp || comp.isMeth)
                {
                    compList.Add(comp);
                }
            }
        }
    }
}
