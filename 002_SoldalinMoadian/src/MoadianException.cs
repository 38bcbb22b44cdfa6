/*
 * Exception carrying a message plus code/message error pairs; Errors is an empty list, never null,
 * when none are passed.
 */
namespace Soldalin.Moadian;

public sealed class MoadianException(string message, IReadOnlyList<(string Code, string Message)>? errors = null) : Exception(message)
{
    public IReadOnlyList<(string Code, string Message)> Errors { get; } = errors ?? [];
}
