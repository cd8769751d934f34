/*
 * Defines settings shared by a host and a form, a read-only mail form and, in the derived
 * contract, notification events.
 */
using System;
using System.Windows.Forms;

namespace IntegrationInterface
{
    public interface IGarlaToForm
    {
        string ConnectionString { get; set; }

        string Login { get; set; }
        
        Form MailForm { get; }

        object CommonProperty { get; set; }
    }

    public interface IGarlaToForm2 : IGarlaToForm
    {
        event EventHandler LoadPrices;

        event EventHandler UnloadOrders;
     
		event EventHandler CallNewGoods;

        /// <summary>
        /// Unlike the three plain events, carries a command name and parameters.
        /// </summary>
        event EventHandler<DIEventArgs> CommonEvent;
    }
}
