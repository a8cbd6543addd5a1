/*
 * Holds a singleton slot and a set of error category and code pairs; Pair is a sealed holder of
 * one category and one code, exposed through public getters with private setters.
 */
using System.Collections.Generic;
using AcierProtocol;

namespace Assets.Scripts.Network
{
    public class ErrorWhiteList
    {
        private sealed class Pair
        {
            public ErrorCategory Category { get; private set; }
            public ErrorCode Code { get; private set; }

            public Pair(ErrorCategory _category, ErrorCode _code)
            {
                
            }
        }

        static ErrorWhiteList instance = null;
        HashSet<Pair> whiteList;
    }
}
