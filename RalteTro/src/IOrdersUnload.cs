/*
 * Contract for unloading to a path, keyed by DocId and ContragentId.
 */
using System;

namespace RalteTro
{
    interface IOrdersUnload
    {
        string DocId { set; get; }
        void Unload(string connectionString);
        String Path { set; get; }
        int ContragentId { set; get; }
    }
}
