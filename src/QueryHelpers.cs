using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class QueryHelpers
    {
        /// <summary>
        /// A null child collection from the selector makes enumeration fail.
        /// </summary>
        public static IEnumerable<object> SelectMany(this IEnumerable source, Func<object, IEnumerable> selector)
        {
            if (source == null)
            {
                throw Holder0316.ec8891c8d34aaa140386e906e3845576110(ResourceStrings.ecb441b6ba8da89dcfb8896454cf73b9af0(179244));
            }

            if (selector == null)
            {
                throw Holder0316.ec8891c8d34aaa140386e906e3845576110(ResourceStrings.ecb441b6ba8da89dcfb8896454cf73b9af0(180467));
            }

            // Argument checks run at call time, while the query below runs only when enumerated,
            // so each selector call and any failure inside it happens during iteration.
            return from object item in source
                from object child in selector(item)
                select child;
        }
    }
}
