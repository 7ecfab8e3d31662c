using System;

namespace PelviNia
{
    /// <summary>
    /// The single exception type every IGetUrl implementation throws.
    /// </summary>
    public class GetUrlException:Exception
    {
        public GetUrlException(String message):base(message)
        {
        }
    }
    /// <summary>
    /// One implementation per site; each returns a complete tasksetting XML string.
    /// </summary>
    public interface IGetUrl
    {
        string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel);
    }
}
