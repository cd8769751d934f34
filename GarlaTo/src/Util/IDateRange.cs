/*
 * Contract for a selectable date span with begin and end.
 */
using System;

namespace GarlaTo.Util
{
    public interface IDateRange
    {
        DateTime BeginDate { get; set; }
        DateTime EndDate { get; set; }
        bool IsSelected { get; set; }
    }
}
