/*
 * Contract for loaders turning price data at Path into PriceItem lists.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalteTro
{
    interface IPriceLoad
    {
        List<PriceItem> LoadData();
        String Path { get; set; }
        int ContragentId { get; set; }
    }
}
