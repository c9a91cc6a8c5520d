namespace Nice.BluePC.ControlUnits.Opera
{
    /// <summary>
    /// Wizard steps for this unit: Configure while the wizard writes the configuration.
    /// </summary>
    public enum WizardStatusEnum
    {
        None,
        Configure
    }
}
