/*
 * Keeps a per-type stack of reusable objects. FromPool pops an object, or builds one with the
 * factory given to SetFactory when the stack is empty. Release pushes an object back for later
 * reuse. Each closed ItemPool<TItem> has its own stack and factory, and access to the stack is
 * locked on the stack itself.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data.Sql.SqlDataStorage
{
    public static class ItemPool<TItem> where TItem : class
    {
        public delegate TItem ItemFactory();
        static ItemFactory factory;

        static Stack<TItem> itempool = new Stack<TItem>();

        public static void SetFactory(ItemFactory factory)
        {
            // Replaces any earlier factory; objects already in the pool stay there.
            ItemPool<TItem>.factory = factory;
        }

        public static TItem FromPool()
        {            
            lock(ItemPool<TItem>.itempool)
            {
                if (ItemPool<TItem>.itempool.Count == 0)
                {
                    if (ItemPool<TItem>.factory != null)
                    {
                        return ItemPool<TItem>.factory();
                    }                    
                    // An empty pool with no factory set is an error, not a null result.
                    throw new Exception("Cannot create Item. Factory is not set");
                }
                return ItemPool<TItem>.itempool.Pop();
            }            
        }

        public static void Release(TItem item)
        {
            // A null item is ignored, so callers can release in a finally block even when they
            // never obtained an item.
            if (item != null)
            {
                lock(ItemPool<TItem>.itempool)
                {
                    ItemPool<TItem>.itempool.Push(item);
                }                
            }
        }
    }
}
