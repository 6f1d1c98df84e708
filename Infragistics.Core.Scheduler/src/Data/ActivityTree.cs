/*
 * Indexes appointments and other activity data objects by calendar year, month and day, so range
 * queries can find them without scanning every item. Initialize does a one-time bulk load from the
 * data source's appointment items. It sets recurrence roots and variances apart from plain
 * activities, and wraps the plain ones and hands them to YearNode instances. Each year node places
 * an activity either in its fully-spanning storage or in its month and day children. Later
 * appointment change notifications remove a wrapper using its previous time range and then re-add
 * it. Queries walk every year node with a callback that receives each matching day and activity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using Infragistics.Core;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Data
{
	internal class ActivityTree
	{
		
		
		/// <summary>
		/// Year nodes keyed by year number. Null until Initialize runs or the first single add
		/// creates it, and set back to null by Clear and Destroy.
		/// </summary>
		private Dictionary<int, YearNode> _years;
		private ScheduleListDataSource _dataSource;
		/// <summary>
		/// Guards Initialize so the bulk load happens only once until Clear resets it.
		/// </summary>
		private bool _isInitialized;

		
		public ActivityTree(ScheduleListDataSource dataSource)
		{
			_dataSource = dataSource;
			_isInitialized = false;
		}

		
		
		
		private Infragistics.Scheduler.Core.DateTimeFormatProvider DateTimeFormatProvider
		{
			get { return _dataSource.DateTimeFormatProvider; }
		}		

		
		/// <summary>
		/// Drops the whole index and marks the tree uninitialized, so the next Initialize reloads
		/// every item.
		/// </summary>
		public void Clear()
		{
			_years = null;
			_isInitialized = false;
		}
				
		
		
		
		
		
		
		
		/// <summary>
		/// The old start and end locate the nodes that still hold the appointment; Add removes it
		/// from there and re-inserts it under its current times.
		/// </summary>
		internal void OnAppointmentTimesChanged(Appointment appointment, DateTime oldStart, DateTime oldEnd)
		{
			DateTimeRange lastRange = new DateTimeRange(oldStart, oldEnd);

			this.Add(appointment, lastRange);
		}

		
		
		
		
		
		
		
		
		internal void OnAppointmentResourceChanged( Appointment appointment, string oldResourceId, string newResourceId )
		{
			// We don't currently store recurrence skeletons in the activity tree so no need to update it.
			//
			if ( appointment.IsRecurrenceRoot )
				return;

			// The times are unchanged, so the current resolved range is where the appointment is
			// stored; removing and re-adding it places a fresh wrapper after the resource change.
			DateTimeRange lastRange = new DateTimeRange(appointment.StartResolved, appointment.EndResolved);

			this.Add(appointment, lastRange);
		}

		
		/// <summary>
		/// A new appointment has no earlier position, so Add skips the removal step.
		/// </summary>
		internal void OnAppointmentAdded(Appointment appointment)
		{
			this.Add(appointment, null);
		}
		
		
		internal void OnAppointmentRemoved(Appointment appointment)
		{
			// Removal searches only the nodes covered by the appointment's current resolved start
			// and end.
			DateTimeRange previousRange = new DateTimeRange(appointment.StartResolved, appointment.EndResolved);
			IActivityDataObject wrapper = this.CreateWrapper(appointment, previousRange);

			InternalRemove(wrapper, previousRange);
		}

		
		/// <summary>
		/// Indexes items added to the items source and reports, through affectedRange, the span
		/// from the earliest start to the latest end among the plain activities and resolved
		/// variances. Recurrence roots go to the recurrence manager instead of the tree.
		/// affectedRange stays null when nothing was indexed or when adding a root produced a
		/// variance. An error on a single item is raised and that item is skipped without stopping
		/// the batch.
		/// </summary>
		public void OnItemsSourceItemsAdded(IList itemsSource, NotifyCollectionChangedAction action, out DateTimeRange affectedRange)
		{
			affectedRange = null;
			// Inverted sentinels: the first indexed item replaces both, and if none is indexed
			// they stay as they are and affectedRange remains null.
			DateTime min = DateTime.MaxValue;
			DateTime max = DateTime.MinValue;

			ScheduleListDataSource dataSource = _dataSource;

			var recurrenceManager = dataSource.RecurrenceManager;
			List<Tuple<object, string, string>> otherRecurrences = null;
			DataError error = null;

			bool hasRecurrenceMove = false;

			foreach (object dataObject in itemsSource)
			{
				string id, recurrence, recurrenceId;

				// When this returns true with an error, as when a recurrence rule fails to parse,
				// the item is reported and skipped.
				if (this.IsRecurrenceOrVariance(dataObject, out id, out recurrence, out recurrenceId, out error))
				{
					if (null != error)
					{
						dataSource.RaiseDataError(DataSourceOperation.InitializeDataObject, error, false);
						continue;
					}

					// A recurrence root: a non-null variance returned by the manager sets
					// hasRecurrenceMove, which leaves affectedRange null at the end.
					if (!string.IsNullOrEmpty(recurrence))
					{
						var variance = recurrenceManager.OnItemsSourceItemAdded(dataObject, recurrence, recurrenceId, out error);

						if (error != null)
						{
							dataSource.RaiseDataError(DataSourceOperation.InitializeDataObject, error, false);
							continue;						
						}
						else
						{
							if (null != variance)
								hasRecurrenceMove = true;
						}
					}
					else if (!string.IsNullOrEmpty(recurrenceId)) 
					{
						// Variances are held back and passed to the recurrence manager after the
						// loop, so any root in this same batch has already been handed over first.
						if (otherRecurrences == null)
							otherRecurrences = new List<Tuple<object, string, string>>();

						otherRecurrences.Add(new Tuple<object, string, string>(dataObject, recurrence, recurrenceId));
					}
				}
				else
				{
					// Plain activity: the wrapper's start and end widen the affected range before
					// it is inserted into the tree.
					var wrapper = this.CreateWrapper(dataSource, dataObject, null, out error);
					if (null == wrapper)
					{
						dataSource.RaiseDataError(DataSourceOperation.InitializeDataObject, error, false);
						continue;
					}

					if (wrapper.Start < min)
						min = wrapper.Start;

					if (wrapper.End > max)
						max = wrapper.End;

					this.InternalAdd(wrapper);
				}
			}

			// Each deferred variance that resolves to a recurrence object widens the range with
			// its resolved start and end; a null result adds nothing.
			if (otherRecurrences != null)
			{
				foreach (var otherRecurrence in otherRecurrences)
				{
					var recurrenceObject = recurrenceManager.OnItemsSourceItemAdded(otherRecurrence.Item1, otherRecurrence.Item2, otherRecurrence.Item3, out error);

					if (null != error)
					{
						dataSource.RaiseDataError(DataSourceOperation.InitializeDataObject, error, false);
					}
					else if (null != recurrenceObject)
					{
						if (recurrenceObject.StartResolved < min)
							min = recurrenceObject.StartResolved;

						if (recurrenceObject.EndResolved > max)
							max = recurrenceObject.EndResolved;
					}
				}
			}

			if (hasRecurrenceMove)
			{
				// no affected range
				affectedRange = null;
				return;
			}

			// Example: plain items spanning Mar 3 to Mar 4 and Mar 10 to Mar 12 give an affected
			// range of Mar 3 to Mar 12.
			if (min != DateTime.MaxValue && max != DateTime.MinValue)
				affectedRange = new DateTimeRange(min, max);
		}

		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Bulk-loads the tree from the data source's appointment items. Recurrence roots are
		/// returned in recurrences, and variances are grouped by their recurrence id in variances.
		/// Every error raised is also collected in errors. All other items are wrapped and
		/// inserted, and so are variances whose recurrence id matches no root among the items. When
		/// already initialized it returns at once with all three outputs null. variances stays null
		/// when no item is a variance.
		/// </summary>
		public void Initialize(out IList<DataError> errors, out IList<object> recurrences, out IDictionary<string, List<object>> variances)
		{
			recurrences = null;
			errors = null;
			variances = null;

			ScheduleListDataSource dataSource = _dataSource;

			IEnumerable items = dataSource.InternalAppointmentItemsSource;

			if (dataSource == null)
				return;

			if (_isInitialized)
				return;

			recurrences = new List<object>(0);
			errors = new List<DataError>(0);

			try
			{
				DateTimeFormatProvider provider = this.DateTimeFormatProvider;



				IList modifiableList = ScheduleListDataSource.GetModifiableList(items);
				// The list's count only sizes the buffer of wrappers; 100 is used when no
				// modifiable list is available.
				int initialSize = null != modifiableList ? modifiableList.Count : 100;

				// Ids of the recurrence roots found in this pass, used below to tell which
				// variances have a root.
				HashSet<string> recurrenceIds = new HashSet<string>();

				var otherActivities = new List<IActivityDataObject>(initialSize);
				
				// Every year touched by any wrapped activity, collected so the year nodes can be
				// created before insertion.
				HashSet<int> years = new HashSet<int>();
				foreach (object item in items)
				{
					DataError recurrencePropertyError = null;
					string id = null;
					string recurrence = null;
					string recurrenceId = null;

					if (this.IsRecurrenceOrVariance(item, out id, out recurrence, out recurrenceId, out recurrencePropertyError))
					{
						if (null != recurrencePropertyError)
						{
							dataSource.RaiseDataError(DataSourceOperation.InitializeDataObject, recurrencePropertyError, false);
							errors.Add(recurrencePropertyError);
						}
						else if (!string.IsNullOrEmpty(recurrence))
						{
							recurrences.Add(item);

							recurrenceIds.Add(id);
						}
						else if (!string.IsNullOrEmpty(recurrenceId))
						{
							// Variances are grouped by the id of the root they refer to; a second
							// variance for the same root joins the existing list.
							if (variances == null)
								variances = new Dictionary<string, List<object>>();

							List<object> value;
							if (!variances.TryGetValue(recurrenceId, out value))
							{
								value = new List<object>();
								variances.Add(recurrenceId, value);
							}

							value.Add(item);
						}						
					}
					else
					{
						AddWrapperHelper(item, dataSource, otherActivities, years, errors);
					}
				}

				if (null != variances)
				{
					List<object> variancesToAdd = null;
					foreach (var variancePair in variances)
					{
						string variance = variancePair.Key;

						// remove any variances that don't have a matching recurrence
						for (int i = variancePair.Value.Count - 1; i >= 0; i--)
						{
							object item = variancePair.Value[i];

							// The check is on the group key, so either every item in a group moves
							// or none does; a moved group's key stays in the dictionary with an
							// empty list.
							if (!recurrenceIds.Contains(variance))
							{
								if (variancesToAdd == null)
									variancesToAdd = new List<object>();

								variancesToAdd.Add(item);
								variancePair.Value.RemoveAt(i);
							}
						}
					}

					// those variances may be valid for some other recurrence root
					// so treat them like the other items and add them after the
					// rest of the standard activities
					if (null != variancesToAdd)
					{
						foreach (object data in variancesToAdd)
						{
							AddWrapperHelper(data, dataSource, otherActivities, years, errors);
						}
					}
				}


				// Replaces any previous year table; each collected year gets its node before any
				// activity is inserted.
				this._years = new Dictionary<int, YearNode>(years.Count + 2);

				// since we can't guarantee that we will be manipulating our years table
				// from just one thread we need to prepopulate this now
				foreach (int year in years)
				{
					int monthCount = provider.GetMonthsInYear(year, 0);
					YearNode node = new YearNode(year, monthCount);
					this._years.Add(year, node);
				}

				// insert each other activity into the tree
				for (int i = 0, count = otherActivities.Count; i < count; i++)
				{
					// Insertion runs after all year nodes exist, so InternalAdd finds each spanned
					// year already present.
					IActivityDataObject wrapper = otherActivities[i];
					this.InternalAdd(wrapper);
				}
			}
			finally
			{
				// Set even when loading throws, so a failed load is not retried until Clear is
				// called.
				_isInitialized = true;
			}
		}

		/// <summary>
		/// Wraps one item and records the years it spans. A wrapper that cannot be created is
		/// raised as an error, added to errors and left out of wrapperList.
		/// </summary>
		private void AddWrapperHelper(object dataObject, ScheduleListDataSource dataSource, List<IActivityDataObject> wrapperList, HashSet<int> years, IList<DataError> errors)
		{
			DataError error = null;
			IActivityDataObject wrapper = this.CreateWrapper(dataSource, dataObject, null, out error);
			if (null == wrapper)
			{
				dataSource.RaiseDataError(DataSourceOperation.InitializeDataObject, error, false);
				errors.Add(error);

				return;
			}

			DateTime start = wrapper.Start;
			DateTime end = wrapper.End;

			wrapperList.Add(wrapper);

			int[] yearsSpanned = DataObjectWrapper.GetYearsSpanned(start, end);

			for (int i = 0; i < yearsSpanned.Length; i++)
				years.Add(yearsSpanned[i]);
		}

		
		
		/// <summary>
		/// An appointment whose data object is itself an Appointment is used directly; any other
		/// data object gets a new DataObjectWrapper built with lastRange.
		/// </summary>
		private IActivityDataObject CreateWrapper(Appointment appointment, DateTimeRange lastRange)
		{
			if (appointment.DataObject is Appointment)
				return (Appointment)appointment.DataObject;

			return DataObjectWrapper.Create(this._dataSource, appointment.DataObject, lastRange);
		}

		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// With lastRange it first removes the wrapper from the nodes that range covers, then
		/// inserts a fresh wrapper under the appointment's current times. Removing first keeps a
		/// changed appointment from being held in both its old and new nodes.
		/// </summary>
		private void Add(Appointment appointment, DateTimeRange lastRange)
		{
			IActivityDataObject wrapper = null;
			if (null != lastRange)
			{
				wrapper = this.CreateWrapper(appointment, lastRange);

				this.InternalRemove(wrapper, lastRange);
			}

			wrapper = this.CreateWrapper(appointment, null);

			InternalAdd(wrapper);			
		}

		
		
		
		
		/// <summary>
		/// Inserts a wrapper into every year its start and end span. Any missing year node is
		/// created with the month count the format provider gives for that year. Each YearNode then
		/// decides whether the wrapper covers the whole year or belongs in its months.
		/// </summary>
		private void InternalAdd(IActivityDataObject wrapper)
		{
			DateTimeFormatProvider provider = this.DateTimeFormatProvider;
			DateTime start = wrapper.Start;
			DateTime end = wrapper.End;

			int[] years = DataObjectWrapper.GetYearsSpanned(start, end);

			// Lets single adds work before Initialize has built the year table.
			if (null == _years)
				_years = new Dictionary<int, YearNode>(10);

			for (int i = 0; i < years.Length; i++)
			{
				YearNode node = null;
				int year = years[i];
				if (!this._years.TryGetValue(year, out node))
				{
					int monthCount = provider.GetMonthsInYear(year, 0);
					node = new YearNode( year, monthCount );
					this._years.Add(year, node);
				}
				
				node.Add(wrapper, this, provider);
			}
		}

		
		
		
		
		
		
		/// <summary>
		/// Removes a wrapper from the year nodes covered by previousRange; with no range it falls
		/// back to checking every year node.
		/// </summary>
		private void InternalRemove(IActivityDataObject wrapper, DateTimeRange previousRange)
		{
			if (null == previousRange)
			{
				this.RemoveBruteForce(wrapper);
				return;
			}

			int[] years = DataObjectWrapper.GetYearsSpanned(previousRange.Start, previousRange.End);
			for (int i = 0; i < years.Length; i++)
			{
				YearNode node = null;
				int year = years[i];
				// Does nothing when the year table has not been built.
				if (null == _years || !this._years.TryGetValue(year, out node))
					return;

				node.Remove(wrapper, previousRange, this.DateTimeFormatProvider);
			}
		}
						
		
		
		/// <summary>
		/// Without a previous range, each year node is asked to remove the wrapper, searching all
		/// of its months and days.
		/// </summary>
		private void RemoveBruteForce(IActivityDataObject wrapper)
		{
			if (null == _years)
				return;

			foreach (YearNode node in _years.Values)
				node.Remove(wrapper, null, this.DateTimeFormatProvider);
		}

		
		
		/// <summary>
		/// Copies the items into a hash set for membership tests, then removes them from every year
		/// node's fully-spanning storage and descendants. Nothing happens before the year table
		/// exists.
		/// </summary>
		public void BulkRemove(IList items)
		{
			if (null == _years)
				return;

			HashSet<object> set = new HashSet<object>();
			for (int i = 0; i < items.Count; i++)
			{
				object o = items[i];
				set.Add(o);
			}				
			
			foreach (YearNode node in _years.Values)
				node.BulkRemove(set);
		}

		/// <summary>
		/// Only a Debug.Assert, so it has effect in debug builds and the caller continues either
		/// way.
		/// </summary>
		private void VerifyIsInitialized()
		{
			if (!_isInitialized)
				Debug.Assert(false, "The tree should have been initialized by now.");
		}

		
		
		
		
		
		
		
		
		/// <summary>
		/// found collects the distinct days hit. With findFirst the callback returns false after
		/// the first hit, which stops the node that reported it, and dates is left empty. Otherwise
		/// dates lists every distinct day found, in no set order.
		/// </summary>
		public bool HasActivityInRange(DateTimeRange range, string[] resourceIds, bool findFirst, out List<DateTime> dates)
		{
			dates = new List<DateTime>();
			if (_years == null || _years.Count == 0)
				return false;

			HashSet<DateTime> found = new HashSet<DateTime>();

			Func<DateTime, IActivityDataObject, bool> callback = (date, activity) =>
			{
				found.Add(date);

				if (findFirst)
					return false;

				return true;
			};

			foreach (var node in _years.Values)
			{
				node.GetActivitiesInRangeHelper(range, resourceIds, callback);
			}

			if( !findFirst && found.Count > 0)
				dates = new List<DateTime>(found);

			return found.Count > 0;
		}

		
		/// <summary>
		/// Counts, per day, the activity hits the walk reports in range for the given resources,
		/// and packs days and counts into parallel arrays of the result. An activity spanning three
		/// days in range counts once on each of them. HasActivity is true when at least one day was
		/// counted.
		/// </summary>
		public ActivityCountQueryResult GetActivityCounts(DateTimeRange range, IEnumerable<ScheduleResource> resources)
		{
			// we'll store the counts as where we key the 
			// dictionary by the ticks of the DateTime
			Dictionary<long, int> table = new Dictionary<long, int>();

			string[] resourceIds = ScheduleListDataSource.GetResourceIds(resources);

			Func<DateTime, IActivityDataObject, bool> callback = (date, activity) =>
			{
				// Keying by ticks merges hits on the same day value: two activities on the same
				// day give that day a count of 2.
				long key = date.Ticks;
				int value = 0;
				
				// get the current count
				if (!table.TryGetValue(key, out value))
					table.Add(key, 0); // initialize the add to update below

				// add one to it
				value++;

				// update the value in the table
				table[key] = value;

				return true;
			};			
			
			foreach (YearNode node in this._years.Values)
				node.GetActivitiesInRangeHelper(range, resourceIds, callback);

			// dates[i] and counts[i] come from the same table entry, so the arrays stay aligned.
			int[] counts = new int[table.Count];
			DateTime[] dates = new DateTime[table.Count];
			int iIndex = 0;

			foreach (KeyValuePair<long, int> item in table)
			{
				dates[iIndex] = new DateTime(item.Key);

				counts[iIndex] = item.Value;

				iIndex++;
			}

			ActivityCountQueryResult result = new ActivityCountQueryResult(range, resources);
			
			result.Initialize(dates, counts);
			result.HasActivity = dates.Length != 0;

			return result;
		}

		
		
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Walk shared by the queries: each year node is visited and calls callback with a date and
		/// an activity for each match. A false return from callback stops only the node that made
		/// that call, not the whole walk.
		/// </summary>
		internal void GetActivitiesInRangeHelper(DateTimeRange range, string[] resourceIds, Func<DateTime, IActivityDataObject, bool> callback)
		{
			VerifyIsInitialized();

			if (_years == null || _years.Count == 0)
				return;

			foreach (YearNode node in this._years.Values)
				node.GetActivitiesInRangeHelper(range, resourceIds, callback);
		}

		
		
		
		
		
		
		/// <summary>
		/// Returns each matching data object once; the hash set drops the repeats produced when one
		/// activity is reported on several days.
		/// </summary>
		public IList<object> GetItemsInRange(DateTimeRange range, string[] resourceIds)
		{
			HashSet<object> uniqueResults = new HashSet<object>();

			Func<DateTime, IActivityDataObject, bool> callback = (date, activity) =>
			{
				uniqueResults.Add(activity.DataObject);
				return true;
			};

			GetActivitiesInRangeHelper(range, resourceIds, callback);

			return Utils.ListFromIEnumerable(uniqueResults, uniqueResults.Count);
		}

		
		
		
		
		
		
		
		
		
		/// <summary>
		/// True only when the activity starts at or before the range start and ends at or after the
		/// range end. Example: for a range of Jan 1 to Feb 1, an activity from Dec 31 to Feb 2
		/// gives true, and the same activity ending Jan 20 gives false.
		/// </summary>
		internal static bool FullySpans(DateTimeRange range, DateTime start, DateTime end)
		{
			if (start >= range.End)
				return false;

			if (start <= range.Start && end >= range.End)
				return true;

			return false;
		}

		internal bool IsRecurrenceOrVariance(object dataObject, out string id, out string recurrence, out string recurrenceId, out DataError error)
		{
			return IsRecurrenceOrVariance(this._dataSource, dataObject, out id, out recurrence, out recurrenceId, out error);
		}

		/// <summary>
		/// Static form so callers without a tree instance can classify a data object through the
		/// same logic.
		/// </summary>
		internal static bool IsRecurrenceOrVariance(ScheduleListDataSource dataSource, object dataObject, out string id, out string recurrence, out string recurrenceId, out DataError error)
		{
			return GetRecurrenceInfo(dataSource, dataObject, out id, out recurrence, out recurrenceId, out error);
		}

		/// <summary>
		/// Determines the recurrence id, recurrence rule and matching recurrence id (if any) of the data object.
		/// </summary>
		/// <param name="dataSource">The associated datasource</param>
		/// <param name="dataObject">The object to check</param>
		/// <param name="id">The id of the object being checked (even if not a recurrence or a variance).</param>
		/// <param name="recurrence">The recurrence of the object</param>
		/// <param name="recurrenceId">The recurrenceId of the object</param>
		/// <param name="error">An error if any of the properties could not be retrieved from the dataobject</param>
		/// <returns>True if the data object is a recurrence or a variance.</returns>
		private static bool GetRecurrenceInfo(ScheduleListDataSource dataSource, object dataObject, out string id, out string recurrence, out string recurrenceId, out DataError error)
		{
			id = null;
			recurrence = null;
			recurrenceId = null;
			error = null;

			// Appointments expose id, recurrence and recurrence id directly, so no property
			// mappings are read and no error is set.
			Appointment appointment = dataObject as Appointment;

			if (null != appointment)
			{
				id = appointment.Id;
				recurrence = appointment.Recurrence;
				recurrenceId = appointment.RecurrenceId;

				return !string.IsNullOrEmpty(recurrence) || !string.IsNullOrEmpty(recurrenceId);
			}

			DataObjectPropertyAccessError<AppointmentProperty> propError = null;

			object value = null;

			// A property is read only when the data source maps it; the Id is fetched only when
			// Recurrence is mapped.
			bool gotRecurrence = dataSource.AppointmentPropertyMappings[AppointmentProperty.Recurrence] != null;
			bool gotRecurrenceId = dataSource.AppointmentPropertyMappings[AppointmentProperty.RecurrenceId] != null;

			if (gotRecurrence)
			{
				dataSource.TryGetAppointmentPropertyValue(dataObject, AppointmentProperty.Id, out value, out propError);

				// A failed read returns false with error set, so callers go on to treat the item
				// as a plain activity.
				if (null != propError)
				{
					error = propError;
					return false;
				}

				id = value as string;

				dataSource.TryGetAppointmentPropertyValue(dataObject, AppointmentProperty.Recurrence, out value, out propError);

				if (null != propError)
				{
					error = propError;
					return false;
				}
			}
			
			// When Recurrence is not mapped, value is still null here, so recurrence ends up null.
			recurrence = value as string;

			if (gotRecurrenceId)
			{
				dataSource.TryGetAppointmentPropertyValue(dataObject, AppointmentProperty.RecurrenceId, out value, out propError);

				if (null != propError)
				{
					error = propError;
					return false;
				}
			}

			// Without a RecurrenceId mapping, value may still hold the recurrence string, so it is
			// explicitly not used here.
			recurrenceId = gotRecurrenceId ? value as string : null;

			// validate the recurrence before the wrappers are created
			DateRecurrenceParseError parseError = null;
			// The rule is parsed only to validate it; a parse error is returned alongside the
			// usual true or false result.
			DateRecurrence.FromICalendarString(recurrence, out parseError);

			if (null != parseError)
				error = parseError;

			return !string.IsNullOrEmpty(recurrence) || !string.IsNullOrEmpty(recurrenceId);
		}

		/// <summary>
		/// Helper method for returning a wrapper for the dataobject.
		/// </summary>
		/// <param name="dataSource">The datasource of the dataobject</param>
		/// <param name="dataObject">The data object for which a wrapper should be created.</param>
		/// <param name="startAndEnd">Start and end date of the dataobject</param>
		/// <param name="error">Error that occurs when the wrapper is created</param>
		/// <returns>If the data object is actually an appointment the appointment itself is returned; otherwise a new IActivityDataObject is created.</returns>
		internal IActivityDataObject CreateWrapper(ScheduleListDataSource dataSource, object dataObject, DateTimeRange startAndEnd, out DataError error)
		{
			// just avoid the overhead of wrapping appointments
			if (dataObject as Appointment != null)
			{
				error = null;
				return (IActivityDataObject)dataObject;
			}

			return DataObjectWrapper.Create(dataSource, dataObject, startAndEnd, out error);
		}

		/// <summary>
		/// Determines if there is an activity owned by one of the associated resources.
		/// </summary>
		/// <param name="activities"></param>
		/// <param name="resourceIds"></param>
		/// <returns></returns>
		internal static bool HasActivity(IEnumerable<IActivityDataObject> activities, string[] resourceIds)
		{
			// An empty or null sequence gives false. With no resource ids, the first activity
			// matches; otherwise an activity matches when its ResourceId equals one of the ids.
			if (null == activities)
				return false;

			foreach (IActivityDataObject activity in activities)
			{
				if (null == resourceIds || resourceIds.Length == 0)
					return true;

				foreach (string resourceId in resourceIds)
				{
					if (Utils.StringEquals(activity.ResourceId, resourceId, true))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Releases the year nodes and the data source reference.
		/// </summary>
		internal void Destroy()
		{
			_years = null;
			_dataSource = null;
		}
	}
}
