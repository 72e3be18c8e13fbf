/*
 * Gathers a device's setting, info and statistics components into one flat collection for a
 * property grid, remembering which lists own them. CreatePropertyList walks each tree with
 * PopulatePropertyMap, which adds each property or method at most once per name-and-parent-name
 * pair. CreatePropertyList then rebuilds Parents with one list per distinct parent name, in
 * first-seen order. The parameterless constructor leaves pDevice null and builds nothing, so a
 * subclass must set the device and call CreatePropertyList itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ellevo.impact.acquire;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    using Device = ellevo.impact.acquire.Device;

    public class PropertyProviderBase
    {
        public Device pDevice = null;
        /// <summary>
        /// Replaced by each CreatePropertyList call and null before the first one.
        /// </summary>
        public ComponentCollection cc = null;
        public List<ComponentList> Parents = null;

        /// <summary>
        /// Parent list of each component added to cc, in order and with repeats; it is cleared at
        /// the end of CreatePropertyList.
        /// </summary>
        List<ComponentList> m_parents = null;
        /// <summary>
        /// Distinct parent names in first-seen order; nothing clears it, so names persist across
        /// CreatePropertyList calls.
        /// </summary>
        List<string> m_parentsName = null;
        /// <summary>
        /// Every sublist met during the walks, in depth-first order.
        /// </summary>
        List<ComponentList> m_listComps = null;

        public PropertyProviderBase()
        {
            m_parents = new List<ComponentList>();
            Parents = new List<ComponentList>();
            m_parentsName = new List<string>();
            m_listComps = new List<ComponentList>();
        }

        public PropertyProviderBase(ref Device device)
        {
            this.pDevice = device;

            m_parents = new List<ComponentList>();
            Parents = new List<ComponentList>();
            m_parentsName = new List<string>();
            m_listComps = new List<ComponentList>();

            CreatePropertyList();
        }

        public void CreatePropertyList()
        {
            cc = new ComponentCollection();

            // The lists are walked in this order, and duplicates are skipped. So a component with
            // the same name and parent name in a later list is left out.
            DeviceComponentLocator dcl = new DeviceComponentLocator(pDevice, TDeviceListType.dltSetting);
            PopulatePropertyMap(new ComponentList(dcl.searchbase_id), TDeviceListType.dltSetting);

            dcl = new DeviceComponentLocator(pDevice, TDeviceListType.dltInfo);
            PopulatePropertyMap(new ComponentList(dcl.searchbase_id), TDeviceListType.dltInfo);

            dcl = new DeviceComponentLocator(pDevice, TDeviceListType.dltStatistics);
            PopulatePropertyMap(new ComponentList(dcl.searchbase_id), TDeviceListType.dltStatistics);

            // Resolves each recorded name to the first parent list carrying that name. For
            // example, names [Camera, Aoi] give Parents [first Camera list, first Aoi list],
            // whatever order m_parents holds them in.
            Parents.Clear();
            foreach (string pName in m_parentsName)
            {
                foreach (ComponentList comp in m_parents)
                {
                    if (comp.name == pName)
                    {
                        Parents.Add(comp);
                        break;
                    }
                }
            }
            m_parents.Clear();
        }

        public void PopulatePropertyMap(ComponentList list, TDeviceListType listType)
        {
            foreach (Component comp in list.componentEnumerable)
            {
                if (comp.isList)
                {
                    m_listComps.Add((ComponentList)comp);
                    PopulatePropertyMap((ComponentList)comp, listType);
                }
                else if (comp.isProp || comp.isMeth )
                {
                    Boolean status = false;

                    // A duplicate means same name and same parent name; the scan covers all of cc
                    // for every candidate.
                    for (int i = 0; i < cc.Count; i++)
                    {
                        if ((cc[i].name == comp.name) && (cc[i].parent.name == comp.parent.name))
                            status = true; 
                    }
                    if (!status)
                    {
                        cc.Add(comp);
                        m_parents.Add((ComponentList)comp.parent);
                    }
                }
            }
            
            // Runs at the end of every recursive call, so the whole of m_parents is merged
            // repeatedly; the Contains check keeps each name once.
            foreach (ComponentList parent in m_parents)
            {
                if (!m_parentsName.Contains(parent.name))
                {
                    m_parentsName.Add(parent.name);
                }
            }
        }

        /// <summary>
        /// Makes two passes over the collection. The first looks for an exact match on name and
        /// parent name. The second takes the first component with that name under any parent, so a
        /// wrong parent can still find a result. Returns false with comp null when neither pass
        /// matches.
        /// </summary>
        public Boolean GetPropertyFromName(string propertyName, string parent, out Component comp)
        {
            foreach (Component component in cc)
            {
                if (component.name == propertyName  && component.parent.name == parent)
                {
                    comp = component;   
                    return true;
                }
            }

            foreach (Component component in cc)
            {
                if (component.name == propertyName)
                {
                    comp = component;
                    return true;
                }
            }
            comp = null;            
            return false;
        }

        /// <summary>
        /// PropListConverter decides how the collection expands in the grid under this category.
        /// </summary>
        [CategoryAttribute("Any Property"), TypeConverterAttribute(typeof(PropListConverter))]
        public ComponentCollection Components
        {
            get
            {
                return cc;
            }
        }
    }
}
