/*
 * Wizard states for Opera remotes: None plus four named stages.
 */
namespace Nice.BluePC.Remotes.Opera
{
    public enum WizardStatusEnum
    {
        None,
        Codes,
        Certificates,
        Keys,
        AdvancedParameters
    }
}
