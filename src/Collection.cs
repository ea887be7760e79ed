/*
 * Presents a handle-based list of (long, double) pairs as an IList<Item>. Every read goes through
 * the Module1 calls on the handle, which are 1-based, while the wrapper uses 0-based indices and
 * adds one on each call. Searches, copies and enumeration are built on Count and the indexer, and
 * each element read costs two Module1 calls. Failing status codes and zero handles become
 * exceptions from MTException.CreateException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{
    /// <summary>
    /// Value pair held in a Collection; two Items are equal only when both parts match exactly.
    /// </summary>
    public struct Item : IEquatable<Item>
    {
        internal long intVal;
        internal double doubVal;

        public Item(long itemInt, double itemDouble)
        {
            // A struct constructor must assign every field before it may use the property setters,
            // hence the zeroing first.
            this.intVal = 0;
            this.doubVal = 0;
            this.Int = itemInt;
            this.Double = itemDouble;
        }

        public long Int
        {
            get
            {
                return this.intVal;
            }
            set
            {
                this.intVal = value;
            }
        }
        public double Double
        {
            get
            {
                return this.doubVal;
            }
            set
            {
                this.doubVal = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(Item other)
        {
            // The doubles are compared with ==, so an Item whose Double is NaN never equals
            // anything, itself included, and IndexOf cannot find it.
            return this.intVal == other.intVal && this.doubVal == other.doubVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if(obj == null || this.GetType() != obj.GetType()) {
                result = false;
            } else {
                result = this.Equals((Item)obj);
            }
            return result;
        }

        public override int GetHashCode()
        {
            // Equal Items have equal parts, so the XOR of the two part hashes keeps equal values
            // in the same bucket.
            return this.intVal.GetHashCode() ^ this.doubVal.GetHashCode();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Item value1, Item value2)
        {
            return value1.Equals(value2);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Item value1, Item value2)
        {
            return !(value1 == value2);
        }
    }
    public partial class Collection : HandleWrapper, IList<Item>
    {
        private partial class Enumerator : MTEnumerator<Item>
        {
            private Collection coll;
            /// <summary>
            /// The count is fixed when the enumerator is made, so items added or removed during
            /// enumeration are not reflected in how far it runs.
            /// </summary>
            public Enumerator(Collection collection, int count)
                :base(count)
            {
                bool success = false;
                try {
                    this.coll = collection;
                    success = true;
                } finally {
                    if(!success) {
                        this.Dispose(true);
                    }
                }
            }
            /// <summary>
            /// Reads through the collection's indexer, which makes one live Module1 read per
            /// element rather than working from a copy.
            /// </summary>
            protected override Item GetAtIndex(int index)
            {
                return this.coll[index];
            }
        }
        /// <summary>
        /// Wraps an existing handle; ownsHandle is passed to the base to decide whether this object
        /// is responsible for it.
        /// </summary>
        internal Collection(int handle, [MarshalAs(UnmanagedType.U1)] bool ownsHandle)
            : base(ownsHandle)
        {
            bool success = false;
            try {
                this.Handle = handle;
                success = true;
            } finally {
                if(!success) {
                    this.Dispose(true);
                }
            }
        }
        /// <summary>
        /// A zero handle from Collection_New is treated as failure; the finally block disposes the
        /// half-built object before the exception leaves.
        /// </summary>
        public Collection()
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.Collection_New();
                if(this.Handle == 0L) {
                    throw MTException.CreateException();
                }
                success = true;
            } finally {
                if(!success) {
                    this.Dispose(true);
                }
            }
        }

        #region Implementation of IList<Item>
        /// <summary>
        /// Linear scan from the front, so the first match wins. For example, with two equal items
        /// at 0 and 3, the result is 0.
        /// </summary>
        public virtual int IndexOf(Item item)
        {
            int count = this.Count;
            int i = 0;
            while(i < count) {
                if(this[i] == item) {
                    return i;
                }
                i++;
            }
            return -1;
        }

        public virtual void Insert(int index, Item item)
        {
            throw new NotSupportedException("Insertion is not supported on this collection.");
        }

        public virtual void RemoveAt(int index)
        {
            // Converts to the 1-based index: RemoveAt(0) removes Module1 element 1.
            if(Module1.Collection_Remove(this.Handle, index + 1) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }

        public virtual Item this[int index]
        {
            get
            {
                // Both parts are read separately at the same 1-based position; index 2 reads
                // element 3.
                return new Item(Module1.Collection_Int(this.Handle, index + 1), Module1.Collection_Double(this.Handle, index + 1));
            }
            set
            {
                throw new NotSupportedException("Setting the values in this collection is not supported.");
            }
        }
        #endregion

        #region Implements methods that are specific to this iterface

        /// <summary>
        /// Narrows the stored long to int.
        /// </summary>
        public int ItemInt(int index)
        {
            return (int)Module1.Collection_Int(this.Handle, index + 1);
        }
        public double ItemDouble(int index)
        {
            return Module1.Collection_Double(this.Handle, index + 1);
        }

        #endregion

        #region Implementation of ICollection<Item>
        public virtual void Add(Item item)
        {
            if(Module1.Collection_Add(this.Handle, item.Int, item.Double) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }

        public virtual void Clear()
        {
            if(Module1.Collection_Clear(this.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Contains(Item item)
        {
            return this.IndexOf(item) >= 0;
        }

        /// <summary>
        /// Elements go to array[index + i]. For example, 3 items copied with index 2 fill slots 2
        /// to 4, and an array that is too short throws when the write reaches its end.
        /// </summary>
        public virtual void CopyTo(Item[] array, int index)
        {
            int count = this.Count;
            int i = 0;
            while(i < count) {
                Item item = this[i];
                array[i + index] = item;
                i++;
            }
        }

        public virtual int Count
        {
            get
            {
                return Module1.Collection_Count(this.Handle);
            }
        }

        /// <summary>
        /// Reports writable because Add, Clear and RemoveAt work, although Insert and the indexer
        /// setter throw.
        /// </summary>
        public virtual bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Remove(Item item)
        {
            // A missing item is not removed and gives false.
            int index = this.IndexOf(item);
            bool result = index >= 0;
            if(result) {
                this.RemoveAt(index);
            }
            return result;
        }
        #endregion

        #region IEnumerable<Item> Members
        /// <summary>
        /// Captures Count now; see the enumerator for what that means when the list changes.
        /// </summary>
        public virtual IEnumerator<Item> GetEnumerator()
        {
            return new Collection.Enumerator(this, this.Count);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
