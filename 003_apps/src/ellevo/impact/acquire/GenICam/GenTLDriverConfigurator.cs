/*
 * Edits the GenTL producer configuration held by the device manager. The constructor finds the
 * native list behind the GenTL consumer through DMR_FindList and walks down to its
 * ProducersConfiguration sub-list. It binds the callable methods and the master enumeration
 * property, then stores that sub-list's handle as this collection's object handle. The other
 * members work from that handle. Entries are created and deleted by calling the bound methods with
 * the producer name as text, and are found again by name under the ConfigurationData child, where
 * each is wrapped in a GenTLProducerConfiguration.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace ellevo.impact.acquire.GenICam
{
    public class GenTLDriverConfigurator : ComponentCollection
    {
        /// <summary>
        /// Handles to methods in the native list; they are bound by name in the constructor and
        /// then invoked with a single text argument.
        /// </summary>
        private Method createProducerConfigurationEntry_ = new Method();
        private Method deleteProducerConfigurationEntry_ = new Method();
        private Method createProducerInterfaceConfigurationEntry_ = new Method();

        /// <summary>
        /// Looks up a top-level device manager list by name and writes its handle into phDevList;
        /// only DMR_NO_ERROR means the handle written there can be used.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint = "DMR_FindList")]
        unsafe private static extern TDMR_ERROR DMR_FindList(int hDrv, string name, TDeviceListType type, uint flags, int* phDevList);

        public EnumPropertyI<TInterfaceEnumerationBehaviour> masterEnumerationBehaviour = new EnumPropertyI<TInterfaceEnumerationBehaviour>();

        /// <summary>
        /// The base starts with handle -1 and only gets its real handle at the end, once every
        /// lookup has succeeded; a failed lookup on the way throws EDeviceManager.
        /// </summary>
        unsafe public GenTLDriverConfigurator() : base(-1)
        {
            int hList;
            TDMR_ERROR result;
            if ((result = DMR_FindList(-1, "mvGenTLConsumer", TDeviceListType.dltLast, 0, &hList)) != TDMR_ERROR.DMR_NO_ERROR)
            {
                throw new EDeviceManager("Couldn't find list 'mvGenTLConsumer'(type: dltDeviceDriverLib)", result);
            }

            ComponentLocator locator = new ComponentLocator(hList, "GenTL");

            // hList is reused: from here on it holds the ProducersConfiguration handle, not the
            // consumer list, and INVALID_ID is reported as DMR_NEWER_LIBRARY_REQUIRED.
            hList = locator.findComponent("ProducersConfiguration", 1);
            if (hList == INVALID_ID)
            {
                throw new EDeviceManager("Couldn't find list 'ProducersConfiguration'. An update of the Impact Acquire package might fix this!", TDMR_ERROR.DMR_NEWER_LIBRARY_REQUIRED);
            }

            // These names are bound while the locator still searches from the GenTL list;
            // bindSearchBase below then moves its base to ProducersConfiguration.
            locator.bindComponent(masterEnumerationBehaviour, "MasterEnumerationBehaviour");
            locator.bindComponent(createProducerConfigurationEntry_, "CreateProducerConfigurationEntry@is");
            locator.bindComponent(deleteProducerConfigurationEntry_, "DeleteProducerConfigurationEntry@is");
            locator.bindComponent(createProducerInterfaceConfigurationEntry_, "CreateProducerInterfaceConfigurationEntry@iss");
            locator.bindSearchBase(hList);

            hObj_ = locator.searchbase_id;
        }

        public GenTLProducerConfiguration createProducerConfiguration(string producerName, string interfaceID)
        {
            // An empty interfaceID selects the producer-only method; otherwise producer and
            // interface are joined by one space into a single argument, e.g. "prod" and "if0" give
            // "prod if0". A null interfaceID throws NullReferenceException before any native call.
            TDMR_ERROR result = (interfaceID.Length == 0) ? (TDMR_ERROR)createProducerConfigurationEntry_.call(producerName) : (TDMR_ERROR)createProducerInterfaceConfigurationEntry_.call(producerName + " " + interfaceID);
            if (result != TDMR_ERROR.DMR_NO_ERROR)
            {
                throw new EDeviceManager("Failed to create entry '" + producerName + "'" + ((interfaceID.Length == 0) ? "" : " with interface entry '" + interfaceID + "'"), result);
            }

            // The new entry is looked up again by name under ConfigurationData to build the
            // returned wrapper.
            ComponentLocator locator = new ComponentLocator(hObj, "ConfigurationData");
            return new GenTLProducerConfiguration(locator.findComponent(producerName, 1));
        }

        public GenTLProducerConfiguration createProducerConfiguration(string producerName)
        {
            return createProducerConfiguration(producerName, "");
        }

        public void deleteProducerConfiguration(string producerName)
        {
            TDMR_ERROR result = (TDMR_ERROR)deleteProducerConfigurationEntry_.call(producerName);
            if (result != TDMR_ERROR.DMR_NO_ERROR)
            {
                throw new EDeviceManager("Failed to delete entry '" + producerName + "'", result);
            }
        }

        public void deleteAllProducerConfigurations()
        {
            List<GenTLProducerConfiguration> producers = producerConfigurations;
            // producerConfigurations builds a fresh list before the loop starts, so deleting
            // entries does not change the sequence being iterated; a failed delete throws and
            // leaves the remaining entries in place.
            foreach (GenTLProducerConfiguration oneProducer in producerConfigurations)
            {
                deleteProducerConfiguration(oneProducer.producerName);
            }
        }

        public bool hasProducerConfiguration(string producerName)
        {
            ComponentLocator locator = new ComponentLocator(hObj, "ConfigurationData");
            return (locator.findComponent(producerName, 1) != INVALID_ID);
        }

        /// <summary>
        /// Unlike hasProducerConfiguration, a missing name throws EComponentNotFound rather than
        /// returning false.
        /// </summary>
        public GenTLProducerConfiguration getProducerConfiguration(string producerName)
        {
            ComponentLocator locator = new ComponentLocator(hObj, "ConfigurationData");

            int hList = locator.findComponent(producerName, 1);
            if (hList == INVALID_ID)
            {
                throw new EComponentNotFound("Couldn't find configuration for producer '" + producerName + "'");
            }

            return new GenTLProducerConfiguration(hList);
        }

        /// <summary>
        /// Built anew on each read by walking the children of ConfigurationData from firstChild
        /// with ++ until isValid turns false, so the list is a snapshot and is empty when no
        /// producer entry exists.
        /// </summary>
        public List<GenTLProducerConfiguration> producerConfigurations
        {
            get
            {
                ComponentLocator locator = new ComponentLocator(hObj, "ConfigurationData");
                Component searchbase = new Component(locator.searchbase_id);
                searchbase = searchbase.firstChild;
                List<GenTLProducerConfiguration> list = new List<GenTLProducerConfiguration>();
                for (; searchbase.isValid; searchbase++)
                {
                    list.Add(new GenTLProducerConfiguration(searchbase.hObj));
                }

                return list;
            }
        }
    }
}
