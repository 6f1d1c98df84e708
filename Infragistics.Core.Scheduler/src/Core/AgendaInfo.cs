/*
 * Builds and caches the vertical layout of an agenda list: per-day metrics with scroll offsets and
 * extents, the matching list of days, and positioned appointment infos. RefreshDayMetrics asks the
 * data source for per-day appointment counts and lays the days end to end, summing their extents
 * into TotalScrollExtentAllDays. RefreshScrollOffsetsAndExtents repeats that sum over the existing
 * metrics when header height, appointment height or spacing change. Most readers call EnsureData
 * first, and ClearData drops all three lists so a later read starts from nothing. Only results
 * that the data source callbacks deliver synchronously are used.
 */
using Infragistics.Core;
using Infragistics.Scheduler.Data;
using System;
using System.Collections.Generic;
using System.Linq;



using Infragistics;

namespace Infragistics.Scheduler.Core
{
	internal class AgendaInfo : InfoBase
	{
		#region Member Variables

		/// <summary>
		/// Parallel lists: entry i here describes the day at index i of _daysAsList, which
		/// GetDayMetrics relies on through IndexOf.
		/// </summary>
		private List<AgendaDayMetrics> _dayMetricsAsList;
		private List<DateTime> _daysAsList;
		/// <summary>
		/// Sum of every day's ScrollExtent; both refresh methods rebuild it from zero alongside the
		/// metrics.
		/// </summary>
		private int _totalScrollExtentAllDays;
		/// <summary>
		/// Null until a synchronous count query answers; stays null when there is no data source or
		/// the reply is asynchronous.
		/// </summary>
		private ActivityCountQueryResult _activityCountQueryResult;
		/// <summary>
		/// Filled by GetAppointmentInfos and reused until ClearData; changing the heights through
		/// OnMetricsRelatedPropertiesChanged does not rebuild it.
		/// </summary>
		private List<AgendaViewAppointmentInfo> _appointmentInfos;

		#endregion // Member Variables

		#region Constructor

		internal AgendaInfo(Scheduler scheduler, DateTimeRange dateRange)
			: base(scheduler, dateRange)
		{
		}

		#endregion // Constructor

		#region Base class overrides

		protected override void ClearData()
		{
			if (this._dayMetricsAsList != null)
			{
				this._dayMetricsAsList.Clear();
				this._dayMetricsAsList = null;
			}

			if (this._daysAsList != null)
			{
				this._daysAsList.Clear();
				this._daysAsList = null;
			}

			if (this._appointmentInfos != null)
			{
				this._appointmentInfos.Clear();
				this._appointmentInfos = null;
			}
		}

        #endregion // Base class overrides

        #region IsDataAvailable

        protected override bool IsDataAvailable
        {
            // Only checks that both lists exist, so it is true even when they are empty, as after
            // a count query that produced no result.
            get { return _dayMetricsAsList != null && _daysAsList != null; }
        }

        #endregion // IsDataAvailable

		#region Methods

		internal override void OnAppointmentsChanged()
		{
			// just clear the contained data since we will load it on demand
			this.ClearData();
		}

		internal override void OnDataSourceChanged()
		{
			base.OnDataSourceChanged();
		}

		internal override void OnResourcesChanged()
		{
		}

		protected override void RefreshData()
		{
			this.RefreshDayMetrics();
		}
    
		#endregion // Methods

		#region Properties

		#region AppointmentHeight

		internal int AppointmentHeight { get; private set; }

		#endregion // AppointmentHeight

		#region DayHeaderHeight

		internal int DayHeaderHeight { get; private set; }

		#endregion // DayHeaderHeight

		#region Days

		/// <summary>
		/// As an iterator, EnsureData runs on the first MoveNext, not when Days is called. Full
		/// DateTime values are compared, so a start of 9:00 on a day excludes that day's midnight
		/// entry.
		/// </summary>
		internal IEnumerable<DateTime> Days(DateTime start)
		{
			this.EnsureData();

			foreach(DateTime day in _daysAsList)
			{
				if(day >= start)
					yield return day;
			}
		}

		#endregion // Days

		#region InterDaySpacing

		internal int InterDaySpacing { get; set; }

