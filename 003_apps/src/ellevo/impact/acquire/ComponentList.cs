/*
 * Wraps the mvDeviceManager library's object calls for components: it reads strings and types by
 * handle, counts and walks the elements of a list, and resolves names to handles below a search
 * base. Each native call returns a TPROPHANDLING_ERROR or TDMR_ERROR. Every method here except
 * findComponent passes a code other than success to ExceptionFactory.raiseException. The
 * collection classes use the locators: a locator is rooted on a list handle, which for a device is
 * one found with DMR_FindList. Its bindComponent then gives each pre-built property object the
 * handle found under that property's name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>Reads the strings (name, documentation, ...) that belong to a component.</summary>
    public static class StringQueryExtension
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_QueryString")]
        private static extern TPROPHANDLING_ERROR OBJ_QueryString(int hObj, TStringQuery query, [Out] StringBuilder buf, UIntPtr bufSize);

        //-----------------------------------------------------------------------------
        public static string getStr(TStringQuery query, int hObj)
        //-----------------------------------------------------------------------------
        {
            StringBuilder str = new StringBuilder(Component.DEFAULT_STRING_SIZE_LIMIT);
            TPROPHANDLING_ERROR result;
            // The capacity, not the current length, is the buffer size reported to the library,
            // because the StringBuilder is passed as an output buffer that the library fills.
            while ((result = OBJ_QueryString(hObj, query, str, (UIntPtr)str.Capacity)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                // StringBuilder throws ArgumentOutOfRangeException if the new capacity would
                // exceed its MaxCapacity.
                str.Capacity *= Component.BUFFER_INCREMENT_FACTOR;
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj);
            }
            return str.ToString();
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>Reads and checks the type of a component.</summary>
    public static class ComponentTypeExtension
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetType")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetType(int hObj, TComponentType* pType);

        //-----------------------------------------------------------------------------
        public static unsafe TComponentType getType(int hObj)
        //-----------------------------------------------------------------------------
        {
            TComponentType type;
            TPROPHANDLING_ERROR result;
            if ((result = OBJ_GetType(hObj, &type)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj);
            }
            return type;
        }

        //-----------------------------------------------------------------------------
        /// <summary>true if the component is of <paramref name="type"/> (ctProp: of any property type).</summary>
        public static bool check(TComponentType type, int hObj)
        //-----------------------------------------------------------------------------
        {
            return (getType(hObj) & type) == type;
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A list of components, enumerable as handles or as components.</summary>
    public class ComponentList : Component, IEnumerable<int>
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetElementCount")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetElementCount(int hList, uint* pCount);

        /// <summary>
        /// Attaches to hList and reports PROPHANDLING_NOT_A_LIST through raiseException if
        /// Component does not see the handle as a list, so a wrong handle shows up when the object
        /// is built rather than on first use.
        /// </summary>
        public ComponentList(int hList) : base(hList)
        {
            if (!isList)
            {
                ExceptionFactory.raiseException(TPROPHANDLING_ERROR.PROPHANDLING_NOT_A_LIST, hList);
            }
        }

        /// <summary>
        /// Leaves the handle as the Component base sets it by default.
        /// </summary>
        public ComponentList() { }

        //-----------------------------------------------------------------------------
        public unsafe uint size
        //-----------------------------------------------------------------------------
        {
            get
            {
                uint count;
                TPROPHANDLING_ERROR result;
                if ((result = OBJ_GetElementCount(hObj_, &count)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result, hObj_);
                }
                return count;
            }
        }

        //-----------------------------------------------------------------------------
        public IEnumerator<int> GetEnumerator()
        //-----------------------------------------------------------------------------
        {
            for (Component c = firstChild; c.isValid; c = c.nextSibling)
            {
                yield return c.hObj;
            }
        }

        /// <summary>
        /// The non-generic form is required by IEnumerable and returns the same iterator as the
        /// generic method.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        //-----------------------------------------------------------------------------
        public IEnumerable<Component> componentEnumerable
        //-----------------------------------------------------------------------------
        {
            get
            {
                foreach (int hObj in this)
                {
                    yield return Component.factory(hObj);
                }
            }
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>Base class of the collections of components that belong together.</summary>
    public class ComponentCollection : ComponentAccess
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Attaches the collection to an existing list handle.
        /// </summary>
        protected ComponentCollection(int hList) : base(hList) { }

        /// <summary>
        /// Takes no handle, and the device argument is not stored; the derived classes assign hObj_
        /// themselves once they have located their list.
        /// </summary>
        protected ComponentCollection(Device device) { }
    }

    //-----------------------------------------------------------------------------
    /// <summary>Finds components by name below a search base and binds them to property objects.</summary>
    public class ComponentLocator : ComponentAccess
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_FindComponent")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_FindComponent(int hSearchBase, string name, int* phObj);

        /// <summary>
        /// The handle that names are searched under. It can differ from the handle the base class
        /// was built with, because the bindSearchBase overloads change only this field.
        /// </summary>
        private int searchBase_;

        public ComponentLocator(int hSearchBase) : base(hSearchBase)
        {
            searchBase_ = hSearchBase;
        }

        /// <summary>
        /// Starts at -1, the same value findComponent returns for a failed search.
        /// </summary>
        public ComponentLocator() { searchBase_ = -1; }

        public int searchbase_id { get { return searchBase_; } }

        public void bindSearchBase(int hSearchBase)
        {
            searchBase_ = hSearchBase;
        }

        //-----------------------------------------------------------------------------
        /// <summary>Makes the list <paramref name="name"/> below <paramref name="hSearchBase"/> the new search base.</summary>
        public void bindSearchBase(int hSearchBase, string name)
        //-----------------------------------------------------------------------------
        {
            searchBase_ = new ComponentLocator(hSearchBase).findComponent(name);
        }

        //-----------------------------------------------------------------------------
        /// <summary>The handle of the first component called <paramref name="name"/> below the search base, or -1.</summary>
        public unsafe int findComponent(string name)
        //-----------------------------------------------------------------------------
        {
            int hObj;
            return OBJ_FindComponent(searchBase_, name, &hObj) == TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR ? hObj : -1;
        }

        //-----------------------------------------------------------------------------
        /// <summary>Binds <paramref name="component"/> to the component called <paramref name="name"/>; it stays invalid if there is none.</summary>
        public void bindComponent(Component component, string name)
        //-----------------------------------------------------------------------------
        {
            component.setHandle(findComponent(name));
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A component locator whose search base is one of the lists of a device.</summary>
    public class DeviceComponentLocator : ComponentLocator
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "DMR_FindList")]
        private static extern unsafe TDMR_ERROR DMR_FindList(int hDrv, string name, TDeviceListType type, uint flags, int* phDevList);

        public DeviceComponentLocator(int hSearchBase) : base(hSearchBase) { }

        public DeviceComponentLocator(Device device, TDeviceListType type) : this(device, type, null) { }

        public DeviceComponentLocator(Device device, TDeviceListType type, string name) : base(findList(device, type, name)) { }

        //-----------------------------------------------------------------------------
        private static unsafe int findList(Device device, TDeviceListType type, string name)
        //-----------------------------------------------------------------------------
        {
            int hList;
            TDMR_ERROR result;
            if ((result = DMR_FindList(device.hDrv, name, type, 0, &hList)) != TDMR_ERROR.DMR_NO_ERROR)
            {
                ExceptionFactory.raiseException(result);
            }
            return hList;
        }

        /// <summary>
        /// Same as the three-argument form with a null name.
        /// </summary>
        public void bindSearchBaseList(Device device, TDeviceListType type)
        {
            bindSearchBaseList(device, type, null);
        }

        /// <summary>
        /// Re-roots this locator on a device list; like bindSearchBase, it leaves the base-class
        /// handle unchanged.
        /// </summary>
        public void bindSearchBaseList(Device device, TDeviceListType type, string name)
        {
            bindSearchBase(findList(device, type, name));
        }
    }
}
