/*
 * Holds one completion flag, false until set; the static constructor runs mirimexapplib.Startup
 * before the type is first used.
 */
namespace nongyecaiji
{
    public class HttpStatus
    {
        private bool _IsComplete = false;

        public bool IsComplete
        {
            get { return _IsComplete; }
            set { _IsComplete = value; }
        }

        static HttpStatus()
        {
            mirimexapplib.Startup();
        }
    }
}
