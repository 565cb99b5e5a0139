/*
 * Declares Class1, an empty public class whose constructor does nothing.
 */
namespace Ralrevio.EntityModel
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
