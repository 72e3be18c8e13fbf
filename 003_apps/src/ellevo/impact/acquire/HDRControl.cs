/*
 * Looks for an HDRControl sub-list below a handle and, if found, binds its enable flag, mode and
 * knee point count, wrapping each entry of its HDRKneePoints list in an HDRKneePoint. Each
 * HDRKneePoint binds one entry's control voltage and exposure values. Availability is decided once
 * in the constructor; check isAvailable before using the knee points.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Contains information about the HDR functionality of the device.
    /// </summary>
    public class HDRControl : ComponentCollection
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Set only when the HDRControl sub-list is found; otherwise it stays false and kneePoints
        /// stays null.
        /// </summary>
        readonly bool boAvailable_;
        public readonly PropertyIBoolean HDREnable = new PropertyIBoolean();
        public readonly EnumPropertyI<TCameraHDRMode> HDRMode = new EnumPropertyI<TCameraHDRMode>();
        public readonly PropertyI HDRKneePointCount = new PropertyI();
        public readonly ReadOnlyCollection<HDRKneePoint> kneePoints;
        //-----------------------------------------------------------------------------
        internal HDRControl(int hObj) :
            base(hObj)
        //-----------------------------------------------------------------------------
        {
            ComponentLocator locator = new ComponentLocator(hObj);
            int hSearchBase = locator.findComponent("HDRControl");
            // A result of -1 is treated as not found; the object then keeps the handle it was
            // given and binds no properties.
            if (hSearchBase != -1)
            {
                // From here on the collection refers to the HDRControl sub-list rather than to the
                // handle passed in, and bindSearchBase makes the names that follow resolve
                // relative to it.
                this.hObj_ = hSearchBase;
                locator.bindSearchBase(hSearchBase);
                locator.bindComponent(HDREnable, "HDREnable");
                locator.bindComponent(HDRMode, "HDRMode");
                locator.bindComponent(HDRKneePointCount, "HDRKneePointCount");
                List<HDRKneePoint> kneePoints_list = new List<HDRKneePoint>();
                int hSearchBase_HDRKneePoints = locator.findComponent("HDRKneePoints");
                // A missing HDRKneePoints list leaves the collection empty, but the control still
                // counts as available.
                if (hSearchBase_HDRKneePoints != -1)
                {
                    foreach (int hList in new ComponentList(hSearchBase_HDRKneePoints))
                    {
                        kneePoints_list.Add(new HDRKneePoint(hList));
                    }
                }
                // Built once from a local list that is not kept, so the entries stay fixed for the
                // object's lifetime and are not re-read if HDRKneePointCount changes.
                kneePoints = new ReadOnlyCollection<HDRKneePoint>(kneePoints_list);
                boAvailable_ = true;
            }
        }
        //-----------------------------------------------------------------------------
        public HDRKneePoint getHDRKneePoint(int i)
        //-----------------------------------------------------------------------------
        {
            // Throws ArgumentOutOfRangeException for i outside 0 to kneePoints.Count - 1; with
            // three knee points, the valid indices are 0, 1 and 2.
            return kneePoints[i];
        }
        //-----------------------------------------------------------------------------
        public bool isAvailable { get { return boAvailable_; } }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Contains information about an HDR control knee-point.
    /// </summary>
    public class HDRKneePoint : ComponentCollection
    {
        public readonly PropertyI HDRControlVoltage_mV = new PropertyI();
        public readonly PropertyI HDRExposure_ppm = new PropertyI();
        //-----------------------------------------------------------------------------
        internal HDRKneePoint(int hList) :
            base(hList)
        //-----------------------------------------------------------------------------
        {
            ComponentLocator locator = new ComponentLocator(hList);
            locator.bindComponent(HDRControlVoltage_mV, "HDRControlVoltage_mV");
            locator.bindComponent(HDRExposure_ppm, "HDRExposure_ppm");
        }
    }
}
