namespace MRXManager.MRXMessage
{
    /// <summary>
    /// The source of an older 32-bit word message, in word 1: the PC on the locator DSP's serial
    /// port A.
    /// </summary>
    public enum DSPMsgDevice : uint
    {
        SP_A = 0
    }
}
