namespace Nice.Windows.Controls
{
	/// <summary>
	/// Symbol that ObviVanButton and NiceButton draw in the middle of the button, in the text colour.
	/// The body of the button is shaped by RoundFactor, not by this value, so every name that
	/// describes a body shape (rectangular, rounded, box...) means "no symbol" and has the value of
	/// None.
	/// </summary>
	public enum ObviVanButtonShapeStyle
	{
		None				= 0,
		Square				= 1,
		ArrowUp				= 2,
		ArrowDown			= 3,
		ArrowLeft			= 4,
		ArrowRight			= 5,
		Exagon				= 6,
		Enter				= 7,
		/// <summary> No polygon is built for it, so it draws no symbol either. </summary>
		Circle				= 8,

		// Body shapes: no symbol.
		Rectangle			= None,
		Rectangular			= None,
		RectangularShape	= None,
		Box					= None,
		Bar					= None,
		All					= None,
		Round				= None,
		Rounded				= None,
		rounded				= None,
		RoundAngle			= None,
		RoundFactor			= None,
		RoundRectangle		= None,
		RoundedRectangle	= None,
		FullRound			= None
	}
}
