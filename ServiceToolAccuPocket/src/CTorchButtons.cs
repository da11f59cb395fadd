/*
 * Declares an empty class with no state and a constructor that does nothing.
 */
namespace ServiceToolAccuPocket
{
    class CTorchButtons
    {
        public CTorchButtons()
        {
        }
    }
}
