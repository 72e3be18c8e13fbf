/*
 * Wraps one producer entry of the GenTL producer configuration, as handed out by
 * GenTLDriverConfigurator. It exposes the producer's EnumerationEnable flag and manages
 * per-interface enumeration behaviour entries kept in the producer's Interfaces child list.
 * Creation and deletion go through native methods found two levels above the producer's list,
 * called with the producer's name and the interface ID joined by a space. Lookups read the
 * Interfaces list directly and wrap each entry as an enumeration property.
 */
using System.Collections.Generic;

namespace ellevo.impact.acquire.GenICam
{
    public sealed class GenTLProducerConfiguration : ComponentCollection
    {
        private Method createProducerInterfaceConfigurationEntry_ = new Method();
        private Method deleteProducerInterfaceConfigurationEntry_ = new Method();

        public PropertyIBoolean enumerationEnable = new PropertyIBoolean();

        /// \cond HIDDEN_SYMBOLS
        internal GenTLProducerConfiguration(int hList) : base(hList)
        {
            // component.parent.parent climbs from the producer entry past its containing list to
            // the level where the interface create and delete methods are bound.
            Component component = new Component(hList);
            ComponentLocator producersLocator = new ComponentLocator(component.parent.parent.hObj);
            producersLocator.bindComponent(createProducerInterfaceConfigurationEntry_, "CreateProducerInterfaceConfigurationEntry@iss");
            producersLocator.bindComponent(deleteProducerInterfaceConfigurationEntry_, "DeleteProducerInterfaceConfigurationEntry@iss");

            ComponentLocator locator = new ComponentLocator(hList);
            locator.bindComponent(enumerationEnable, "EnumerationEnable");
        }
        /// \endcond

        public EnumPropertyI<TInterfaceEnumerationBehaviour> getInterfaceEnumerationBehaviour(string interfaceID)
        {
            // Looks the interface ID up in this producer's Interfaces list; a missing entry throws
            // EComponentNotFound naming both the interface and the producer.
            ComponentLocator locator = new ComponentLocator(hObj, "Interfaces");

            int hList = locator.findComponent(interfaceID, 1);
            if (hList == INVALID_ID)
            {
                throw new EComponentNotFound("Couldn't find 'InterfaceEnumerationBehaviour' for interface '" + interfaceID + "' of producer '" + producerName + "'");
            }

            return new EnumPropertyI<TInterfaceEnumerationBehaviour>(hList);
        }

        public EnumPropertyI<TInterfaceEnumerationBehaviour> createProducerInterfaceConfigurationEntry(string interfaceID)
        {
            Component component = new Component(hObj);
            // The producer is identified by its own component name, so producer "prod" and
            // interface "if0" give the argument "prod if0"; deletion uses the same text format.
            TDMR_ERROR result = (TDMR_ERROR)createProducerInterfaceConfigurationEntry_.call(component.name + " " + interfaceID);
            if (result != TDMR_ERROR.DMR_NO_ERROR)
            {
                throw new EDeviceManager("Failed to create interface configuration entry", result);
            }

            // The created entry is fetched back from Interfaces by its ID.
            ComponentLocator locator = new ComponentLocator(hObj, "Interfaces");
            return new EnumPropertyI<TInterfaceEnumerationBehaviour>(locator.findComponent(interfaceID));

        }

        public void deleteProducerInterfaceConfigurationEntry(string interfaceID)
        {
            Component component = new Component(hObj);
            TDMR_ERROR result = (TDMR_ERROR)deleteProducerInterfaceConfigurationEntry_.call(component.name + " " + interfaceID);
            if (result != TDMR_ERROR.DMR_NO_ERROR)
            {
                throw new EDeviceManager("Failed to delete interface configuration entry", result);
            }
        }

        public Dictionary<string, EnumPropertyI<TInterfaceEnumerationBehaviour>> interfaceEnumerationBehaviours
        {
            get
            {
                // Each read builds a new dictionary keyed by child name; Dictionary.Add throws
                // ArgumentException if two children share a name, and with no interface entries
                // the dictionary is empty.
                Dictionary<string, EnumPropertyI<TInterfaceEnumerationBehaviour>> interfaceEnumerationBehaviours = new Dictionary<string, EnumPropertyI<TInterfaceEnumerationBehaviour>>();
                ComponentLocator locator = new ComponentLocator(hObj, "Interfaces");
                Component searchbase = new Component(locator.searchbase_id);
                searchbase = searchbase.firstChild;
                for (; searchbase.isValid; searchbase++)
                {
                    interfaceEnumerationBehaviours.Add(searchbase.name, new EnumPropertyI<TInterfaceEnumerationBehaviour>(searchbase.hObj));
                }

                return interfaceEnumerationBehaviours;
            }
        }

        public string producerName
        {
            get
            {
                // Read from the component on each call rather than cached.
                Component comp = new Component(hObj);
                return comp.name;
            }
        }
    }
}
