/*
 * Declares one operation for starting a report from a path.
 */
namespace IntegrationInterface
{
    public interface IDIReport
    {
        void InitReport(string reportPath);
    }
}
