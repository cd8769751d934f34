/*
 * Names barcode printer kinds; EMPTY and ZEBRA share value 0.
 */
using System;

namespace GarlaTo.Util
{
    [Serializable]
    public enum BarCodePrinterType
    {
        ZEBRA = 0,
        BZB = 1,
        EMPTY = 0
    }
}
