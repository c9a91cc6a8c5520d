namespace Nice.Windows.Controls
{
	/// <summary>
	/// Asked by NiceMenuBaseControl.Filter for each item of the current level: true shows the item,
	/// false hides it.
	/// </summary>
	public delegate bool FilterItemHandler(NiceMenuItem item);
}
