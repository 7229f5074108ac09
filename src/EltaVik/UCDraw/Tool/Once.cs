/*
 * Runs an action at most once across threads, and concurrent callers block until it finishes. If
 * the action throws, hasRun stays false and a later Run tries again.
 */
namespace EltaVik.UCDraw.Tool;

public sealed class Once
{
    private readonly object lockObject = new();
    private readonly Action action;
    private bool hasRun = false;

    public Once(Action action)
    {
        this.action = action ?? throw new ArgumentNullException(nameof(action));
    }

    public void Run()
    {
        lock (lockObject)
        {
            if (!hasRun)
            {
                action();
                hasRun = true;
            }
        }
    }
}
