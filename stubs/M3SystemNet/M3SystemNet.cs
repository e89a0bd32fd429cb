// Stands in for the M3 SDK's M3SystemNet.dll; the PDA program only names its namespace in a using.
namespace M3SystemNet
{
    internal static class M3SystemNet
    {
    }
}