		#endregion // InterDaySpacing

		#region TotalScrollExtentAllDays

		internal int TotalScrollExtentAllDays
		{
			get
			{
				this.EnsureData();
				return _totalScrollExtentAllDays;
			}
		}

		#endregion // TotalScrollExtentAllDays

		#endregion // Properties

		#region Methods

		#region ContainsDate

		internal bool ContainsDate(DateTime date)
		{
			// Reads _daysAsList without EnsureData, so the lists must already be loaded; matching
			// uses exact DateTime equality.
			return _daysAsList.IndexOf(date) > -1;
		}

		#endregion // ContainsDate

		#region GetAppointmentInfos

		internal List<AgendaViewAppointmentInfo> GetAppointmentInfos()
		{
			if (_appointmentInfos != null)
				return _appointmentInfos;

			_appointmentInfos = new List<AgendaViewAppointmentInfo>();

			Dictionary<string, List<Appointment>> appointments = new Dictionary<string, List<Appointment>>();

            // The empty list is already stored in the cache, so later calls return it too.
            if(this.DataSource == null)
                return _appointmentInfos;

            // The grouped dictionary is assigned only when isAsync is false; an asynchronous reply
            // leaves the dictionary empty, and an empty list is built and cached.
            this.DataSource.GetAppointmentsInRange(this.DateRange, null, (queryResult, isAsync) =>
             {
                 if (isAsync == false)
                     appointments = Utilities.DayAppointmentDictionaryFromQueryResult(queryResult);
             });

			_appointmentInfos = AppointmentInfoCollectionFromAppointments(appointments);

			return _appointmentInfos;
		}

		#endregion // GetAppointmentInfos

		#region GetDayContainingScrollOffset

		/// <summary>
		/// Linear scan for the first day whose span ends past scrollOffset. With extents 100 and
		/// 150 at offsets 0 and 100, offset 120 fails 120 &lt; 100, passes 120 &lt; 250, and
		/// returns day two. An offset at or beyond the total gives null.
		/// </summary>
		internal DateTime? GetDayContainingScrollOffset(int scrollOffset)
		{
			this.EnsureData();

			foreach (AgendaDayMetrics metrics in _dayMetricsAsList)
			{
				if (scrollOffset < metrics.ScrollOffset + metrics.ScrollExtent)
					return metrics.Day;
			}

			return null;
		}

		#endregion // GetDayContainingScrollOffset

		#region GetDayMetrics

		internal AgendaDayMetrics GetDayMetrics(DateTime date)
		{
			this.EnsureData();
			// The date must be in _daysAsList; otherwise IndexOf returns -1 and the list indexer
			// throws ArgumentOutOfRangeException.
			return (AgendaDayMetrics)_dayMetricsAsList[_daysAsList.IndexOf(date)];
		}

		#endregion // GetDayMetrics

		#region GetScrollOffsetOfDay

		/// <summary>
		/// Returns the offset of the first listed day on or after the date part of day, so a date
		/// without an entry maps to the next listed day. Returns -1 when the date is after all of
		/// them.
		/// </summary>
		internal int GetScrollOffsetOfDay(DateTime day)
		{
			this.EnsureData();

			DateTime date = day.Date;

			foreach (AgendaDayMetrics metrics in _dayMetricsAsList)
			{
				if (date <= metrics.Day)
					return metrics.ScrollOffset;
			}

			return -1;
		}

		#endregion // GetScrollOffsetOfDay

		#region OnMetricsRelatedPropertiesChanged

		internal void OnMetricsRelatedPropertiesChanged(int dayHeaderHeight, int appointmentHeight, int interDaySpacing)
		{
			// Offsets are recomputed only when at least one of the three values differs.
			if (dayHeaderHeight != this.DayHeaderHeight || appointmentHeight != this.AppointmentHeight || interDaySpacing != this.InterDaySpacing)
			{
				this.DayHeaderHeight = dayHeaderHeight;
				this.AppointmentHeight = appointmentHeight;
				this.InterDaySpacing = interDaySpacing;
				this.RefreshScrollOffsetsAndExtents();
			}
		}

		#endregion // OnMetricsRelatedPropertiesChanged

