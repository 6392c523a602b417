/*
 * A named list of ESpecialPath entries that ESpecialPathsReader fills; it adds no members.
 */
using System.Collections.Generic;

namespace VelteNix
{
    public class ESpecialPaths : List<ESpecialPath>
    {
    }

}
