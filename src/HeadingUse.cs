/*
 * Bit flags for heading levels one to six, so one value can mark several levels; None is zero.
 */
using System;

namespace Norsavo.MetaTagFactory
{

    [Flags]
    public enum HeadingUse
    {
        None = 0,
        Heading1 = 1,
        Heading2 = 2,
        Heading3 = 4,
        Heading4 = 8,
        Heading5 = 16,
        Heading6 = 32,
    }
}
