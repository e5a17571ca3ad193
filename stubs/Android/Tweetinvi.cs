// Stand-in for the Tweetinvi library's collection extensions (Tweetinvi.Core.Extensions), which no registry here serves.
using System.Collections.Generic;
using System.Linq;

namespace Tweetinvi.Core.Extensions
{
    public static class EnumerableExtensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }
    }
}
