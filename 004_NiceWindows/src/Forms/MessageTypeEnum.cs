namespace Nice.Windows.Forms
{
	/// <summary>
	/// Kind of a message shown by STDForm.ShowMessage, which picks its icon. There are four kinds;
	/// the other names are other spellings of them and have the same value.
	/// </summary>
	public enum MessageTypeEnum
	{
		Information			= 0,
		Warning				= 1,
		Error				= 2,
		Question			= 3,

		Info				= Information,
		INFO				= Information,
		INFORMATION			= Information,
		InformationMessage	= Information,
		INFORMATION_MESSAGE	= Information,
		/// <summary> "Operation successful" and the like. </summary>
		OK					= Information,

		WARNING				= Warning,
		WarningMessage		= Warning,
		/// <summary> Used for warnings: invalid coding type, memory too small, change of bus. </summary>
		Information3		= Warning,

		ERROR				= Error,
		ErrorMessage		= Error,
		ERROR_MESSAGE		= Error,
		STOP				= Error,
		/// <summary> Used for errors: wrong memory type, master needed, memory errors. </summary>
		Information6		= Error,

		QUESTION			= Question,
		QUESTION_MESSAGE	= Question,
		/// <summary> Confirmations asked with OK/Cancel. </summary>
		CONFIRM				= Question,
		/// <summary> "Are you sure?" asked with Yes/No before leaving unsaved work. </summary>
		SECURE				= Question
	}
}
