/*
 * Base enumerator over any indexed source: a subclass supplies GetAtIndex, and this class steps an
 * index from -1 up to a count fixed at construction. Current reads the element at the present
 * index on every access instead of caching it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{
    public abstract class MTEnumerator<T> : IEnumerator<T>
    {
        private int Count;
        private int index;

        protected abstract T GetAtIndex(int index);
        public virtual T Current
        {
            get
            {
                return this.GetAtIndex(this.index);
            }
        }

        private void Cleanup()
        {
        }
        /// <summary>
        /// The index starts at -1 so that the first MoveNext lands on element 0.
        /// </summary>
        public MTEnumerator(int count)
        {
            this.Count = count;
            this.index = -1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // The index stops at Count. With Count 2, MoveNext gives true (0), true (1), then
            // false (2), and every later call stays at 2 and keeps giving false.
            if(this.index < this.Count) {
                this.index++;
            }
            return this.index < this.Count;
        }

        public virtual void Reset()
        {
            this.index = -1;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        object IEnumerator.Current
        {
            get { return this.Current; }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            if(t) {
                this.Cleanup();
            }
        }
    }
}
