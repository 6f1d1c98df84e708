/*
 * Defines the shared contract for storing recurrence roots by id. Add and Remove return the
 * storage to use afterwards, so an implementation can hand back a different representation, and
 * callers must keep that returned value. The id indexer and both enumerators forward to protected
 * abstract members.
 */
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Internal.Recurrence
{
				internal abstract class RecurrenceStorage<T> : IEnumerable<T>, IEnumerable where T : ActivityBase
				{
								public T this[string id]
								{
												get
												{
																return this.GetItem(id);
												}
								}

								public RecurrenceStorage()
								{
								}

								public abstract RecurrenceStorage<T> Add(T root);

								/// <summary>
								/// As with Add, the caller must replace its reference with the
								/// result.
								/// </summary>
								public abstract RecurrenceStorage<T> Remove(T root);

								protected abstract T GetItem(string id);

								IEnumerator<T> IEnumerable<T>.GetEnumerator()
								{
												return this.GetEnumerator();
								}

								IEnumerator IEnumerable.GetEnumerator()
								{
												return this.GetEnumerator();
								}

								protected abstract IEnumerator<T> GetEnumerator();
				}
}
