namespace RaltaLix.Common
{
    internal enum VphEventType
    {
        SignatureCaptureComplete = 1
    }
}
