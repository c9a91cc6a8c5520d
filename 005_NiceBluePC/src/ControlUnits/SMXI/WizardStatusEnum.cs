/*
 * Wizard states for SMXI control units; None is the only value.
 */
namespace Nice.BluePC.ControlUnits.SMXI
{
    public enum WizardStatusEnum
    {
        None
    }
}