		#region RefreshScrollOffsetsAndExtents

		internal void RefreshScrollOffsetsAndExtents()
		{
			// Without lists there is nothing to update, so a full rebuild runs instead, and it
			// computes offsets itself.
			if (!this.IsDataAvailable)
			{
				RefreshDayMetrics();
				return;
			}

			this._totalScrollExtentAllDays = 0;
			
			// Running sum: extents 60 and 90 give offsets 0 and 60 and a total of 150.
			foreach (AgendaDayMetrics metrics in this._dayMetricsAsList)
			{
				metrics.UpdateScrollOffsetAndExtent(this, this._totalScrollExtentAllDays, metrics.TotalAppointments);
				this._totalScrollExtentAllDays += metrics.ScrollExtent;
			}
		}

		#endregion // RefreshScrollOffsetsAndExtents

		#region Private Helpers

		/// <summary>
		/// Tops accumulate across days. With header 20, appointment 30 and spacing 10, two
		/// appointments on day one sit at 20 and 50, and day two's first appointment sits at 80 +
		/// 10 + 20 = 110.
		/// </summary>
		private List<AgendaViewAppointmentInfo> AppointmentInfoCollectionFromAppointments(Dictionary<string, List<Appointment>> appointments)
		{
			List<AgendaViewAppointmentInfo> agendaViewAppointmentInfoCollection = new List<AgendaViewAppointmentInfo>();

			int currentTop = 0;

			// appointments now are grouped by day
			foreach (string dateKey in appointments.Keys)
			{
				DateTime dateTime = Utilities.DateFromDictionaryKey(dateKey);

				// Appointments from starting point
				if (dateTime < this.DateRange.Start.Date)
					continue;

				// Stop after reaching last day of the date range
				if (dateTime > this.DateRange.End.Date)
					break;

				// Account for day header height
				currentTop += this.DayHeaderHeight;

				foreach (Appointment appointment in appointments[dateKey])
				{
					// Create an appointment info
					agendaViewAppointmentInfoCollection.Add(
						new AgendaViewAppointmentInfo(
							appointment,
							currentTop,
							dateTime));

					// Next appointment goes below the current one
					currentTop += this.AppointmentHeight;
				}

				// Space between days
				currentTop += this.InterDaySpacing;
			}

			return agendaViewAppointmentInfoCollection;
		}

		/// <summary>
		/// The reset makes an absent source or an asynchronous reply leave the result null, which
		/// RefreshDayMetrics checks.
		/// </summary>
		private void QueryAppointmentCount()
		{
			// clear out the old result
			this._activityCountQueryResult = null;

            // query for the latest results
            if(this.DataSource != null)
            {
                this.DataSource.GetAppointmentCounts(this.DateRange, null, (queryResult, isAsync) =>
                {
                    if (isAsync == false)
                        this._activityCountQueryResult = queryResult;
                });
            }            
		}

		private void RefreshDayMetrics()
		{
			this._dayMetricsAsList = new List<AgendaDayMetrics>();
			this._daysAsList = new List<DateTime>();

			// step 1 - we need to find out how many dates we have in the range
			this.QueryAppointmentCount();

			// Returns with both lists empty but non-null, so IsDataAvailable is true, and Version
			// is not incremented.
			if (_activityCountQueryResult == null)
				return;

			this._totalScrollExtentAllDays = 0;

			// step 2 - now we need to walk each date and calculate the scroll offset
			foreach (DateTime date in _activityCountQueryResult.Dates)
			{
				// Dates whose count is null are left out of both lists and the total.
				int? appointmentCountForDate = _activityCountQueryResult[date];
                if (appointmentCountForDate.HasValue)
                {
                    // Each day's offset is the running total of the days added before it.
                    AgendaDayMetrics metrics = new AgendaDayMetrics(this, date, this._totalScrollExtentAllDays, appointmentCountForDate.Value);

                    this._dayMetricsAsList.Add(metrics);
                    this._daysAsList.Add(date);

                    this._totalScrollExtentAllDays += metrics.ScrollExtent;
                }
            }

            // Reached only after a full build from a non-null query result.
            this.Version++;
		}

		#endregion // Private Helpers
      
		#endregion // Methods
	}
}
