/*
 * Severity of a validation message, ordered so that Error is highest.
 */
namespace VALRELIO.Studio.Common.Validation
{
    public enum Level
    {
        Info = 1, Warn = 2, Error = 3
    }
}
