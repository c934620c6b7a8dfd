public sealed class TemporaryArray<T>
{
}
