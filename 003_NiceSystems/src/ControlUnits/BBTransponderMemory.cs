/*
 * Builds a transponder memory marked as the Bluebus version, and marks it again after each
 * successful New, whose result it passes on.
 */
using System;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// Transponder memory of a Bluebus receiver.
	/// </summary>
	public class BBTransponderMemory : TransponderMemory
	{
		public BBTransponderMemory(int banksNumber, int bankSize)
			: base(banksNumber, bankSize)
		{
			this.IsBluebusVersion = true;
		}

		public override bool New()
		{
			bool retVal = base.New();
			if (retVal)
				IsBluebusVersion = true;
			return retVal;
		}
	}
}
