/*
 * Outcome of a yes/no confirmation, with to-all variants for batch prompts.
 */
namespace VALRELIO.Studio.Common.Utils
{
    public enum ConfirmResult
    {
        Unknown = 0,

        Yes = 1,

        No = 2,

        YesToAll = 3,

        NoToAll = 4
    }
}
