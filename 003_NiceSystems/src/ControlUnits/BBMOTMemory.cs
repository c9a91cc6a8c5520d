using System;

using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits {
  /// <summary>
  /// Memory MOON Technology 
  /// </summary>
  public class BBMOTMemory : MOTMemory {
    public BBMOTMemory(int banksNumber, int size) : base(banksNumber, size) {
      // Set after the base constructor so the MOT initialisation cannot clear it.
      this.IsBluebusVersion = true;
    }

    /// <summary>
    /// Bluebus units use their own channel function set in place of the monostable defaults.
    /// </summary>
    protected override void SetDefaultFunctions() {
      Channel1FunctionBB = ChannelFunctionBlueBus.PP;
      Channel2FunctionBB = ChannelFunctionBlueBus.PartialOpen;
    }

    /// <summary>
    /// Create a new memory, keeping the Bluebus version flag.
    /// </summary>
    public override bool New() {
      bool retVal = base.New();
      if (retVal) {
        // The flag is restored because the base New may reset it.
        IsBluebusVersion = true;
      }
      return retVal;
    }
    
  }
}
