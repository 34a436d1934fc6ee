/*
 * Sorts a device command into a query, a save, or a plain command.
 */
using System;

namespace ContentCore.Models
{
    [Flags]
    public enum orderType
    {
        QueryOrder = 0,
        SaveOrder = 1,
        CommandOrder = 2

    }
}
