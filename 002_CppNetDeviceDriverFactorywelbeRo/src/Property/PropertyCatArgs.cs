/*
 * Event data carrying whether a category is collapsed and its height. Both values are fixed by the
 * constructor and exposed read-only.
 */
using System;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    public class PropertyCatArgs : EventArgs
    {
        private Boolean m_collapsed = true;
        private Int32 m_height = 0;

        public PropertyCatArgs(Boolean collapsed, Int32 height)
        {
            m_collapsed = collapsed;
            m_height = height;
        }

        public Boolean Collapsed
        {
            get { return m_collapsed; }
        }

        public int Height
        {
            get { return m_height; }
        }
    }
}
