/*
 * Sink for validation messages at three levels, plus a reset.
 */
namespace VALRELIO.Studio.Common.Validation
{
    public interface IMessageCaller
    {
        void Error(string message);

        void Warn(string message);

        void Info(string message);

        void ClearAll();
    }
}
