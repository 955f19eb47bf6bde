/*
 * Carries a single read-only value of any type, fixed when constructed.
 */
namespace Dorbetor.Prileno.Framework.Xamarin.Core
{
    public class ValueEventArgs<T>
    {
        public ValueEventArgs(T value)
        {
            Value = value;
        }
        public T Value { get; }
    }
}
