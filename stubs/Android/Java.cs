// Stand-in for the Java bindings of Xamarin.Android (Mono.Android): only the members EvlaNo calls.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The body is empty here, whereas the real Java.Lang.Object releases the handle to its
        /// Java peer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        private readonly Guid _value;

        private UUID(Guid value)
        {
            _value = value;
        }

        // Like java.util.UUID.fromString: 8-4-4-4-12 hex digits, any case; anything else throws.
        public static UUID FromString(string name)
        {
            if (name == null || name.Length != 36 || !Guid.TryParseExact(name, "D", out var value))
            {
                throw new ArgumentException("Invalid UUID string: " + name);
            }
            return new UUID(value);
        }

        public override bool Equals(object obj) => obj is UUID other && other._value == _value;

        public override int GetHashCode() => _value.GetHashCode();

        public override string ToString() => _value.ToString("D");
    }
}
