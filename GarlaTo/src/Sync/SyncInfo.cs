using System;
using System.Collections.Generic;

namespace GarlaTo.Sync
{
    /// <summary>
    /// The header of an exchange file as Download reads it: the sending department, the period
    /// and, for each department, when its last download was accepted.
    /// </summary>
    public struct SyncInfo
    {
        public int Id;
        public int DepartmentId;
        public string DepartmentShortName;
        public string DepartmentName;
        public DateTime Date1;
        public DateTime Date2;
        public string Note;
        public List<Accepted> Accepted;
    }

    /// <summary>
    /// A department (Id) and the time its download was accepted.
    /// </summary>
    public struct Accepted
    {
        public int Id;
        public DateTime Date;
    }
}
