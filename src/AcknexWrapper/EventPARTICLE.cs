/*
 * Delegate for a callback that receives one PARTICLE and returns nothing.
 */
namespace AcknexWrapper
{
    public delegate void EventPARTICLE(PARTICLE p);
}
