namespace Nice.Windows.Controls
{
	/// <summary>
	/// What a Shape control draws.
	/// </summary>
	public enum ShapeTypeEnum
	{
		Rectangle,
		RoundRectangle,
		/// <summary> A line across the middle of the control, LineWidth thick. </summary>
		HorizontalLine
	}
}
