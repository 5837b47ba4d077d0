/*
 * Processing stages numbered from 1 (Initial) to 5 (Completed), in order.
 */
namespace ProcessingSteps
{
    internal enum ProcessingStep
    {
        Initial = 1,
        Reading,
        Parsing,
        Validating,
        Completed
    }
}
