namespace Nice.Windows.Forms
{
	/// <summary>
	/// How a detail panel opens its record. The list opens it with Insert or ReadOnly, the detail
	/// panel handles New and View: these are the same modes under other names and have the same
	/// values.
	/// </summary>
	public enum DetailMode
	{
		/// <summary> The record is only shown. </summary>
		View		= 0,
		/// <summary> The existing record is edited. </summary>
		Edit		= 1,
		/// <summary> A new record is filled in. </summary>
		New			= 2,

		ReadOnly	= View,
		Insert		= New
	}
}
