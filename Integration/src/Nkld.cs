/*
 * Holds one invoice as a header and a list of line items. The constructor creates both empty, so
 * neither is null until a setter replaces it. The items can be reached through foreach, through a
 * range-checked indexer, or through the Items list itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Integration
{
    [Serializable()]
    public class Nkld
    {
        NkldHeader _header;
        List<NkldItemInfo> _items;

        public Nkld()
        {
            _header = new NkldHeader();
            _items = new List<NkldItemInfo>();
        }

        #region Свойства

        public NkldHeader Header
        {
            get { return _header; }
            set { _header = value; }
        }


        public List<NkldItemInfo> Items
        {
            get { return _items; }
            set { _items = value; }
        }


        /// <summary>
        /// A public GetEnumerator is enough for foreach to run over an Nkld directly; the cast
        /// boxes the List's struct enumerator.
        /// </summary>
        public IEnumerator<NkldItemInfo> GetEnumerator()
        {
            return (IEnumerator<NkldItemInfo>)Items.GetEnumerator();
        }


        public NkldItemInfo this[int index]
        {
            get
            {
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("Индекс не может быть меньше 0");
                }

                // Valid indexes run from 0 to Count - 1: with 3 items, index 2 returns the last
                // item, while 3 and -1 both throw.
                if (index >= Items.Count)
                {
                    throw new ArgumentOutOfRangeException("Слишком большое значение индекса");
                }

                return Items[index];
            }
            set
            {
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("Индекс не может быть меньше 0");
                }

                if (index >= Items.Count)
                {
                    throw new ArgumentOutOfRangeException("Слишком большое значение индекса");
                }

                // The same bounds checks mean setting can only replace an existing item; new items
                // have to be added through Items.
                Items[index] = value;
            }
        }
        #endregion
    }
}
