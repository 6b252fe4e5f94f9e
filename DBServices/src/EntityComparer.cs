/*
 * Equality comparer that matches entities by Id. GetHashCode is constant, so hashed collections
 * decide equality through Equals alone.
 */
using System.Collections.Generic;


namespace DBServices
{
    public class EntityComparer<T> : IEqualityComparer<T> where T : dbEntity
    {
        public bool Equals(T x, T y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(T obj)
        {
            return 0;
        }

    }
}
