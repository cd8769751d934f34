/*
 * Serializable settings holder for the barcode printer kind, the text encoding used when writing
 * to the Zebra printer, an order-unload program path and a list of orders.
 */
using System;
using System.Collections.Generic;

namespace GarlaTo.Util
{
    [Serializable]
    public class SettingFile
    {
        private BarCodePrinterType _bcp;
        private string _zebraEncoding;
        private string _orderUnloadProgrammFilePath;

        public BarCodePrinterType BarcodePrinter
        {
            get { return _bcp; }
            set { _bcp = value; }
        }

        public string ZebraEncoding
        {
            get { return _zebraEncoding; }
            set { _zebraEncoding = value; }
        }

        public string OrderUnloadProgrammFilePath
        {
            get { return _orderUnloadProgrammFilePath; }
            set { _orderUnloadProgrammFilePath = value; }
        }

        /// <summary>
        /// Defaults to ZEBRA and cp866; the path and the order list stay null until set.
        /// </summary>
        public SettingFile()
        {
            _bcp = BarCodePrinterType.ZEBRA;
            _zebraEncoding = "cp866";
        }

        private List<OrderInfo> _orders;
        public List<OrderInfo> Orders
        {
            get { return _orders; }
            set { _orders = value; }
        }
    }
}
