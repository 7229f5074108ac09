/*
 * Shows a borderless progress dialog that polls a caller-supplied progress function every 200 ms.
 * The dialog closes itself on completion, on a -1 or -2 reading, on cancel, or on an external
 * close request. Done, the cancel handler and the tick handler share the closed flag, so only the
 * first of them closes the form and runs its side effects.
 */
using System;
using System.Windows.Forms;
using EltaVik.UCDraw.Properties;
using DevExpress.XtraEditors.Controls;

namespace UCDraw
{
    public partial class FrmGeneralProgress : DevExpress.XtraEditors.XtraForm
    {
        private Action cancelAction;
        private Func<int> getProgressFunc;
        private Timer timer;
        private bool closed = false;

        /// <summary>
        /// Highest reading seen so far, so the label never moves backwards when the function
        /// reports a lower value.
        /// </summary>
        private int progressIndex = 0;


        public FrmGeneralProgress(Func<int> getProgress, Action cancel, string labelText = "")
        {
            InitializeComponent();

            getProgressFunc = getProgress;

            this.cancelAction = cancel;
            // Only null falls back to the default text; the default empty argument leaves the
            // label blank.
            if (labelText == null)
            {
                labelStatus.Text = "卫星图正在下载中...";
            }
            else
            {
                this.labelStatus.Text = labelText;
            }

            btnCancel.Click += BtnCancel_Click;

            // Without a progress function no timer exists, so only Done, CloseByThread or the
            // cancel button end the dialog.
            if (getProgressFunc != null)
            {
                timer = new Timer();
                timer.Interval = 200;
                timer.Tick += Timer_Tick;
                timer.Start();
                this.Disposed += (s, e) =>
                {
                    timer.Stop();
                    timer.Dispose();
                };
               
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (closed)
            {
                return;
            }

            int progress = getProgressFunc?.Invoke() ?? 0;
         
            if(progress > progressIndex)
            {
                progressIndex = progress;
            }

            // Negative readings never raise progressIndex; -1 and -2 stop polling and close
            // without setting an OK result.
            if(progress == -1 || progress == -2 )
            {
                this.timer.Stop();
                if (closed)
                {
                    return;
                }

                closed = true;
                
                this.Close();
            }

            // A zero reading is shown as 1%.
            if(progressIndex == 0)
            {
                labelProgress.Text = "1%";
            }
            else
            {
                labelProgress.Text = $"{progressIndex}%";
            }
           

            // Tests the raw reading rather than progressIndex, so for example 100 followed by 50
            // does not finish.
            if (progress >= 100)
            {
                this.timer.Stop();
                
                this.Done();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        //线程推送关闭并返回，兼容跨线程调用
        public void CloseByThread()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the assignment on the UI thread and returns at once; this
                // path neither checks nor sets closed.
                this.BeginInvoke(new Action(() => this.DialogResult = DialogResult.OK));
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }


        public void Done()
        {
            if (closed)
            {
                return;
            }
            closed = true;
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (closed)
            {
                return;
            }
            closed = true;
            // The cancel callback runs on the UI thread before the form closes.
            cancelAction?.Invoke();
            this.DialogResult = DialogResult.Cancel;
            this.Close();

        }


    }
}
