/*
 * Contract for loading a DataTable by contragent and organization, then saving it.
 */
using System.Data;

namespace ToVALMEDOR
{
    public interface IESFIUnloader
    {
        DataTable GetData(int contragentId, int org_Id);
        bool SaveData(DataTable data);

        string ConnectionString { get; set; }
    }
}
