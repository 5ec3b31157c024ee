/*
 * Declares two model kinds with fixed integer values 0 and 1.
 */
namespace OBVIZA.Common
{
    public enum ModelType
    {
        IsDormevo = 0,
        IsGarnedor = 1,
    }
}
