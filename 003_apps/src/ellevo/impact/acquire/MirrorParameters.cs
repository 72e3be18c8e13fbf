namespace ellevo.impact.acquire
{
    /// <summary>
    /// <p class="title">A collection of settings used to horizontally and/or vertically mirror an image.</p>
    /// <p class="access">Accessible through all libraries.</p>
    /// </summary>
    public sealed class MirrorParameters : ComponentCollection
    {
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Enables horizontal and/or vertical mirroring of the acquired image.</p>
        /// </summary>
        public readonly EnumPropertyI<TMirrorMode> mirrorMode = new EnumPropertyI<TMirrorMode>();
        //------
        internal MirrorParameters(int hList)
            : base(hList)
        {
            // MirrorMode is looked up inside the given list. If the device lacks it, mirrorMode
            // stays unbound and its isValid is false.
            ComponentLocator locator = new ComponentLocator(hList);
            locator.bindComponent(mirrorMode, "MirrorMode");
        }
    }
}
