/*
 * Stores recurrence roots in a Dictionary keyed by Id, used when there are many roots. Once a
 * removal leaves 10 or fewer, Remove returns a new list-backed storage built from the dictionary,
 * so the owning manager switches representation. Lookups first try the exact key and then fall
 * back to scanning all values with Utils.StringEquals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Internal.Recurrence
{
				internal class RecurrenceStorageTable<T> : RecurrenceStorage<T> where T : ActivityBase
				{
								private Dictionary<string, T> _table;

								public RecurrenceStorageTable(IList<T> list)
								{
												// The initial capacity of 20 leaves room beyond the
												// 11 or more items the manager passes when it
												// chooses a table.
												this._table = new Dictionary<string, T>(20);
												foreach (T current in list)
												{
																// Dictionary.Add throws on a duplicate or null Id,
																// so every root must have a distinct Id.
																this._table.Add(current.Id, current);
												}
								}

								public override RecurrenceStorage<T> Add(T root)
								{
												this._table.Add(root.Id, root);
												return this;
								}

								public override RecurrenceStorage<T> Remove(T root)
								{
												// Removing an Id that is not present is a no-op, but
												// the size check still runs.
												this._table.Remove(root.Id);
												// For example, removing one of 11 roots leaves 10,
												// so a list storage is returned and this table is
												// discarded by the manager.
												if (this._table.Count <= 10)
												{
																return new RecurrenceStorageList<T>((IDictionary<string, T>)this._table);
												}
												return this;
								}

								protected override T GetItem(string id)
								{
												if (this._table == null)
												{
																return default(T);
												}
												T result = default(T);
												if (this._table.TryGetValue(id, out result))
												{
																return result;
												}
												// Reached only when the exact key misses, and this
												// fallback is a linear scan over all roots.
												foreach (T current in this._table.Values)
												{
																if (Utils.StringEquals(current.Id, id, true))
																{
																				return current;
																}
												}
												return default(T);
								}

								protected override IEnumerator<T> GetEnumerator()
								{
												return this._table.Values.GetEnumerator();
								}
				}
}
