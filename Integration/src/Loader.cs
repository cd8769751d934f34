/*
 * Abstract base for invoice loaders: it stores a data file path and a connection string, leaves
 * Load to derived classes, and hands out the Nkld that a derived class places in the protected
 * _nakl field.
 */
using System;

namespace Integration
{
    public abstract class Loader
    {
        private string _dataFilePath;
        private string _connectionString;

        protected Nkld _nakl;


        public abstract bool Load();

        #region Свойства

        public virtual string DataFilePath
        {
            get { return _dataFilePath; }
            set { _dataFilePath = value; }
        }


        public virtual string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }


        /// <summary>
        /// Throws a plain Exception while _nakl is null, so read this only after a derived class
        /// has assigned _nakl.
        /// </summary>
        public Nkld Nkld
        {
            get
            {
                if (_nakl == null)
                {
                    throw new Exception("Не произведена загрузка накладной!");
                }
                return _nakl;
            }
        }
        #endregion
    }
}
