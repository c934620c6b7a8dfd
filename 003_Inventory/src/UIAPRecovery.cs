public sealed class UIAPRecovery
{
}
