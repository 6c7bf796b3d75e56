/*
 * Five log levels numbered 0 to 4, from Information up to Error.
 */
namespace LanneVio.Logging
{
    public enum LogType
    {
        Information = 0,
        InformationExtended = 1,
        Debug = 2,
        DebugExtended = 3,
        Error = 4,
    }
}
