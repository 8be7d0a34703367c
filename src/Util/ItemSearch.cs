/*
 * Searches a tree of configuration items for ones whose Contains check matches a text, either on
 * the calling thread or on a new worker thread. Search walks each top item and hands its
 * descendants to SearchChildren, which recurses depth first into one shared result list and stops
 * at the first count or time limit reached. SearchAsync packs its arguments into a SearchParams
 * value, and SearchThread unpacks it, runs Search and gives the list, the caller reference and the
 * result to the handler, through the given control's UI thread when a control is given.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Class providing to part of the setup interface handling synchronous and asynchronous search
    /// </summary>
    internal class ItemSearch
    {
        /// <summary>
        /// Search synchronously among configuration items
        /// </summary>
        /// <param name="tx">the name being searched for</param>
        /// <param name="max">the item count limit</param>
        /// <param name="maxSeconds">time limit</param>
        /// <param name="found">Child items of this node where tx is found (or null)</param>
        /// <param name="topItems"> Top Items to search from </param>
        /// <returns>ResultOk | ResultItemCountExceeded | ResultTimeExceeded</returns>
        internal static SearchResult Search(string tx, int max, int maxSeconds, out List<Item> found, List<Item> topItems)
        {
            found = new List<Item>();

            // One deadline is computed for the whole search and passed down, so the limit covers
            // all top items together rather than each one; for example maxSeconds 5 stops the walk
            // about five seconds after the call.
            DateTime endTime = DateTime.UtcNow + TimeSpan.FromSeconds(maxSeconds);

            foreach (Item item in topItems)
            {
                if (item.Contains(tx))
                    found.Add(item);
                // A matching top item is added without a count check, because the limit is first
                // tested when a child is added. Any non-OK result from a subtree ends the whole
                // search, leaving what was found so far in found.
                SearchResult rv = SearchChildren(item, tx, max, endTime, ref found);
                if (rv != SearchResult.OK)
                    return rv;
            }
            return SearchResult.OK;
        }

        private static SearchResult SearchChildren(Item item, string tx, int max, DateTime endTime, ref List<Item> found)
        {
            if (item.HasChildren != HasChildren.No)
            {
                List<Item> items = item.GetChildren();
                if (items != null)
                {
                    foreach (Item child in items)
                    {
                        if (child.Contains(tx))
                            found.Add(child);
                        // The test is greater than, so the list can hold max + 1 items when this
                        // returns; with max 2, the third match returns CountExceeded with three
                        // items in found.
                        if (found.Count > max)
                            return SearchResult.CountExceeded;
                        if (DateTime.UtcNow > endTime)
                            return SearchResult.TimeExceeded; // Avoid infinite search in case of loop
                        SearchResult rv = SearchChildren(child, tx, max, endTime, ref found);
                        if (rv != SearchResult.OK)
                            return rv;
                    }
                }
            }
            return SearchResult.OK;
        }

        internal static void SearchAsync(string tx, int max, int maxSeconds, AsyncItemsSearchHandler asyncItemsHandler,
                                         Control control, List<Item> topItems, object callerReference)
        {
            Thread t =
                new Thread(new ParameterizedThreadStart(SearchThread));
            SearchParams parms = new SearchParams
                {
                    searchText = tx,
                    maxCount = max,
                    maxSeconds = maxSeconds,
                    asyncItemsHandler = asyncItemsHandler,
                    control = control,
                    topItems = topItems,
                    callerReference = callerReference
                };

            t.Name = "MIP Async Search";

            // Each call starts its own new thread and returns at once; the result arrives only
            // through asyncItemsHandler.
            t.Start(parms);
        }

        /// <summary>
        /// Context of searchParams used internally by ItemSearch
        /// </summary>
        private struct SearchParams
        {
            internal string searchText;
            internal int maxCount;
            internal int maxSeconds;
            internal AsyncItemsSearchHandler asyncItemsHandler;
            internal Control control;
            internal List<Item> topItems;
            internal object callerReference;
        }

        private static void SearchThread(object parms)
        {
            // The SearchParams struct was boxed when passed to Start, so this unboxes a copy of
            // it.
            SearchParams context = (SearchParams)parms;

            SearchResult result = SearchResult.OK;
            List<Item> items = new List<Item>();
            List<Item> topItems = context.topItems;
            try
            {
                result = Search(context.searchText, context.maxCount, context.maxSeconds, out items, topItems);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("ItemSearchASync", ex);
                // An exception from Search is reported and turned into SearchResult.Error, so the
                // handler is still called once, with that result.
                result = SearchResult.Error;
            }

            try
            {
                // With a control, BeginInvoke queues the handler on the control's thread and this
                // thread does not wait for it; without one, the handler runs here on the search
                // thread, so it must not touch UI objects directly.
                if (context.control != null)
                    context.control.BeginInvoke(context.asyncItemsHandler, new object[] { items, context.callerReference, result });
                else
                    context.asyncItemsHandler(items, context.callerReference, result);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("SearchThread", ex);
            }
        }
    }
}
