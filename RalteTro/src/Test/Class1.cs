/*
 * Grows an array by one slot, copying the old elements and placing the item last.
 */
using System;

namespace RalteTro.Test
{
    public class Class1<T>
    {
        public static void Append(ref T[] arr, T item)
        {
            T[] tmp = new T[arr.Length + 1];
            Array.Copy(arr, tmp, arr.Length);
            tmp[arr.Length] = item;
            arr = tmp;
        }
    }
}
