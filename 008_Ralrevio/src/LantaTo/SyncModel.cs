/*
 * Declares an empty public class; it holds no state and defines no behavior.
 */
namespace LantaTo
{
    public class SyncModel
    {
    }
}
