/*
 * Runs work on the UI thread through the first open form whose handle exists, and wraps such work
 * in tasks that finish once it has run.
 */
namespace EltaVik.UCDraw
{
    /// <summary>
    /// 把工作交给界面线程执行：在其他线程上调用时排入打开的窗体的消息队列，在界面线程上（或没有窗体时）直接执行
    /// </summary>
    public class UiDispatcher
    {
        public static UiDispatcher Instance { get; } = new UiDispatcher();

        private UiDispatcher() { }

        public void Post(Action action)
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated);
            // Off the UI thread the action is queued and Post returns at once; otherwise, or with
            // no such form, it runs inline before Post returns.
            if (form != null && form.InvokeRequired) form.BeginInvoke(action);
            else action();
        }

        public Task<T> RequestAsync<T>(Func<T> work)
        {
            var tcs = new TaskCompletionSource<T>();
            // The result or exception of work completes the task; on the UI thread this happens
            // before RequestAsync returns.
            Post(() =>
            {
                try { tcs.SetResult(work()); }
                catch (Exception ex) { tcs.SetException(ex); }
            });
            return tcs.Task;
        }

        public Task RequestAsync(Func<Task> work)
        {
            // The outer task yields the task work returned; Unwrap gives one that finishes when
            // that inner task does.
            return RequestAsync<Task>(work).Unwrap();
        }
    }
}
