namespace ellevo.impact.acquire
{
    // ----------------------------------------------------------------------------
    /// <summary>
    /// The exception that is thrown when a component is used for an operation that requires
	/// the cfUserAllocatedMemory flag, but the component does not have this flag set.
    /// </summary>
    public class ENoUserAllocatedMemory : EComponent
    {
		/// <summary>
		/// Name is inserted into the message as given, and the error code is always
		/// PROPHANDLING_NO_USER_ALLOCATED_MEMORY.
		/// </summary>
		public ENoUserAllocatedMemory( string name )
			: base( "Component " + name + " is missing the cfUserAllocatedMemory flag for this operation", TPROPHANDLING_ERROR.PROPHANDLING_NO_USER_ALLOCATED_MEMORY )
		{}
    };
}
