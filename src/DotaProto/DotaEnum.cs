/*
 * Enums for protocol messages; the explicit numbers are the values written to the wire.
 */
namespace DotaProto
{
    public enum LadderType
    {
        Global = 0,
        Friend = 1,
        Arena = 2,
    }

    public enum Respond_S2C
    {
        Failed = 0,
        Success = 1,
    }
}
