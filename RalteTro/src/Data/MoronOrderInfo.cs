/*
 * Holds one record of string, date, integer, decimal and double values as read-write properties.
 * Each property is backed by its own private field, with no validation, defaults or behaviour of
 * its own. Nothing in the class ties one property to another, so any consistency between them is
 * up to the code that fills it.
 */
using System;

namespace RalteTro.Data
{
    public class MoronOrderInfo
    {
        string _namePodr;
        public string NAMEPODR
        {
            get { return _namePodr; }
            set { _namePodr = value; }
        }
        DateTime _dateP;
        public DateTime DATEP
        {
            get { return _dateP; }
            set { _dateP = value; }
        }
        /// <summary>
        /// TIMEP reads and writes this field, so the field and property names differ. The time is
        /// kept as free text beside the DateTime in DATEP, and nothing checks its format.
        /// </summary>
        string _timeR;
        public string TIMEP
        {
            get { return _timeR; }
            set { _timeR = value; }
        }
        DateTime _dateZ;
        public DateTime DATEZ
        {
            get { return _dateZ; }
            set { _dateZ = value; }
        }
        string _timeZ;
        public string TIMEZ
        {
            get { return _timeZ; }
            set { _timeZ = value; }
        }
        int _nlkLek;
        public int NLKLEK
        {
            get { return _nlkLek; }
            set { _nlkLek = value; }
        }
        /// <summary>
        /// CENA, CENABAZ and PRCNAC are decimal, while PROCPROD and KURSP below are double, so
        /// arithmetic that mixes them needs an explicit conversion in C#.
        /// </summary>
        decimal _cena;
        public decimal CENA
        {
            get { return _cena; }
            set { _cena = value; }
        }
        decimal _cenaBaz;
        public decimal CENABAZ
        {
            get { return _cenaBaz; }
            set { _cenaBaz = value; }
        }
        string _nameLek;
        public string NAMELEK
        {
            get { return _nameLek; }
            set { _nameLek = value; }
        }
        decimal _PRCNAC;
        public decimal PRCNAC
        {
            get { return _PRCNAC; }
            set { _PRCNAC = value; }
        }
        int _TYPEPROD;
        public int TYPEPROD
        {
            get { return _TYPEPROD; }
            set { _TYPEPROD = value; }
        }
        double _PROCPROD;
        public double PROCPROD
        {
            get { return _PROCPROD; }
            set { _PROCPROD = value; }
        }
        string _NAMEPROD;
        public string NAMEPROD
        {
            get { return _NAMEPROD; }
            set { _NAMEPROD = value; }
        }
        /// <summary>
        /// An unassigned DateTime property such as SROK, DATEP or DATEZ reads as DateTime.MinValue,
        /// and an unassigned string reads as null, because none of the fields has an initializer.
        /// </summary>
        DateTime _SROK;
        public DateTime SROK
        {
            get { return _SROK; }
            set { _SROK = value; }
        }
        string _SERII;
        public string SERII
        {
            get { return _SERII; }
            set { _SERII = value; }
        }
        int _COUNTS;
        public int COUNTS
        {
            get { return _COUNTS; }
            set { _COUNTS = value; }
        }
        double _KURSP;
        public double KURSP
        {
            get { return _KURSP; }
            set { _KURSP = value; }
        }

    }
}
