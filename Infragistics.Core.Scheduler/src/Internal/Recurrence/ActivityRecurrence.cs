/*
 * Tracks one recurring activity: its recurrence rule, a RecurrenceInfo and DateRecurrenceCache
 * built once from the activity's start, duration and all-day state, and a lazily created set of
 * variance activities. The recurrence manager registers variances as exceptions to the series
 * arrive, and looks them up by data object or by the occurrence start they replace. Because the
 * start, duration and all-day state are read only in the constructor, the manager builds a new
 * instance whenever the root's times or rule change. RemoveAllVariances hands each variance back
 * to the manager to be unregistered and deleted from the item source.
 */
using Infragistics.Core;
using Infragistics.Scheduler;
using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Internal.Recurrence
{
				internal class ActivityRecurrence
				{
								/// <summary>
								/// Stays null until the first RegisterVariance, so every reader
								/// checks for null before iterating.
								/// </summary>
								private HashSet<ActivityBase> _variances;

								public ActivityBase Activity
								{
												get;
												private set;
								}

								public DateRecurrence Recurrence
								{
												get;
												private set;
								}

								public RecurrenceInfo Info
								{
												get;
												private set;
								}

								public DateRecurrenceCache Cache
								{
												get;
												private set;
								}

								/// <summary>
								/// DateTime and TimeSpan are value types, so Info captures the
								/// start and duration as they are now; later edits to the activity
								/// are not seen here.
								/// </summary>
								public ActivityRecurrence(ActivityBase activity, DateRecurrence recurrence)
								{
												this.Activity = activity;
												this.Recurrence = recurrence;
												DateTime start = activity.Start;
												TimeSpan duration = activity.Duration;
												this.Info = new RecurrenceInfo(this.Recurrence, start, duration, activity.IsAllDayResolved, null);
												this.Cache = new DateRecurrenceCache(this.Info);
								}

								/// <summary>
								/// Returns true only when a variance whose DataObject is the same
								/// reference as dataObject was found and removed; with no variances
								/// registered it returns false.
								/// </summary>
								public bool RemoveVariance(object dataObject)
								{
												if (this._variances == null)
												{
																return false;
												}
												ActivityBase activityBase = null;
												// A linear scan, because the set is keyed by
												// activity and not by data object.
												foreach (ActivityBase current in this._variances)
												{
																if (current.DataObject == dataObject)
																{
																				activityBase = current;
																				break;
																}
												}
												return activityBase != null && this._variances.Remove(activityBase);
								}

								/// <summary>
								/// The HashSet ignores a second registration of the same activity
								/// instance.
								/// </summary>
								public void RegisterVariance(ActivityBase variance)
								{
												if (this._variances == null)
												{
																this._variances = new HashSet<ActivityBase>();
												}
												this._variances.Add(variance);
								}

								/// <summary>
								/// Matches on OriginalStart, the occurrence start the variance
								/// replaces, not its current start. Set order is unspecified, so if
								/// two variances share an OriginalStart either may be returned.
								/// </summary>
								public ActivityBase GetVariance(DateTime originalStart)
								{
												if (this._variances == null)
												{
																return null;
												}
												foreach (ActivityBase current in this._variances)
												{
																if (current.OriginalStart == originalStart)
																{
																				return current;
																}
												}
												return null;
								}

								/// <summary>
								/// Without a range it returns the internal set itself, which is
								/// null when no variance has been registered. With a range it
								/// returns a new list that is empty in that case.
								/// </summary>
								public IEnumerable<ActivityBase> GetAllVariances(DateTimeRange range = null)
								{
												if ((object)range == null)
												{
																return this._variances;
												}
												List<ActivityBase> list = new List<ActivityBase>();
												if (this._variances != null)
												{
																foreach (ActivityBase current in this._variances)
																{
																				// Uses the resolved start and end, so a variance
																				// moved into the range is included even if its
																				// original occurrence lies outside it.
																				if (range.IntersectsWith(current.StartResolved, current.EndResolved, true))
																				{
																								list.Add(current);
																				}
																}
												}
												return list;
								}

								/// <summary>
								/// Each variance is unregistered with removeFromTable false, and
								/// then all of their data objects are removed from the item source
								/// in one batch.
								/// </summary>
								public void RemoveAllVariances(RecurrenceManager manager)
								{
												if (this._variances == null)
												{
																return;
												}
												List<object> list = new List<object>();
												foreach (ActivityBase current in this._variances)
												{
																object dataObject = current.DataObject;
																list.Add(dataObject);
																manager.UnregisterActivity(current, dataObject, false);
												}
												manager.RemoveFromItemSource(list);
												// Drops the whole set, so the next RegisterVariance
												// starts a new one.
												this._variances = null;
								}
				}
}
