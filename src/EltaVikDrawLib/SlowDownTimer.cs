namespace EltaVikDrawLib
{
    /// <summary>
    /// Throttles rapid updates: Invoke keeps only the latest action and runs it on the control's
    /// thread once the delay (ms) has passed, so a burst of calls costs one run.
    /// </summary>
    public class SlowDownTimer : IDisposable
    {
        private readonly int delay;
        private readonly System.Threading.Timer timer;
        private readonly object sync = new object();
        private Control target;
        private Action pending;

        public SlowDownTimer(int delay)
        {
            this.delay = delay;
            timer = new System.Threading.Timer(_ => Fire());
        }

        public void Invoke(Control control, Action action)
        {
            lock (sync)
            {
                bool idle = pending == null;
                target = control;
                pending = action;
                if (idle)
                    timer.Change(delay, System.Threading.Timeout.Infinite);
            }
        }

        private void Fire()
        {
            Control control;
            Action action;
            lock (sync)
            {
                control = target;
                action = pending;
                pending = null;
            }
            if (action == null || control == null || control.IsDisposed || !control.IsHandleCreated)
                return;
            control.BeginInvoke(action);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
