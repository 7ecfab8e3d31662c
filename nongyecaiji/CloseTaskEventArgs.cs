/*
 * Pairs a Task with an AutoResetEvent; the constructor sets only the Task, so Startlock stays null
 * until a caller assigns it.
 */
using System.Threading;

namespace nongyecaiji
{
    public class CloseTaskEventArgs
    {
        private Task _CloseTask;
        private AutoResetEvent startlock;

        public Task CloseTask
        {
            get { return _CloseTask; }
            set { _CloseTask = value; }
        }

        public CloseTaskEventArgs(Task task)
        {
            _CloseTask = task;
        }

        public AutoResetEvent Startlock
        {
            get { return startlock; }
            set { startlock = value; }
        }

        /// <summary>
        /// Runs mirimexapplib.Startup once, before this type is first used.
        /// </summary>
        static CloseTaskEventArgs()
        {
            mirimexapplib.Startup();
        }
    }
}
