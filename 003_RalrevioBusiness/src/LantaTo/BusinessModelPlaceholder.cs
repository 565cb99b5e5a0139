/*
 * Declares an empty class in the LantaTo namespace, with no members or behavior.
 */
using System.Data.Objects;

namespace LantaTo
{
    public class BusinessModelPlaceholder
    {

    }
}
