namespace ellevo.impact.acquire
{
    /// <summary>
    /// <para>Specifies which kernel driver to use to communicate with the driver.</para>
    /// </summary>
    public enum TBlueFOXKernelDriver
    {
        /// <summary>
        /// <para>Use "<c>mvBlueFOX</c>".</para>
        /// </summary>
        bfkdmvBlueFOX,

        /// <summary>
        /// <para>Use "<c>mvBlueFOX2</c>".</para>
        /// </summary>
        bfkdmvBlueFOX2,
    };
}
