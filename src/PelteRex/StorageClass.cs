/*
 * Declares an empty storage class with only a parameterless constructor.
 */
namespace HappyPong.PelteRex
{
    class StorageClass
    {
        public StorageClass() { }
    }
}
