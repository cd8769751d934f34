/*
 * Same append as a generic method: a new array one longer, old items copied, item last.
 */
using System;

namespace RalteTro.Test
{
    public class Class2
    {
        public void Append<T>(ref T[] arr, T item)
        {
            T[] tmp = new T[arr.Length + 1];
            Array.Copy(arr, tmp, arr.Length);
            tmp[arr.Length] = item;
            arr = tmp;
        }
    }
}
