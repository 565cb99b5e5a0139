/*
 * Declares an empty public class with no fields, properties or methods.
 */
namespace LantaTo
{
    public class BusinessModelStub
    {
    }
}
