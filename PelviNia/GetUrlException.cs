/*
 * Exception type that every GetUrl method here throws, carrying only a message text.
 */
using System;

namespace PelviNia
{
    public class GetUrlException:Exception
    {
        public GetUrlException(String message):base(message)
        {
        }
    }
}
