/*
 * Wraps a RecurrenceStorage and swaps its representation by size. Lists with more than 10 roots
 * start as a dictionary-backed table, and smaller ones as a list, for example 11 roots give a
 * table and 10 give a list. Add and Remove always store the returned storage, so representation
 * changes made by the storage itself take effect. Before any storage exists, the indexer returns
 * the default and enumeration yields nothing.
 */
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Internal.Recurrence
{
				internal class RecurrenceStorageManager<T> : IEnumerable<T>, IEnumerable where T : ActivityBase
				{
								private RecurrenceStorage<T> _storage;

								/// <summary>
								/// A shared empty list, so that enumerating before any storage
								/// exists allocates nothing.
								/// </summary>
								private List<T> _emptyList = new List<T>(0);

								public T this[string id]
								{
												get
												{
																if (this._storage == null)
																{
																				return default(T);
																}
																return this._storage[id];
												}
								}

								public RecurrenceStorageManager()
								{
								}

								/// <summary>
								/// Replaces any existing storage. An empty list still creates an
								/// empty list storage instead of leaving it null.
								/// </summary>
								public void Initialize(IList<T> list)
								{
												foreach (T current in list)
												{
																this.Validate(current);
												}
												if (list.Count > 10)
												{
																this._storage = new RecurrenceStorageTable<T>(list);
																return;
												}
												this._storage = new RecurrenceStorageList<T>(list);
								}

								public void Add(T root)
								{
												this.Validate(root);
												if (this._storage == null)
												{
																// The first Add creates a one-item list storage
																// directly.
																this._storage = new RecurrenceStorageList<T>(root);
																return;
												}
												this._storage = this._storage.Add(root);
								}

								public void Remove(T root)
								{
												this.Validate(root);
												if (this._storage == null)
												{
																return;
												}
												this._storage = this._storage.Remove(root);
								}

								private void Validate(T root)
								{
								}

								IEnumerator<T> IEnumerable<T>.GetEnumerator()
								{
												if (this._storage == null)
												{
																return this._emptyList.GetEnumerator();
												}
												return ((IEnumerable<T>)this._storage).GetEnumerator();
								}

								IEnumerator IEnumerable.GetEnumerator()
								{
												return ((IEnumerable<T>)this).GetEnumerator();
								}
				}
}
