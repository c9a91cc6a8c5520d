using System;
using Nice.BluePC;

namespace Nice.Windows.Forms
{
	/// <summary>
	/// Base of the controllers behind the program's panels: the form that shows their messages and
	/// the application data they work on.
	/// </summary>
	public abstract class BaseController
	{
		/// <summary>
		/// What a configuration holds: memory codes, advanced settings, or both together.
		/// </summary>
		[Flags]
		public enum ConfigurationType
		{
			MEMORY = 1,
			ADVANCED = 2
		}

		protected BaseForm baseForm;
		protected ApplicationData applicationData;

		protected BaseController(BaseForm parentBaseForm, ApplicationData applicationData)
		{
			this.baseForm = parentBaseForm;
			this.applicationData = applicationData;
		}
	}
}
