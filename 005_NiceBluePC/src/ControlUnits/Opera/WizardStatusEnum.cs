namespace Nice.BluePC.ControlUnits.Opera
{
    /// <summary>
    /// Wizard steps for this unit; None is the only step defined.
    /// </summary>
    public enum WizardStatusEnum
    {
        None
    }
}
