namespace RaltaLix
{
    /// <summary>
    /// SignHereText is the text screen made for 64-pixel pads; it draws and advances as TextOnly.
    /// </summary>
    internal enum SignatureScreenType
    {
        TextOnly = 0,
        Signature = 1,
        Initials = 2,
        AcceptDecline = 3,
        OptionList = 4,
        SignHereText = TextOnly
    }

    internal enum SignatureScreenActionType
    {
        None = 0,
        VoidLoan = 1
    }
}
