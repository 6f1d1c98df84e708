/*
 * Works out which days of the week are workdays and the combined working-hour time ranges for a
 * set of schedule resources. When no resources are given, it falls back to the scheduler's own
 * days-of-week settings and then to built-in defaults. The static methods first pick the resource
 * set, which is either every data-source resource or a supplied list. They compute the workdays,
 * then pool each workday's working-hour ranges into one merged, start-sorted list of plain
 * TimeRange copies. An instance fixes the control, resource set and ordering at construction and
 * caches both results on first read; nothing here clears those caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler
{
    internal class WorkingHourHelper
    {
        private Infragistics.Scheduler.Core.Scheduler _control;
        /// <summary>
        /// Either every resource from the control's data source or the caller's list, chosen once
        /// in the constructor; it may be null, which sends both cached results to control-level
        /// settings.
        /// </summary>
        private IEnumerable<ScheduleResource> _resources;
        private List<TimeRange> _workingHours;
        private List<DayOfWeek> _workdays;

        /// <summary>
        /// When true, workdays are ordered from the first day of week given by the control's
        /// DateTimeFormatProvider; otherwise the fixed DateUtils.DaysOfWeek order is used.
        /// </summary>
        private bool _orderedByFirstDayOfWeek = true;

        internal WorkingHourHelper(Infragistics.Scheduler.Core.Scheduler control,
                                   bool includeAllResources,
                                   IEnumerable<ScheduleResource> resources,
                                   bool orderedByFirstDayOfWeek = true)
        {
            if (control == null)
            {
                throw new ArgumentNullException();
            }

            _control = control;

            ScheduleDataSource dataSource = _control.DataSource;

            // includeAllResources takes effect only when a data source exists; otherwise the
            // supplied list, possibly null, is kept.
            _resources = includeAllResources && dataSource != null ? dataSource.GetResources()
                                                                   : resources;

            _orderedByFirstDayOfWeek = orderedByFirstDayOfWeek;
        }

        public IList<DayOfWeek> Workdays
        {
            get
            {
                if (_workdays == null)
                {
                    // The private overload builds a List<DayOfWeek>, so the as-cast returns that
                    // list itself, computed once and reused.
                    _workdays = GetWorkdays(_resources,
                                            _control.DaysOfWeekSettings,
                                            _orderedByFirstDayOfWeek ? _control.DateTimeFormatProvider : null) as List<DayOfWeek>;
                }

                return _workdays;
            }
        }

        public IList<TimeRange> WorkingHours
        {
            get
            {
                if (_workingHours == null)
                {
                    // includeAllResources is false because _resources already holds the resource
                    // set chosen in the constructor.
                    _workingHours = GetWorkingHourRanges(_control, includeAllResources: false,
                                                         resources: _resources) as List<TimeRange>;
                }

                return _workingHours;
            }
        }

        /// <summary>
        /// Returns the union of working hours over all workdays and resources as time-of-day
        /// ranges, without regard to which day each came from: resource A working 9-12 on Monday
        /// and B working 12-17 on Tuesday give one range 9-17.
        /// </summary>
        public static IList<TimeRange> GetWorkingHourRanges(Infragistics.Scheduler.Core.Scheduler control,
                                                            bool includeAllResources,
                                                            IEnumerable<ScheduleResource> resources = null)
        {
            if (control == null)
            {
                throw new ArgumentNullException();
            }

            ScheduleDataSource dataSource = control.DataSource;
            // Null when the control has no explicit days-of-week settings, so the lookups below
            // receive no control-level settings.
            ScheduleDaysOfWeekSettings daysOfWeekSettings = control.HasDaysOfWeekSettings ? control.DaysOfWeekSettings
                                                                                          : null;

            if (includeAllResources && dataSource != null)
            {
                resources = dataSource.GetResources();
            }

            List<WorkingHourTimeRange> backingCollection = new List<WorkingHourTimeRange>();

            // Merges until no overlapping or touching pair remains, orders by start, then copies
            // each into a plain TimeRange so the result holds none of the source
            // WorkingHourTimeRange instances.
            Func<List<WorkingHourTimeRange>, List<TimeRange>> mergeRanges = (ranges) =>
            {
                // merge intersecting ranges
                while (WorkingHoursCollection.Merge(ranges)) ;

                ranges.Sort(WorkingHourTimeRangeComparer.GetComparer());

                List<TimeRange> result = new List<TimeRange>(ranges.Count);

                foreach (WorkingHourTimeRange range in ranges)
                {
                    result.Add(new TimeRange(range.Start, range.End));
                }

                return result;
            };

            // The day order requested here is irrelevant to the result, because the merged ranges
            // are re-sorted by start; passing includeAllResources again re-reads the data-source
            // resources.
            IList<DayOfWeek> workdays = GetWorkdays(control, includeAllResources, resources, true);

            if (resources != null)
            {
                foreach (ScheduleResource resource in resources)
                {
                    foreach (DayOfWeek day in workdays)
                    {
                        bool isOutOfRange;
                        WorkingHoursCollection resolvedSettings = resource.GetResolvedWorkingHours(day,
                                                                                                   daysOfWeekSettings,
                                                                                                   out isOutOfRange);

                        // a resource without settings for the day contributes no working hours for it
                        if (resolvedSettings != null)
                        {
                            // The resolved collection's own range instances are added; merging
                            // creates new objects and never modifies these.
                            backingCollection.AddRange(resolvedSettings);
                        }
                    }
                }
            }
            else
            {
                // Without resources, each workday takes the working hours of the first settings
                // entry that has any, in the order GetDayOfWeekSettings yields them; the break
                // skips later entries.
                foreach (DayOfWeek day in workdays)
                {
                    foreach (ScheduleDayOfWeekSettings dow in ScheduleDaysOfWeekSettings.GetDayOfWeekSettings(day,
                                                                                                              specificSettings: null,
                                                                                                              daysOfWeekSettings: daysOfWeekSettings))
                    {
                        if (dow.HasWorkingHours)
                        {
                            backingCollection.AddRange(dow.WorkingHours);
                            break;
                        }
                    }
                }
            }

            // No workdays, an empty resource list or resources without hours give an empty list.
            return mergeRanges(backingCollection);
        }

        /// <summary>
        /// Resolves the resource set, the ordering provider and the control-level settings, then
        /// delegates to the private overload.
        /// </summary>
        public static IList<DayOfWeek> GetWorkdays(Infragistics.Scheduler.Core.Scheduler control,
                                                   bool includeAllResources,
                                                   IEnumerable<ScheduleResource> resources = null,
                                                   bool orderedByFirstDayOfWeek = true)
        {
            if (control == null)
            {
                throw new ArgumentNullException();
            }

            ScheduleDataSource dataSource = control.DataSource;

            if (includeAllResources && dataSource != null)
            {
                resources = dataSource.GetResources();
            }

            DateTimeFormatProvider provider = orderedByFirstDayOfWeek ? control.DateTimeFormatProvider
                                                                      : null;

            ScheduleDaysOfWeekSettings daysOfWeekSettings = control.HasDaysOfWeekSettings ? control.DaysOfWeekSettings
                                                                                          : null;

            return GetWorkdays(resources, daysOfWeekSettings, provider);
        }

        /// <summary>
        /// Keeps one nullable flag per day in display order and returns the days whose flag ends up
        /// true, in that same order.
        /// </summary>
        private static IList<DayOfWeek> GetWorkdays(IEnumerable<ScheduleResource> resources,
                                                    ScheduleDaysOfWeekSettings controlSettings,
                                                    DateTimeFormatProvider provider)
        {
            DayOfWeek[] daysOfWeek = provider != null ? DateUtils.GetDaysOfWeek(provider) : DateUtils.DaysOfWeek;

            // Every slot is set to true or false before this runs, so .Value never meets null.
            Func<bool?[], List<DayOfWeek>> fromArray = (array) =>
            {
                List<DayOfWeek> result = new List<DayOfWeek>(daysOfWeek.Length);

                for (int i = 0; i < daysOfWeek.Length; i++)
                {
                    if (array[i].Value)
                    {
                        result.Add(daysOfWeek[i]);
                    }
                }

                return result;
            };

            bool?[] working = new bool?[daysOfWeek.Length];

            // With resources, a day is a workday if at least one resource reports it as one; an
            // empty resource list therefore yields no workdays.
            if (resources != null)
            {
                foreach (ScheduleResource resource in resources)
                {
                    for (int i = 0; i < daysOfWeek.Length; i++)
                    {
                        DayOfWeek dayOfWeek = daysOfWeek[i];

                        if (resource.IsWorkday(dayOfWeek, controlSettings))
                        {
                            working[i] = true;
                        }
                    }
                }

                // Days that no resource works become false; on this path the default settings
                // table below is not read directly.
                for (int i = 0; i < daysOfWeek.Length; i++)
                {
                    if (working[i] == null)
                    {
                        working[i] = false;
                    }
                }

                return fromArray(working);
            }

            // Without resources, an explicit IsWorkday in the control's settings for the day wins;
            // a missing day entry or a null IsWorkday falls back to
            // ScheduleDaysOfWeekSettings.DefaultSettings.
            for (int i = 0; i < daysOfWeek.Length; i++)
            {
                DayOfWeek day = daysOfWeek[i];
                working[i] = null;
                ScheduleDayOfWeekSettings daySettings = controlSettings != null && controlSettings.HasSettings(day)
                                                      ? controlSettings[day] : null;

                if (daySettings != null)
                {
                    if (daySettings.IsWorkday != null)
                    {
                        working[i] = daySettings.IsWorkday.Value;
                    }
                }

                if (working[i] == null)
                {
                    working[i] = ScheduleDaysOfWeekSettings.DefaultSettings[day].IsWorkday.Value;
                }
            }

            return fromArray(working);
        }
    }
}
