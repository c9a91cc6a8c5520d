namespace Nice.Windows.Controls
{
	/// <summary>
	/// Outline of the selected item in a NiceMenuControl.
	/// </summary>
	public enum SelectionShapeTypeEnum
	{
		Rectangle,
		RoundRectangle
	}
}
